// A stand-in for the device SDK and the device: the plain value types that the program passes
// to and from a simulated unit.
using System;

namespace Gardenor.Otd
{
    /// <summary>One board of a unit. The FCB camera boards start at 0x80.</summary>
    public enum DeviceID
    {
        CCB = 0x01,
        Pen = 0x40,
        FCB0 = 0x80,
        FCB1 = 0x81,
    }

    public enum DeviceUsageType
    {
        Unknown,
        Ccb,
        Fcb,
        Pen,
    }

    public static class DeviceIDHelper
    {
        public static DeviceUsageType GetDeviceUsageType(DeviceID id)
        {
            switch (id)
            {
                case DeviceID.CCB:
                    return DeviceUsageType.Ccb;
                case DeviceID.Pen:
                    return DeviceUsageType.Pen;
                case DeviceID.FCB0:
                case DeviceID.FCB1:
                    return DeviceUsageType.Fcb;
                default:
                    return DeviceUsageType.Unknown;
            }
        }
    }

    /// <summary>A connected unit, as enumerated by DeviceManager.EnumDevices.</summary>
    public class DeviceDescription
    {
        internal DeviceDescription(SimulatedUnit unit)
        {
            this.Unit = unit;
        }

        internal SimulatedUnit Unit { get; private set; }

        public string SN
        {
            get { return this.Unit.SN; }
        }
    }

    /// <summary>The identity of a board's chip. Empty stands for no chip read yet.</summary>
    public class ChipInformation
    {
        public static readonly ChipInformation Empty = new ChipInformation(null);

        internal ChipInformation(string uid)
        {
            this.UID = uid;
        }

        public string UID { get; private set; }
    }

    /// <summary>The timing of the CCB's idle light.</summary>
    public struct LedPwm
    {
        public uint Frequence;
        public ushort Period;
        public ushort Pulse;

        public override string ToString()
        {
            return String.Format("frequency {0}, period {1}, duty {2}", this.Frequence, this.Period, this.Pulse);
        }
    }

    public struct ColorRgb
    {
        private byte r, g, b;

        /// <summary>Keeps red, green and blue from the low 24 bits; the top byte is ignored.</summary>
        public static ColorRgb FromRGB(int rgb)
        {
            return new ColorRgb { r = (byte)(rgb >> 16), g = (byte)(rgb >> 8), b = (byte)rgb };
        }

        public override string ToString()
        {
            return String.Format("#{0:X2}{1:X2}{2:X2}", this.r, this.g, this.b);
        }
    }

    public struct PenStatus
    {
        public static readonly PenStatus Default = new PenStatus { Index = 0, ColorArgb = 0xFF00FF00 };

        public byte Index;
        public uint ColorArgb;
    }

    public enum TouchScreenWorkingMode
    {
        Idle,
        Active,
    }

    /// <summary>How the light is driven while a frame is captured.</summary>
    public enum CaptureImageMode
    {
        Off,
        Default,
        On,
    }
}
