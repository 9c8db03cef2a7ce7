// A stand-in for the device SDK and the device: a connection to one simulated unit. Every
// manager opened on a unit shares that unit's state; only the CCB setting cache is its own.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardenor.Otd
{
    public sealed class DeviceManager : IDisposable
    {
        private LedPwm ccbCache;

        private DeviceManager(SimulatedUnit unit)
        {
            this.Unit = unit;
        }

        internal SimulatedUnit Unit { get; private set; }

        public static IEnumerable<DeviceDescription> EnumDevices()
        {
            return SimulatedUnit.All.Select(unit => unit.Description);
        }

        public static DeviceManager Create(DeviceDescription description)
        {
            if (description == null)
                throw new ArgumentNullException("description");
            return new DeviceManager(description.Unit);
        }

        public IEnumerable<DeviceID> DeviceIDCollection
        {
            get { return SimulatedUnit.Boards; }
        }

        public ChipInformation GetChipInformation(DeviceID id)
        {
            this.Unit.CheckBoard(id);
            return new ChipInformation(String.Format("{0:X4}{1:X2}", 0xC000 + this.Unit.Number, (int)id));
        }

        public string GetDeviceVersion(DeviceID id)
        {
            return this.Unit.Version(id);
        }

        public void Reset()
        {
            this.Unit.Reset();
        }

        public void SetTouchScreenWorkingMode(TouchScreenWorkingMode mode)
        {
            if (this.Unit.Mode == mode)
                return;
            this.Unit.Mode = mode;
            this.Unit.Log("working mode " + mode);
        }

        #region CCB

        public void CacheLoadFromCcbSetting()
        {
            this.ccbCache = this.Unit.StoredPwm;
        }

        public LedPwm GetSettingLightSourcePwm()
        {
            return this.ccbCache;
        }

        public void SetSettingLightSourcePwm(LedPwm pwm)
        {
            this.ccbCache = pwm;
        }

        public void CacheSaveToCcbSetting()
        {
            this.Unit.StoredPwm = this.ccbCache;
            this.Unit.Log("CCB setting idle light " + this.ccbCache);
        }

        public void SetColor(DeviceID id, ColorRgb color)
        {
            this.CheckUsage(id, DeviceUsageType.Ccb);
            this.Unit.Color = color;
            this.Unit.Log(id + " colour " + color);
        }

        #endregion

        #region Pen

        public byte GetCharacteristicCount(DeviceID id)
        {
            this.CheckUsage(id, DeviceUsageType.Pen);
            return (byte)this.Unit.PenCharacteristics.Length;
        }

        public KeyValuePair<string, string> GetCharacteristic(DeviceID id, byte index)
        {
            this.CheckUsage(id, DeviceUsageType.Pen);
            if (index >= this.Unit.PenCharacteristics.Length)
                throw new ArgumentOutOfRangeException("index");
            return this.Unit.PenCharacteristics[index];
        }

        public void SetPenStatus(DeviceID id, PenStatus status)
        {
            this.CheckUsage(id, DeviceUsageType.Pen);
            this.Unit.PenStatus = status;
            this.Unit.Log(String.Format("{0} status index {1} colour 0x{2:X8}", id, status.Index, status.ColorArgb));
        }

        #endregion

        #region FCB

        public void CaptureImage(DeviceID id, CaptureImageMode mode, Action<int, int> progress)
        {
            this.Camera(id).Capture(mode, progress);
        }

        public void ProcessImage(DeviceID id)
        {
            this.Camera(id).Process();
        }

        public void GetImageSize(DeviceID id, out ushort width, out ushort height)
        {
            this.Camera(id);
            width = SimulatedCamera.Width;
            height = SimulatedCamera.WindowHeight;
        }

        public void GetImage(DeviceID id, out byte[] image, Action<int, int> progress)
        {
            SimulatedCamera camera = this.Camera(id);
            image = camera.CheckFrame(camera.Frame);
            for (int y = 0; y < SimulatedCamera.WindowHeight; y++)
                SimulatedCamera.Report(progress, y + 1, SimulatedCamera.WindowHeight);
        }

        /// <summary>Stores a whole setting, in the layout that GetCurrentSetting gives.</summary>
        public void SetSetting(DeviceID id, byte[] setting, Action<int, int> progress)
        {
            SimulatedCamera camera = this.Camera(id);
            if (setting == null || setting.Length != SimulatedCamera.SettingLength)
                throw new ArgumentException("A setting is " + SimulatedCamera.SettingLength + " bytes.", "setting");
            Buffer.BlockCopy(setting, 0, camera.Stored, 0, SimulatedCamera.SettingLength);
            this.Unit.Log(id + " setting " + SimulatedCamera.Describe(camera.Stored));
            SimulatedCamera.Report(progress, 1, 1);
        }

        internal SimulatedCamera Camera(DeviceID id)
        {
            this.CheckUsage(id, DeviceUsageType.Fcb);
            return this.Unit.Cameras[id];
        }

        #endregion

        private void CheckUsage(DeviceID id, DeviceUsageType usage)
        {
            this.Unit.CheckBoard(id);
            if (DeviceIDHelper.GetDeviceUsageType(id) != usage)
                throw new ArgumentException(id + " is not a " + usage + " board.", "id");
        }

        public void Dispose()
        {
        }
    }
}
