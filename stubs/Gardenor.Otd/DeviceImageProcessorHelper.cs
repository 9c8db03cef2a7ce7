// A stand-in for the device SDK and the device: the commands of one simulated FCB camera board.
// Direct commands act on the board at once; by-cache commands edit a copy of the stored
// setting that SaveSetting writes back.
using System;

namespace Gardenor.Otd.Client
{
    public sealed class DeviceImageProcessorHelper : IDisposable
    {
        public DeviceImageProcessorHelper(DeviceManager host, DeviceID id)
        {
            if (host == null)
                throw new ArgumentNullException("host");
            SimulatedCamera camera = host.Camera(id);
            Action<string> log = text => host.Unit.Log(id + " " + text);
            this.DirectCommand = new DirectCommandSet(new ContextCommand(camera, text => log("live " + text)), new ValueCommand(camera.Stored, text => log("setting " + text)));
            this.ByCacheCommand = new ByCacheCommandSet(camera, log);
        }

        public DirectCommandSet DirectCommand { get; private set; }
        public ByCacheCommandSet ByCacheCommand { get; private set; }

        public void Dispose()
        {
        }
    }

    public class DirectCommandSet
    {
        internal DirectCommandSet(ContextCommand context, ValueCommand setting)
        {
            this.Context = context;
            this.Setting = setting;
        }

        /// <summary>The live values and the processed frame.</summary>
        public ContextCommand Context { get; private set; }

        /// <summary>The stored setting.</summary>
        public ValueCommand Setting { get; private set; }
    }

    public class ByCacheCommandSet
    {
        private readonly SimulatedCamera camera;
        private readonly Action<string> log;
        private readonly byte[] cache = new byte[SimulatedCamera.SettingLength];

        internal ByCacheCommandSet(SimulatedCamera camera, Action<string> log)
        {
            this.camera = camera;
            this.log = log;
            this.Setting = new ValueCommand(this.cache, null);
        }

        public ValueCommand Setting { get; private set; }

        public void LoadSetting()
        {
            Buffer.BlockCopy(this.camera.Stored, 0, this.cache, 0, SimulatedCamera.SettingLength);
        }

        public void SaveSetting()
        {
            Buffer.BlockCopy(this.cache, 0, this.camera.Stored, 0, SimulatedCamera.SettingLength);
            this.log("setting " + SimulatedCamera.Describe(this.camera.Stored));
        }
    }

    /// <summary>Reads and writes start row, edges and exposure in one setting array; writes are logged when a log is given.</summary>
    public class ValueCommand
    {
        private readonly byte[] values;
        private readonly Action<string> log;

        internal ValueCommand(byte[] values, Action<string> log)
        {
            this.values = values;
            this.log = log;
        }

        public void SetStartRow(ushort startRow, Action<int, int> progress)
        {
            SimulatedCamera.PutUShort(this.values, 0, startRow);
            this.Written("start row " + startRow, progress);
        }

        public void SetEdge(ushort left, ushort right, Action<int, int> progress)
        {
            SimulatedCamera.PutUShort(this.values, 2, left);
            SimulatedCamera.PutUShort(this.values, 4, right);
            this.Written("edges " + left + ".." + right, progress);
        }

        public void SetExposure(byte exposure, Action<int, int> progress)
        {
            this.values[6] = exposure;
            this.Written("exposure " + exposure, progress);
        }

        public void GetStartRow(ref ushort startRow, Action<int, int> progress)
        {
            startRow = SimulatedCamera.GetUShort(this.values, 0);
            SimulatedCamera.Report(progress, 1, 1);
        }

        public void GetEdge(ref ushort left, ref ushort right, Action<int, int> progress)
        {
            left = SimulatedCamera.GetUShort(this.values, 2);
            right = SimulatedCamera.GetUShort(this.values, 4);
            SimulatedCamera.Report(progress, 1, 1);
        }

        public void GetExposure(ref byte exposure, Action<int, int> progress)
        {
            exposure = this.values[6];
            SimulatedCamera.Report(progress, 1, 1);
        }

        private void Written(string text, Action<int, int> progress)
        {
            if (this.log != null)
                this.log(text);
            SimulatedCamera.Report(progress, 1, 1);
        }
    }

    /// <summary>The live values, and what ProcessImage worked out of the last frame.</summary>
    public class ContextCommand : ValueCommand
    {
        private readonly SimulatedCamera camera;

        internal ContextCommand(SimulatedCamera camera, Action<string> log)
            : base(camera.Live, log)
        {
            this.camera = camera;
        }

        public void GetCurrentSetting(ref byte[] setting, Action<int, int> progress)
        {
            setting = (byte[])this.camera.Live.Clone();
            SimulatedCamera.Report(progress, 1, 1);
        }

        public void GetActiveInnerMax(out byte[] data, Action<int, int> progress)
        {
            data = this.Read(this.camera.ActiveInnerMax, progress);
        }

        public void GetReferenceInnerMax(out byte[] data, Action<int, int> progress)
        {
            data = this.Read(this.camera.ReferenceInnerMax, progress);
        }

        /// <summary>Two bytes a column: the band's top row in the window, then its height.</summary>
        public void GetActivePositionAndWidth(out byte[] data, Action<int, int> progress)
        {
            data = this.Read(this.camera.ActivePositionAndWidth, progress);
        }

        /// <summary>The touches, four bytes each: first column, then width, two bytes each, low first.</summary>
        public void GetAlgorithmOutput(out byte[] data, Action<int, int> progress)
        {
            data = this.Read(this.camera.AlgorithmOutput, progress);
        }

        private byte[] Read(byte[] data, Action<int, int> progress)
        {
            byte[] copy = this.camera.CheckFrame(data);
            SimulatedCamera.Report(progress, 1, 1);
            return copy;
        }
    }
}
