// A stand-in for the device SDK and the device: one simulated FCB camera board. Its 640 x 480
// sensor sees a bright reflector band across a few fixed rows and is read through a window of
// 32 rows from the live start row.
using System;
using System.Collections.Generic;

namespace Gardenor.Otd
{
    internal class SimulatedCamera
    {
        internal const int Width = 640;
        internal const int WindowHeight = 32;
        internal const int SensorHeight = 480;
        internal const int BandTop = 240;
        internal const int BandHeight = 8;

        /// <summary>A setting: start row, left edge, right edge (two bytes each, low first), then exposure.</summary>
        internal const int SettingLength = 7;

        internal SimulatedCamera(ushort startRow, ushort left, ushort right, byte exposure)
        {
            this.Stored = new byte[SettingLength];
            PutUShort(this.Stored, 0, startRow);
            PutUShort(this.Stored, 2, left);
            PutUShort(this.Stored, 4, right);
            this.Stored[6] = exposure;
            this.Live = (byte[])this.Stored.Clone();
        }

        internal byte[] Live { get; private set; }
        internal byte[] Stored { get; private set; }

        /// <summary>The last frame and the live values it was taken with; null before the first capture.</summary>
        internal byte[] Frame { get; private set; }
        private byte[] frameSetting;

        internal byte[] ActiveInnerMax { get; private set; }
        internal byte[] ReferenceInnerMax { get; private set; }
        internal byte[] ActivePositionAndWidth { get; private set; }
        internal byte[] AlgorithmOutput { get; private set; }

        internal static ushort GetUShort(byte[] setting, int offset)
        {
            return (ushort)(setting[offset] | setting[offset + 1] << 8);
        }

        internal static void PutUShort(byte[] setting, int offset, ushort value)
        {
            setting[offset] = (byte)value;
            setting[offset + 1] = (byte)(value >> 8);
        }

        internal static string Describe(byte[] setting)
        {
            return String.Format("start row {0}, edges {1}..{2}, exposure {3}",
                GetUShort(setting, 0), GetUShort(setting, 2), GetUShort(setting, 4), setting[6]);
        }

        /// <summary>What the sensor gives at a column and sensor row for a setting and a light level (0 to 1).</summary>
        private static byte Pixel(byte[] setting, int x, int row, double light)
        {
            if (x < GetUShort(setting, 2) || x >= GetUShort(setting, 4) || row >= SensorHeight)
                return 0;
            int exposure = setting[6];
            double value = exposure / 8.0;
            if (row >= BandTop && row < BandTop + BandHeight)
            {
                // The lens lets less light through towards the ends of the line.
                double offCentre = (x - (Width - 1) / 2.0) / (Width / 2.0);
                value += exposure * 2 * light * (1 - 0.3 * offCentre * offCentre);
            }
            return (byte)Math.Min(255, value);
        }

        internal void Capture(CaptureImageMode mode, Action<int, int> progress)
        {
            double light = mode == CaptureImageMode.On ? 1 : mode == CaptureImageMode.Default ? 0.6 : 0;
            byte[] setting = (byte[])this.Live.Clone();
            byte[] frame = new byte[Width * WindowHeight];
            int startRow = GetUShort(setting, 0);
            for (int y = 0; y < WindowHeight; y++)
            {
                for (int x = 0; x < Width; x++)
                    frame[y * Width + x] = Pixel(setting, x, startRow + y, light);
                Report(progress, y + 1, WindowHeight);
            }
            this.Frame = frame;
            this.frameSetting = setting;
            this.ActiveInnerMax = this.ReferenceInnerMax = this.ActivePositionAndWidth = this.AlgorithmOutput = null;
        }

        /// <summary>Works the last frame out: per column the band, its brightest value, the same with the light on, and the touches.</summary>
        internal void Process()
        {
            byte[] frame = this.CheckFrame(this.Frame);
            byte[] active = new byte[Width], reference = new byte[Width], position = new byte[Width * 2];
            int startRow = GetUShort(this.frameSetting, 0);
            for (int x = 0; x < Width; x++)
            {
                int max = 0, min = 255;
                for (int y = 0; y < WindowHeight; y++)
                {
                    max = Math.Max(max, frame[y * Width + x]);
                    min = Math.Min(min, frame[y * Width + x]);
                    reference[x] = Math.Max(reference[x], Pixel(this.frameSetting, x, startRow + y, 1));
                }
                active[x] = (byte)max;
                if (max > min)
                {
                    int top = 0;
                    while (frame[top * Width + x] * 2 < max + min)
                        top++;
                    int height = 0;
                    while (top + height < WindowHeight && frame[(top + height) * Width + x] * 2 >= max + min)
                        height++;
                    position[x * 2] = (byte)top;
                    position[x * 2 + 1] = (byte)height;
                }
            }

            List<byte> touches = new List<byte>();
            int right = Math.Min(Width, (int)GetUShort(this.frameSetting, 4));
            for (int x = GetUShort(this.frameSetting, 2); x < right; x++)
            {
                if (active[x] * 2 >= reference[x])
                    continue;
                int start = x;
                while (x < right && active[x] * 2 < reference[x])
                    x++;
                touches.AddRange(new[] { (byte)start, (byte)(start >> 8), (byte)(x - start), (byte)((x - start) >> 8) });
            }

            this.ActiveInnerMax = active;
            this.ReferenceInnerMax = reference;
            this.ActivePositionAndWidth = position;
            this.AlgorithmOutput = touches.ToArray();
        }

        /// <summary>A call that needs a frame, or its processed results, before there is one is refused.</summary>
        internal byte[] CheckFrame(byte[] data)
        {
            if (data == null)
                throw new InvalidOperationException("No image has been captured and processed yet.");
            return (byte[])data.Clone();
        }

        internal static void Report(Action<int, int> progress, int current, int max)
        {
            if (progress != null)
                progress(current, max);
        }
    }
}
