// A stand-in for the device SDK and the device: the state of the simulated units, kept in
// memory for the life of the process and shared by every DeviceManager opened on a unit.
using System;
using System.Collections.Generic;

namespace Gardenor.Otd
{
    internal class SimulatedUnit
    {
        internal static readonly SimulatedUnit[] All = { new SimulatedUnit("SIM-0001", 1), new SimulatedUnit("SIM-0002", 2) };

        private static readonly ColorRgb DefaultColor = ColorRgb.FromRGB(0xFFFFFF);

        internal SimulatedUnit(string sn, int number)
        {
            this.SN = sn;
            this.Number = number;
            this.Description = new DeviceDescription(this);
            this.StoredPwm = new LedPwm { Frequence = (uint)(1000 * number), Period = 1000, Pulse = (ushort)(250 * number) };
            this.Color = DefaultColor;
            this.PenStatus = PenStatus.Default;
            this.Mode = TouchScreenWorkingMode.Idle;
            this.Cameras = new Dictionary<DeviceID, SimulatedCamera>
            {
                { DeviceID.FCB0, new SimulatedCamera((ushort)(224 + number), (ushort)(10 * number), (ushort)(640 - 10 * number), (byte)(100 + 10 * number)) },
                { DeviceID.FCB1, new SimulatedCamera((ushort)(228 - number), (ushort)(20 * number), (ushort)(640 - 20 * number), (byte)(140 - 10 * number)) },
            };
            this.PenCharacteristics = new[]
            {
                new KeyValuePair<string, string>("Model", "PEN-" + number),
                new KeyValuePair<string, string>("Serial", sn + "-P"),
                new KeyValuePair<string, string>("Battery", (90 - 5 * number) + "%"),
            };
        }

        internal string SN { get; private set; }
        internal int Number { get; private set; }
        internal DeviceDescription Description { get; private set; }
        internal LedPwm StoredPwm;
        internal ColorRgb Color;
        internal PenStatus PenStatus;
        internal TouchScreenWorkingMode Mode;
        internal Dictionary<DeviceID, SimulatedCamera> Cameras { get; private set; }
        internal KeyValuePair<string, string>[] PenCharacteristics { get; private set; }

        internal static readonly DeviceID[] Boards = { DeviceID.CCB, DeviceID.FCB0, DeviceID.FCB1, DeviceID.Pen };

        internal void CheckBoard(DeviceID id)
        {
            if (Array.IndexOf(Boards, id) < 0)
                throw new ArgumentException(this.SN + " has no board " + id, "id");
        }

        internal string Version(DeviceID id)
        {
            this.CheckBoard(id);
            return String.Format("{0}.{1}.{2}", (int)DeviceIDHelper.GetDeviceUsageType(id), this.Number, (int)id & 0x0F);
        }

        internal void Reset()
        {
            foreach (SimulatedCamera camera in this.Cameras.Values)
                Buffer.BlockCopy(camera.Stored, 0, camera.Live, 0, SimulatedCamera.SettingLength);
            this.Color = DefaultColor;
            this.PenStatus = PenStatus.Default;
            this.Log("reset");
        }

        /// <summary>Every write that reaches the unit is written as one line to the console.</summary>
        internal void Log(string text)
        {
            Console.WriteLine(this.SN + " " + text);
        }
    }
}
