/*
 * Drives one FCB board from a tool panel with two groups of values, the live context of the device
 * (Current) and the setting stored on it (Setting). Each button hands its work to the base class's
 * Process, which runs Preview, SaveAsSetting, LoadSetting or SaveSetting with a DeviceManager
 * opened for that call. Each of these first copies the numeric boxes into CurrentStatus or
 * SettingStatus on the UI thread, talks to the device, reads its values back into the same object,
 * and then pushes them back into the boxes. The chip UID seen by the last call decides whether
 * later writes are allowed or whether cached state is dropped. Edits in either group raise an
 * asterisk that is cleared only after a successful device round trip.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Gardenor.Common.Controls;
using Gardenor.Otd;
using Gardenor.Otd.Client;

namespace Gardenor.Client.InspectionAdjustmentTool
{
    public partial class FcbControl : BoardControl
    {
        #region Constant

        private const byte COLOR_INDEX_EDGE = 1;		/*!<Edge color index		*/
		private const byte COLOR_INDEX_ACTIVEPOSITION = 2;	/*!<Active position color index	*/

        #endregion

        #region Class

        /// <summary>
        /// Snapshot of the device's live context as last sent or read by Preview, plus the raw
        /// setting bytes and per-column active rows taken from that Preview.
        /// </summary>
        private class CurrentStatus
        {
            /// <summary>
            /// False until a Preview completes for the current chip; while false, Preview reads
            /// from the device without first pushing the UI values.
            /// </summary>
            public bool						isReady = false;		/*!<is ready			*/
			public ushort					startRow = 0;			/*!<start row			*/
            public ushort					leftEdge = 0;			/*!<left edge			*/
            public ushort					rightEdge = 0;			/*!<right edge			*/
            public byte						exposure = 0;			/*!<exposure			*/
            /// <summary>
            /// Raw bytes from GetCurrentSetting, kept so SaveAsSetting can write exactly what the
            /// last Preview read; set to null when that read throws.
            /// </summary>
            public byte[]					setting = null;			/*!<setting			*/
			/// <summary>
			/// Per-column top row of the active area, filled by Preview from the device's
			/// position/width pairs.
			/// </summary>
			public byte[]					top = null;				/*!<top				*/
			/// <summary>
			/// Per-column bottom row, computed as top plus width.
			/// </summary>
			public byte[]					bottom = null;			/*!<bottom				*/
            public bool						isLoadImageRequire = false;	/*!<is load image mode	*/
            /// <summary>
            /// Chosen by the three-state light checkbox through Convert.
            /// </summary>
            public CaptureImageMode			captureImageMode;	/*!< lighting mode	*/
        }

        /// <summary>
        /// Values of the stored setting, filled from the Setting boxes and overwritten by
        /// LoadSetting from the device.
        /// </summary>
        private class SettingStatus
        {
            public bool					    isReady = false;		/*!<is ready			*/
			public ushort						startRow = 0;			/*!<start row			*/
            public ushort					leftEdge = 0;			/*!<left edge			*/
            public ushort					rightEdge = 0;			/*!<right edge			*/
            public byte						exposure = 0;			/*!<exposure			*/
        }

        #endregion

        #region Variable

        private ChipInformation					chipInformation;	/*!<chip information	*/
		private CurrentStatus						currentStatus;	/*!<current status		*/
		private SettingStatus						settingStatus;	/*!<setting status		*/

        #endregion

        #region Method

        /// <summary>
        /// Maps the three-state checkbox to a capture mode: unchecked gives Off, indeterminate
        /// gives Default, checked gives On; any other value throws.
        /// </summary>
        private static CaptureImageMode Convert(System.Windows.Forms.CheckState value)
        {
            switch(value)
            {
                case CheckState.Unchecked:
                    return CaptureImageMode.Off;
                
                case CheckState.Indeterminate:
                    return CaptureImageMode.Default;

                case CheckState.Checked:
                    return CaptureImageMode.On;
                
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
            
        }

        /// <summary>
        /// Reverse of the checkbox mapping, so a mode read into CurrentStatus shows the same state
        /// it came from.
        /// </summary>
        private static CheckState Convert(CaptureImageMode value)
        {
            switch(value)
            {
                case CaptureImageMode.Off:
                    return CheckState.Unchecked;
                
                case CaptureImageMode.Default:
                    return CheckState.Indeterminate;

                case CaptureImageMode.On:
                    return CheckState.Checked;
                
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Chains with a null device description and lock; with no device, Preview throws
        /// DeviceNullException and the other actions return without doing anything.
        /// </summary>
        public FcbControl()
            : this(null, DeviceID.FCB0, null, null)
        {

        }

        public FcbControl(DeviceDescription device, DeviceID deviceId, StringProvider stringProvider, object _lock)
            : base(device, deviceId, stringProvider, _lock)
        {
            // Must run before Text is set, since the Text setter writes into labels that
            // InitializeComponent creates.
            this.InitializeComponent();

            this.chipInformation = ChipInformation.Empty;
            this.currentStatus = new CurrentStatus();
            this.settingStatus = new SettingStatus();

            this.Text = deviceId.ToString();
        }

        /// <summary>
        /// Routes the control's text to both caption labels; reading it returns only the first
        /// label's text.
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

        /// <summary>
        /// Enables or disables the four device buttons together before the base class applies its
        /// own state.
        /// </summary>
        public override void SetEnable(bool enable)
        {
            this.buttonPreview.Enabled =
            this.buttonSaveAsSetting.Enabled =
            this.buttonLoadSetting.Enabled =
            this.buttonSaveSetting.Enabled = enable;

            base.SetEnable(enable);
        }

        #endregion

        #region Thread

        #region common

        /// <summary>
        /// Keeps the cached chip while its UID matches; on a new chip both status objects are
        /// marked not ready, so the next Preview reads the context from the device instead of
        /// pushing old UI values onto it.
        /// </summary>
        private void ConfirmDevice(ChipInformation chipInformation)
        {
            if(this.IsSameDevice(chipInformation))
                return;

            this.chipInformation = chipInformation;
            this.currentStatus.isReady = false;
            this.settingStatus.isReady = false;
        }

        private bool IsSameDevice(ChipInformation chipInformation)
        {
            // Static string.Equals compares ordinally and counts two null UIDs as equal.
            return string.Equals(chipInformation.UID, this.chipInformation.UID);
        }

        #endregion

        #region current status

        /// <summary>
        /// Runs on the UI thread, invoked synchronously from the worker, so the status object holds
        /// the box values before any device call uses them.
        /// </summary>
        private void UpdateCurrentStatus()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.UpdateCurrentStatus));
                return;
            }

            lock(this.currentStatus)
            {
                // Casts fit because the designer limits exposure to 0–255 and edges and start row
                // to 640 or less.
                this.currentStatus.exposure = (byte)this.easyEditNumericUpDownCurrentExposure.Value;
                this.currentStatus.leftEdge = (ushort)this.easyEditNumericUpDownCurrentLeftEdge.Value;
                this.currentStatus.rightEdge = (ushort)this.easyEditNumericUpDownCurrentRightEdge.Value;
                this.currentStatus.startRow = (ushort)this.easyEditNumericUpDownCurrentStartRow.Value;
                this.currentStatus.isLoadImageRequire = this.checkBoxLoadImage.Checked;
                this.currentStatus.captureImageMode = Convert(this.checkBoxLightOn.CheckState);
            }
        }

        /// <summary>
        /// Writing the boxes can raise Current_ValueChanged, which marks the group as changed;
        /// callers clear that mark afterwards.
        /// </summary>
        private void UpdateUIFromCurrentStatus()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.UpdateUIFromCurrentStatus));
                return;
            }

            lock(this.currentStatus)
            {
                this.easyEditNumericUpDownCurrentExposure.Value = this.currentStatus.exposure;
                this.easyEditNumericUpDownCurrentLeftEdge.Value = this.currentStatus.leftEdge;
                this.easyEditNumericUpDownCurrentRightEdge.Value = this.currentStatus.rightEdge;
				this.easyEditNumericUpDownCurrentStartRow.Value = this.currentStatus.startRow;
                this.checkBoxLoadImage.Checked = this.currentStatus.isLoadImageRequire;
                this.checkBoxLightOn.CheckState = Convert(this.currentStatus.captureImageMode);
            }
        }

        /// <summary>
        /// BeginInvoke posts the update without waiting, unlike the status methods, which block
        /// until the UI thread finishes.
        /// </summary>
        private void SetVersion(string version)
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(this.SetVersion), version);
                return;
            }

			this.textBoxVersion.Text = version;
        }

        private void SetTouch(byte[] code)
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new Action<byte[]>(this.SetTouch), code);
                return;
            }
            
            // Parses the whole array, from offset 0 for its full length, into a processed image
            // code and shows it.
            this.processedImageCodeDemonstrationControl.SetValue(Gardenor.Otd.ProcessedImageCodeHelper.ProcessedImageCode.Parse(code, 0, code.Length), 0);
        }

        /// <summary>
        /// While edited values differ from the last Preview, the Save-as-setting button is
        /// disabled, so SaveAsSetting can only write the bytes that matched what was displayed.
        /// </summary>
        private void EnsureCurrentStatusUI(bool isChanged)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(this.EnsureCurrentStatusUI), isChanged);
                return;
            }

            if(isChanged)
            {
                this.buttonSaveAsSetting.Enabled = false;
                this.labelCurrentAsterisk.Visible = true;
            }
            else
            {
                this.buttonSaveAsSetting.Enabled = true;
                this.labelCurrentAsterisk.Visible = false;
            }
        }

        #endregion

        #region setting status

        /// <summary>
        /// Same copy as UpdateCurrentStatus, for the Setting boxes only.
        /// </summary>
        private void UpdateSettingStatus()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.UpdateSettingStatus));
                return;
            }

            lock(this.settingStatus)
            {
                this.settingStatus.exposure = (byte)this.easyEditNumericUpDownSettingExposure.Value;
                this.settingStatus.leftEdge = (ushort)this.easyEditNumericUpDownSettingLeftEdge.Value;
                this.settingStatus.rightEdge = (ushort)this.easyEditNumericUpDownSettingRightEdge.Value;
                this.settingStatus.startRow = (ushort)this.easyEditNumericUpDownSettingStartRow.Value;
            }
        }

        private void UpdateUIFromSettingStatus()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.UpdateUIFromSettingStatus));
                return;
            }

            lock(this.settingStatus)
            {
                this.easyEditNumericUpDownSettingExposure.Value = this.settingStatus.exposure;
                this.easyEditNumericUpDownSettingLeftEdge.Value = this.settingStatus.leftEdge;
                this.easyEditNumericUpDownSettingRightEdge.Value = this.settingStatus.rightEdge;
				this.easyEditNumericUpDownSettingStartRow.Value = this.settingStatus.startRow;
            }
        }

        /// <summary>
        /// Shows or hides the Setting group's asterisk; unlike the Current group, no button is
        /// disabled here.
        /// </summary>
        private void EnsureSettingUI(bool isChanged)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(this.EnsureSettingUI), isChanged);
                return;
            }

            if(isChanged)
            {
                this.labelSettingAsterisk.Visible = true;
            }
            else
            {
                this.labelSettingAsterisk.Visible = false;
            }
        }

        #endregion

        #endregion

        #region Event Handler

        #region Preview

        private void PreviewButton_Click(object sender, EventArgs e)
        {
            // Process receives the work as a delegate, so Preview and its device calls run through
            // the base class rather than directly in this handler.
            this.Process(new MethodInvoker(this.Preview));
        }

        private void Preview()
        {
            // Unlike the other actions, Preview throws rather than returns when no device is
            // attached.
            if(this.Device == null)
                throw new DeviceNullException();

            this.UpdateCurrentStatus();
            
            using(DeviceManager host = DeviceManager.Create(this.Device))
            {
                host.SetTouchScreenWorkingMode(TouchScreenWorkingMode.Active);

                //チップ情報を取得
                this.ShowMessage(StringProvider.FcbPreview);
                // A different chip UID clears isReady here, which skips the apply step below on
                // the first Preview of that chip.
                this.ConfirmDevice(host.GetChipInformation(this.DeviceID));

                //バージョン取得
                this.SetVersion(host.GetDeviceVersion(this.DeviceID));

                // Pushes start row, edges and exposure from the boxes into the device context
                // before capturing, so the capture reflects the user's edits.
                if(this.currentStatus.isReady)
                {
                    this.ShowMessage(StringProvider.FcbApplySetting);
                    using(DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper( host, this.DeviceID ))
					{
	                    helper.DirectCommand.Context.SetStartRow(this.currentStatus.startRow, SetProgress);
    	                helper.DirectCommand.Context.SetEdge(this.currentStatus.leftEdge, this.currentStatus.rightEdge, SetProgress);
	                    helper.DirectCommand.Context.SetExposure(this.currentStatus.exposure, SetProgress);
					}
                }

                //状態取得
                this.ShowMessage(StringProvider.GetFcbStatus);
                // Capture and processing must precede the size, image, chart and algorithm reads
                // that follow.
                host.CaptureImage(this.DeviceID, this.currentStatus.captureImageMode, SetProgress);
                host.ProcessImage(this.DeviceID);

                //情報取得
                ushort width, height;
                // Width and height come back as out parameters and are then used to size the chart
                // and image panels.
                host.GetImageSize(this.DeviceID, out width, out height);
                // The chart width and image panel size follow the sensor size the device reports
                // on every Preview. Controls are resized on the UI thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.chartPanelMain.Width = width;
                    this.grayImagePanelMain.Size = new System.Drawing.Size(width, height);
                }));

                byte[] image;
                // With Load image unchecked the panel gets null instead of pixel data.
                if(this.currentStatus.isLoadImageRequire)
				{
	                host.GetImage(this.DeviceID, out image, SetProgress);
				}
				else
				{
					image = null;
				}
                this.grayImagePanelMain.SetImage(image);
                
				using(DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(host, this.DeviceID))
				{
					byte[] activeInner;
					helper.DirectCommand.Context.GetActiveInnerMax(out activeInner, SetProgress);
					byte[] referenceInner;
					helper.DirectCommand.Context.GetReferenceInnerMax(out referenceInner, SetProgress);
					// Active and reference inner maxima are drawn as the two chart series.
					this.chartPanelMain.SetChart(activeInner, referenceInner);

					byte[] touch;
					helper.DirectCommand.Context.GetAlgorithmOutput(out touch, SetProgress);
					this.SetTouch(touch);
					
					// Reads the values the device actually holds back into CurrentStatus through
					// ref parameters, so the boxes show the device's values even if it adjusted
					// them.
					helper.DirectCommand.Context.GetStartRow(ref this.currentStatus.startRow, SetProgress);
					helper.DirectCommand.Context.GetEdge(ref this.currentStatus.leftEdge, ref this.currentStatus.rightEdge, SetProgress);
					helper.DirectCommand.Context.GetExposure(ref this.currentStatus.exposure, SetProgress);
					try
					{
						// A failed read is caught and leaves setting as null instead of aborting
						// the Preview.
						helper.DirectCommand.Context.GetCurrentSetting(ref this.currentStatus.setting, SetProgress);
					}
					catch
					{
						this.currentStatus.setting = null;
					}

					this.UpdateUIFromCurrentStatus();

					byte[] activePosition;
					helper.DirectCommand.Context.GetActivePositionAndWidth(out activePosition, SetProgress);
					// The device returns pairs of top row and width per column; an odd trailing
					// byte is ignored. Example: pairs (10, 30), (12, 28) give top {10, 12} and
					// bottom {40, 40}.
					this.currentStatus.top = new byte[activePosition.Length / 2];
					this.currentStatus.bottom = new byte[activePosition.Length / 2];
					for(int i = 0; i < activePosition.Length / 2; i++)
					{
						this.currentStatus.top[i] = activePosition[i * 2];
						// The sum is cast to byte, so a total above 255 wraps.
						this.currentStatus.bottom[i] = (byte)(this.currentStatus.top[i] + activePosition[i * 2 + 1]);
					}
	                this.focusMaskControlMain.SetFocus(this.currentStatus.leftEdge,this.currentStatus.rightEdge, this.currentStatus.top, this.currentStatus.bottom);
				}
				// Set only after every read succeeds; an exception earlier leaves isReady
				// unchanged.
				this.currentStatus.isReady = true;
                this.ShowMessage(StringProvider.Done);
            }

			// Refreshes the Setting group so both groups describe the same chip after a Preview.
			this.LoadSetting();

            // Clears the asterisk that UpdateUIFromCurrentStatus may have raised by writing the
            // boxes, and re-enables Save as setting.
            this.EnsureCurrentStatusUI(false);
            this.SnapShot();
        }

        private void SaveAsSettingButton_Click(object sender, EventArgs e)
        {
            this.Process(new MethodInvoker(this.SaveAsSetting));
        }

        /// <summary>
        /// Writes the raw setting bytes captured by the last Preview to the device's stored
        /// setting, then reloads the Setting group to show the result.
        /// </summary>
        private void SaveAsSetting()
        {
            if(this.Device == null)
                return;

            this.UpdateCurrentStatus();
            
            this.ShowMessage(StringProvider.FcbSaveSetting);
            using(DeviceManager host = DeviceManager.Create(this.Device))
            {
                host.SetTouchScreenWorkingMode(TouchScreenWorkingMode.Active);

                // Refuses to write when the connected chip is not the one whose data was last
                // read, throwing DeviceChipUidCheckFailedException.
                if(!this.IsSameDevice(host.GetChipInformation(this.DeviceID)))
                    throw new DeviceChipUidCheckFailedException();

                host.SetSetting(this.DeviceID, this.currentStatus.setting, SetProgress);
            	
            	this.ShowMessage(StringProvider.Done);
            }

            //再取得
            this.LoadSetting();
        }

        #endregion

        #region Load・Save

        private void LoadSettingButton_Click(object sender, EventArgs e)
        {
            this.Process(new MethodInvoker(this.LoadSetting));
        }

        /// <summary>
        /// Reads the stored start row, edges and exposure from the device into SettingStatus and
        /// shows them, also updating the cached chip.
        /// </summary>
        private void LoadSetting()
        {
            if(this.Device == null)
                return;

			this.ShowMessage(StringProvider.FcbLoadSetting);

            // The values copied here from the boxes are overwritten by the ref reads below
            // whenever those reads succeed.
            this.UpdateSettingStatus();
            
            using(DeviceManager host = DeviceManager.Create(this.Device))
            {
                host.SetTouchScreenWorkingMode(TouchScreenWorkingMode.Active);

                this.ConfirmDevice(host.GetChipInformation(this.DeviceID));

				using(DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(host, this.DeviceID))
				{
	                // Setting accessors read the stored values, whereas Preview uses Context for
	                // the live values.
	                helper.DirectCommand.Setting.GetStartRow(ref this.settingStatus.startRow, SetProgress);
    	            helper.DirectCommand.Setting.GetEdge(ref this.settingStatus.leftEdge, ref this.settingStatus.rightEdge, SetProgress);
	                helper.DirectCommand.Setting.GetExposure(ref this.settingStatus.exposure, SetProgress);
				}

                this.settingStatus.isReady = true;
                this.UpdateUIFromSettingStatus();

                this.ShowMessage(StringProvider.Done);
            }

            // Clears the asterisk raised when UpdateUIFromSettingStatus wrote the boxes.
            this.EnsureSettingUI(false);
        }

        private void SaveSettingButton_Click(object sender, EventArgs e)
        {
            this.Process(new MethodInvoker(this.SaveSetting));
        }

        /// <summary>
        /// Writes the Setting boxes into the device's stored setting through a cached
        /// read-modify-write.
        /// </summary>
        private void SaveSetting()
        {
            if(this.Device == null)
                return;

            this.UpdateSettingStatus();
            
            this.ShowMessage(StringProvider.FcbSaveSetting);
            using(DeviceManager host = DeviceManager.Create(this.Device))
            {
                host.SetTouchScreenWorkingMode(TouchScreenWorkingMode.Active);

                if(!this.IsSameDevice(host.GetChipInformation(this.DeviceID)))
                    throw new DeviceChipUidCheckFailedException();

				// LoadSetting fills the cache from the device, the three setters change only their
				// fields in that cache, and SaveSetting writes the whole cache back; the progress
				// callbacks are null here.
				using(DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(host, this.DeviceID))
				{
					helper.ByCacheCommand.LoadSetting();
	                helper.ByCacheCommand.Setting.SetStartRow(this.settingStatus.startRow, null);
    	            helper.ByCacheCommand.Setting.SetEdge(this.settingStatus.leftEdge, this.settingStatus.rightEdge, null);
	                helper.ByCacheCommand.Setting.SetExposure(this.settingStatus.exposure, null);
					helper.ByCacheCommand.SaveSetting();
				}
                this.ShowMessage(StringProvider.Done);
            }

            this.EnsureSettingUI(false);
        }

        #endregion

        #region Preview Status Change

        private void ShowActiveAreaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.focusMaskControlMain.Visible = this.checkBoxShowActiveArea.Checked;
        }

        #endregion

        #region Current status changed event handler

        /// <summary>
        /// Redraws the focus mask from the edge boxes with the top and bottom rows of the last
        /// Preview, and marks the Current group as changed.
        /// </summary>
        private void Current_ValueChanged(object sender, EventArgs e)
        {
            lock(this.currentStatus)
            {
                this.focusMaskControlMain.SetFocus((ushort)this.easyEditNumericUpDownCurrentLeftEdge.Value, (ushort)this.easyEditNumericUpDownCurrentRightEdge.Value, this.currentStatus.top, this.currentStatus.bottom);
            }
            
            this.EnsureCurrentStatusUI(true);
        }
        #endregion

        #region Setting status changed event handler

        /// <summary>
        /// Any Setting box change marks that group as edited until the next load or save.
        /// </summary>
        private void Setting_ValueChanged(object sender, EventArgs e)
        {
            this.EnsureSettingUI(true);
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container's components, when there are any, before the base class
        /// disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
