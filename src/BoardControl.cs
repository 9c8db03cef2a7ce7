/*
 * Base for the per-board panels, adding a device ID to EventControl, plus a factory that picks the
 * panel type from the usage type of a device ID. Create passes the given ID to the FCB and pen
 * panels, while the CCB panel always uses DeviceID.CCB, and any other usage type returns null.
 */
using System.Windows.Forms;
using Gardenor.Otd;

namespace Gardenor.Client.InspectionAdjustmentTool
{
    public class BoardControl : EventControl
    {
        public BoardControl() { }

        protected BoardControl(DeviceDescription device, DeviceID deviceId
            , StringProvider stringProvider, object _lock)
            : base(device, stringProvider, _lock)
        {
            this.DeviceID = deviceId;
        }

        public DeviceID DeviceID { get; private set; }


        public static BoardControl Create(DeviceDescription device, DeviceID deviceId
            , StringProvider stringProvider, object _lock)
        {
            switch (DeviceIDHelper.GetDeviceUsageType(deviceId))
            {
                case DeviceUsageType.Fcb:
                    return new FcbControl(device, deviceId, stringProvider, _lock);

                case DeviceUsageType.Ccb:
                    return new CcbControl(device, stringProvider, _lock);

                case DeviceUsageType.Pen:
                    return new PenControl(device, deviceId, stringProvider, _lock);

                default:
                    return null;
            }
        }
    }
}
