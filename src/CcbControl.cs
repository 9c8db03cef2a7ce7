/*
 * Panel for the CCB board that loads, edits and saves the idle light PWM (frequency, period,
 * pulse) and sends a picked colour. Each button hands its work to Process, which runs it on a
 * background thread; the work opens a DeviceManager for that call only. Screen updates made from
 * that thread go back through BeginInvoke. Loading records the chip information that a later save
 * checks against.
 */
using System;
using System.Windows.Forms;
using Gardenor.Otd;

namespace Gardenor.Client.InspectionAdjustmentTool
{
    public partial class CcbControl : BoardControl
    {
        #region 必要变量
        /// <summary>
        /// Chip information from the last completed load; SaveSetting compares its UID with the
        /// connected chip's before writing.
        /// </summary>
        private ChipInformation chipInformation;
        /// <summary>
        /// Holds the picked colour because SetColor runs later on the worker thread and takes no
        /// arguments.
        /// </summary>
        private ColorRgb color;
        #endregion

        #region 构造函数
        /// <summary>
        /// Designer form with a null device, so every button's work throws DeviceNullException,
        /// which Process reports through Error.
        /// </summary>
        public CcbControl() : this(null, null, null) { }

        public CcbControl(DeviceDescription device
            , StringProvider stringProvider, object _lock)
            : base(device, DeviceID.CCB, stringProvider, _lock)
        {
            InitializeComponent();
            chipInformation = ChipInformation.Empty;
            Text = DeviceID.CCB.ToString();
            // These maxima match the uint and ushort fields of LedPwm, so the casts in SaveSetting
            // cannot overflow from above.
            this.easyEditNumericUpDownIdleLightFrequenceValue.Maximum = uint.MaxValue;
            this.easyEditNumericUpDownIdleLightPeriodValue.Maximum = ushort.MaxValue;
            this.easyEditNumericUpDownIdleLightDutyValue.Maximum = ushort.MaxValue;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// The getter reads labelText; the setter writes the same string to both title labels.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.labelText.Text;
            }

            set
            {
                this.labelText.Text = value;
                this.labelTextB.Text = value;
            }
        }

        public override void SetEnable(bool enable)
        {
            this.buttonLoad.Enabled = enable;
            this.buttonSave.Enabled = enable;
            this.buttonSetColor.Enabled = enable;
            base.SetEnable(enable);
        }
        #endregion

        #region 辅助更新界面函数

        /// <summary>
        /// Called from LoadSetting on the worker thread, so it reposts itself to the UI thread and
        /// returns at once.
        /// </summary>
        private void SetLedPwm(LedPwm ledPwm)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<LedPwm>(SetLedPwm), ledPwm);
            }
            else
            {
                this.easyEditNumericUpDownIdleLightFrequenceValue.Value = ledPwm.Frequence;
                this.easyEditNumericUpDownIdleLightPeriodValue.Value = ledPwm.Period;
                this.easyEditNumericUpDownIdleLightDutyValue.Value = ledPwm.Pulse;
            }
        }

        private void SetVersion(string version)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(SetVersion), version);
            }
            else
            {
                this.textBoxVersion.Text = version;
            }
        }
        #endregion

        #region 事件处理
        private void LoadButton_Click(object sender, EventArgs e)
        {
            Process(LoadSetting);
        }

        /// <summary>
        /// Runs on the worker thread: it reads chip information and version, loads the board
        /// setting into the manager's cache, then takes the PWM from that cache. SnapShot is raised
        /// only after the manager is disposed and only if nothing threw.
        /// </summary>
        private void LoadSetting()
        {
            if (Device == null) { throw new DeviceNullException(); }
            ShowMessage(StringProvider.CcbLoadSetting);
            using (var manager = DeviceManager.Create(Device))
            {
                chipInformation = manager.GetChipInformation(this.DeviceID);
                SetVersion(manager.GetDeviceVersion(this.DeviceID));
                manager.CacheLoadFromCcbSetting();
                var pwm = manager.GetSettingLightSourcePwm();
                SetLedPwm(pwm);
                ShowMessage(StringProvider.Done);
            }
            SnapShot();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            Process(SaveSetting);
        }

        /// <summary>
        /// Runs on the worker thread and reads the numeric boxes from there; a UID mismatch throws
        /// before anything is written.
        /// </summary>
        private void SaveSetting()
        {
            if (Device == null) { throw new DeviceNullException(); }
            ShowMessage(StringProvider.CcbSaveSetting);
            using (var manager = DeviceManager.Create(Device))
            {
                var current = manager.GetChipInformation(this.DeviceID);
                // Saving to a different chip than the one loaded is refused. Before any load,
                // chipInformation is Empty, so the check depends on what Empty's UID compares
                // equal to.
                if (string.Equals(chipInformation.UID, current.UID) == false)
                {
                    throw new DeviceChipUidCheckFailedException();
                }
                // The cache is refilled from the board before the PWM is put into it, and
                // CacheSaveToCcbSetting then writes the cache back.
                manager.CacheLoadFromCcbSetting();
                LedPwm ledPwm = new LedPwm
                {
                    Frequence = (uint)this.easyEditNumericUpDownIdleLightFrequenceValue.Value,
                    Period = (ushort)this.easyEditNumericUpDownIdleLightPeriodValue.Value,
                    Pulse = (ushort)this.easyEditNumericUpDownIdleLightDutyValue.Value
                };
                manager.SetSettingLightSourcePwm(ledPwm);
                manager.CacheSaveToCcbSetting();
                ShowMessage(StringProvider.Done);
            }
        }

        private void buttonSetColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog.ShowDialog(this) != DialogResult.OK) { return; }
            // ToArgb packs the colour into one int with alpha in the top byte.
            this.color = ColorRgb.FromRGB(this.colorDialog.Color.ToArgb());
            Process(SetColor);
        }

        private void SetColor()
        {
            if (Device == null) { throw new DeviceNullException(); }
            using (var manager = DeviceManager.Create(Device))
            {
                manager.SetColor(DeviceID.CCB, this.color);
            }
        }
        #endregion
    }
}
