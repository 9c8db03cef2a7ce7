namespace Gardenor.Client.InspectionAdjustmentTool
{
    partial class FcbControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FcbControl));
            this.groupBoxCurrentStatus = new System.Windows.Forms.GroupBox();
            this.checkBoxLightOn = new System.Windows.Forms.CheckBox();
            this.processedImageCodeDemonstrationControl = new Gardenor.Otd.ProcessedImageCodeHelper.ProcessedImageCodeDemonstrationControl();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCurrentAsterisk = new System.Windows.Forms.Label();
            this.checkBoxShowActiveArea = new System.Windows.Forms.CheckBox();
            this.checkBoxLoadImage = new System.Windows.Forms.CheckBox();
            this.buttonSaveAsSetting = new System.Windows.Forms.Button();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.easyEditNumericUpDownCurrentExposure = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.labelCurrentExposure = new System.Windows.Forms.Label();
            this.easyEditNumericUpDownCurrentRightEdge = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.labelCurrentRightEdge = new System.Windows.Forms.Label();
            this.easyEditNumericUpDownCurrentLeftEdge = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.labelCurrentLeftEdge = new System.Windows.Forms.Label();
            this.easyEditNumericUpDownCurrentStartRow = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.labelCurrentStartRow = new System.Windows.Forms.Label();
            this.chartPanelMain = new Gardenor.Common.Controls.ChartPanel();
            this.grayImagePanelMain = new Gardenor.Common.Controls.GrayImagePanel();
            this.focusMaskControlMain = new Gardenor.Client.InspectionAdjustmentTool.FocusMaskControl();
            this.groupBoxSettingStatus = new System.Windows.Forms.GroupBox();
            this.labelSettingAsterisk = new System.Windows.Forms.Label();
            this.buttonSaveSetting = new System.Windows.Forms.Button();
            this.buttonLoadSetting = new System.Windows.Forms.Button();
            this.labelSettingStartRow = new System.Windows.Forms.Label();
            this.easyEditNumericUpDownSettingStartRow = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.easyEditNumericUpDownSettingExposure = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.labelSettingLeftEdge = new System.Windows.Forms.Label();
            this.labelSettingExposure = new System.Windows.Forms.Label();
            this.easyEditNumericUpDownSettingLeftEdge = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.easyEditNumericUpDownSettingRightEdge = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.labelSettingRightEdge = new System.Windows.Forms.Label();
            this.panelColor = new System.Windows.Forms.Panel();
            this.labelText = new System.Windows.Forms.Label();
            this.labelTextB = new System.Windows.Forms.Label();
            this.groupBoxCurrentStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownCurrentExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownCurrentRightEdge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownCurrentLeftEdge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownCurrentStartRow)).BeginInit();
            this.grayImagePanelMain.SuspendLayout();
            this.groupBoxSettingStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownSettingStartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownSettingExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownSettingLeftEdge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownSettingRightEdge)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCurrentStatus
            // 
            resources.ApplyResources(this.groupBoxCurrentStatus, "groupBoxCurrentStatus");
            this.groupBoxCurrentStatus.Controls.Add(this.checkBoxLightOn);
            this.groupBoxCurrentStatus.Controls.Add(this.processedImageCodeDemonstrationControl);
            this.groupBoxCurrentStatus.Controls.Add(this.textBoxVersion);
            this.groupBoxCurrentStatus.Controls.Add(this.labelVersion);
            this.groupBoxCurrentStatus.Controls.Add(this.labelCurrentAsterisk);
            this.groupBoxCurrentStatus.Controls.Add(this.checkBoxShowActiveArea);
            this.groupBoxCurrentStatus.Controls.Add(this.checkBoxLoadImage);
            this.groupBoxCurrentStatus.Controls.Add(this.buttonSaveAsSetting);
            this.groupBoxCurrentStatus.Controls.Add(this.buttonPreview);
            this.groupBoxCurrentStatus.Controls.Add(this.easyEditNumericUpDownCurrentExposure);
            this.groupBoxCurrentStatus.Controls.Add(this.labelCurrentExposure);
            this.groupBoxCurrentStatus.Controls.Add(this.easyEditNumericUpDownCurrentRightEdge);
            this.groupBoxCurrentStatus.Controls.Add(this.labelCurrentRightEdge);
            this.groupBoxCurrentStatus.Controls.Add(this.easyEditNumericUpDownCurrentLeftEdge);
            this.groupBoxCurrentStatus.Controls.Add(this.labelCurrentLeftEdge);
            this.groupBoxCurrentStatus.Controls.Add(this.easyEditNumericUpDownCurrentStartRow);
            this.groupBoxCurrentStatus.Controls.Add(this.labelCurrentStartRow);
            this.groupBoxCurrentStatus.Controls.Add(this.chartPanelMain);
            this.groupBoxCurrentStatus.Controls.Add(this.grayImagePanelMain);
            this.groupBoxCurrentStatus.Name = "groupBoxCurrentStatus";
            this.groupBoxCurrentStatus.TabStop = false;
            // 
            // checkBoxLightOn
            // 
            resources.ApplyResources(this.checkBoxLightOn, "checkBoxLightOn");
            this.checkBoxLightOn.Checked = true;
            this.checkBoxLightOn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxLightOn.Name = "checkBoxLightOn";
            this.checkBoxLightOn.ThreeState = true;
            this.checkBoxLightOn.UseVisualStyleBackColor = true;
            // 
            // processedImageCodeDemonstrationControl
            // 
            resources.ApplyResources(this.processedImageCodeDemonstrationControl, "processedImageCodeDemonstrationControl");
            this.processedImageCodeDemonstrationControl.Name = "processedImageCodeDemonstrationControl";
            this.processedImageCodeDemonstrationControl.PenColor = System.Drawing.Color.Green;
            // 
            // textBoxVersion
            // 
            resources.ApplyResources(this.textBoxVersion, "textBoxVersion");
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.ReadOnly = true;
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelCurrentAsterisk
            // 
            resources.ApplyResources(this.labelCurrentAsterisk, "labelCurrentAsterisk");
            this.labelCurrentAsterisk.Name = "labelCurrentAsterisk";
            // 
            // checkBoxShowActiveArea
            // 
            resources.ApplyResources(this.checkBoxShowActiveArea, "checkBoxShowActiveArea");
            this.checkBoxShowActiveArea.Checked = true;
            this.checkBoxShowActiveArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowActiveArea.Name = "checkBoxShowActiveArea";
            this.checkBoxShowActiveArea.UseVisualStyleBackColor = true;
            this.checkBoxShowActiveArea.CheckedChanged += new System.EventHandler(this.ShowActiveAreaCheckBox_CheckedChanged);
            // 
            // checkBoxLoadImage
            // 
            resources.ApplyResources(this.checkBoxLoadImage, "checkBoxLoadImage");
            this.checkBoxLoadImage.Checked = true;
            this.checkBoxLoadImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLoadImage.Name = "checkBoxLoadImage";
            this.checkBoxLoadImage.UseVisualStyleBackColor = true;
            // 
            // buttonSaveAsSetting
            // 
            resources.ApplyResources(this.buttonSaveAsSetting, "buttonSaveAsSetting");
            this.buttonSaveAsSetting.Name = "buttonSaveAsSetting";
            this.buttonSaveAsSetting.UseVisualStyleBackColor = true;
            this.buttonSaveAsSetting.Click += new System.EventHandler(this.SaveAsSettingButton_Click);
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.PreviewButton_Click);
            // 
            // easyEditNumericUpDownCurrentExposure
            // 
            resources.ApplyResources(this.easyEditNumericUpDownCurrentExposure, "easyEditNumericUpDownCurrentExposure");
            this.easyEditNumericUpDownCurrentExposure.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.easyEditNumericUpDownCurrentExposure.Name = "easyEditNumericUpDownCurrentExposure";
            this.easyEditNumericUpDownCurrentExposure.ValueChanged += new System.EventHandler(this.Current_ValueChanged);
            // 
            // labelCurrentExposure
            // 
            resources.ApplyResources(this.labelCurrentExposure, "labelCurrentExposure");
            this.labelCurrentExposure.Name = "labelCurrentExposure";
            // 
            // easyEditNumericUpDownCurrentRightEdge
            // 
            resources.ApplyResources(this.easyEditNumericUpDownCurrentRightEdge, "easyEditNumericUpDownCurrentRightEdge");
            this.easyEditNumericUpDownCurrentRightEdge.Maximum = new decimal(new int[] {
            640,
            0,
            0,
            0});
            this.easyEditNumericUpDownCurrentRightEdge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.easyEditNumericUpDownCurrentRightEdge.Name = "easyEditNumericUpDownCurrentRightEdge";
            this.easyEditNumericUpDownCurrentRightEdge.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.easyEditNumericUpDownCurrentRightEdge.ValueChanged += new System.EventHandler(this.Current_ValueChanged);
            // 
            // labelCurrentRightEdge
            // 
            resources.ApplyResources(this.labelCurrentRightEdge, "labelCurrentRightEdge");
            this.labelCurrentRightEdge.Name = "labelCurrentRightEdge";
            // 
            // easyEditNumericUpDownCurrentLeftEdge
            // 
            resources.ApplyResources(this.easyEditNumericUpDownCurrentLeftEdge, "easyEditNumericUpDownCurrentLeftEdge");
            this.easyEditNumericUpDownCurrentLeftEdge.Maximum = new decimal(new int[] {
            639,
            0,
            0,
            0});
            this.easyEditNumericUpDownCurrentLeftEdge.Name = "easyEditNumericUpDownCurrentLeftEdge";
            this.easyEditNumericUpDownCurrentLeftEdge.ValueChanged += new System.EventHandler(this.Current_ValueChanged);
            // 
            // labelCurrentLeftEdge
            // 
            resources.ApplyResources(this.labelCurrentLeftEdge, "labelCurrentLeftEdge");
            this.labelCurrentLeftEdge.Name = "labelCurrentLeftEdge";
            // 
            // easyEditNumericUpDownCurrentStartRow
            // 
            resources.ApplyResources(this.easyEditNumericUpDownCurrentStartRow, "easyEditNumericUpDownCurrentStartRow");
            this.easyEditNumericUpDownCurrentStartRow.Maximum = new decimal(new int[] {
            448,
            0,
            0,
            0});
            this.easyEditNumericUpDownCurrentStartRow.Name = "easyEditNumericUpDownCurrentStartRow";
            this.easyEditNumericUpDownCurrentStartRow.ValueChanged += new System.EventHandler(this.Current_ValueChanged);
            // 
            // labelCurrentStartRow
            // 
            resources.ApplyResources(this.labelCurrentStartRow, "labelCurrentStartRow");
            this.labelCurrentStartRow.Name = "labelCurrentStartRow";
            // 
            // chartPanelMain
            // 
            this.chartPanelMain.BackColor = System.Drawing.Color.Black;
            this.chartPanelMain.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.chartPanelMain.Chart0Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chartPanelMain.Chart1Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.chartPanelMain.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.chartPanelMain, "chartPanelMain");
            this.chartPanelMain.Name = "chartPanelMain";
            // 
            // grayImagePanelMain
            // 
            this.grayImagePanelMain.BackColor = System.Drawing.Color.Black;
            this.grayImagePanelMain.Controls.Add(this.focusMaskControlMain);
            resources.ApplyResources(this.grayImagePanelMain, "grayImagePanelMain");
            this.grayImagePanelMain.Name = "grayImagePanelMain";
            // 
            // focusMaskControlMain
            // 
            this.focusMaskControlMain.ActivePositionColor = System.Drawing.Color.Red;
            this.focusMaskControlMain.BackColor = System.Drawing.Color.Transparent;
            this.focusMaskControlMain.EdgeColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.focusMaskControlMain, "focusMaskControlMain");
            this.focusMaskControlMain.Name = "focusMaskControlMain";
            // 
            // groupBoxSettingStatus
            // 
            resources.ApplyResources(this.groupBoxSettingStatus, "groupBoxSettingStatus");
            this.groupBoxSettingStatus.Controls.Add(this.labelSettingAsterisk);
            this.groupBoxSettingStatus.Controls.Add(this.buttonSaveSetting);
            this.groupBoxSettingStatus.Controls.Add(this.buttonLoadSetting);
            this.groupBoxSettingStatus.Controls.Add(this.labelSettingStartRow);
            this.groupBoxSettingStatus.Controls.Add(this.easyEditNumericUpDownSettingStartRow);
            this.groupBoxSettingStatus.Controls.Add(this.easyEditNumericUpDownSettingExposure);
            this.groupBoxSettingStatus.Controls.Add(this.labelSettingLeftEdge);
            this.groupBoxSettingStatus.Controls.Add(this.labelSettingExposure);
            this.groupBoxSettingStatus.Controls.Add(this.easyEditNumericUpDownSettingLeftEdge);
            this.groupBoxSettingStatus.Controls.Add(this.easyEditNumericUpDownSettingRightEdge);
            this.groupBoxSettingStatus.Controls.Add(this.labelSettingRightEdge);
            this.groupBoxSettingStatus.Name = "groupBoxSettingStatus";
            this.groupBoxSettingStatus.TabStop = false;
            // 
            // labelSettingAsterisk
            // 
            resources.ApplyResources(this.labelSettingAsterisk, "labelSettingAsterisk");
            this.labelSettingAsterisk.Name = "labelSettingAsterisk";
            // 
            // buttonSaveSetting
            // 
            resources.ApplyResources(this.buttonSaveSetting, "buttonSaveSetting");
            this.buttonSaveSetting.Name = "buttonSaveSetting";
            this.buttonSaveSetting.UseVisualStyleBackColor = true;
            this.buttonSaveSetting.Click += new System.EventHandler(this.SaveSettingButton_Click);
            // 
            // buttonLoadSetting
            // 
            resources.ApplyResources(this.buttonLoadSetting, "buttonLoadSetting");
            this.buttonLoadSetting.Name = "buttonLoadSetting";
            this.buttonLoadSetting.UseVisualStyleBackColor = true;
            this.buttonLoadSetting.Click += new System.EventHandler(this.LoadSettingButton_Click);
            // 
            // labelSettingStartRow
            // 
            resources.ApplyResources(this.labelSettingStartRow, "labelSettingStartRow");
            this.labelSettingStartRow.Name = "labelSettingStartRow";
            // 
            // easyEditNumericUpDownSettingStartRow
            // 
            resources.ApplyResources(this.easyEditNumericUpDownSettingStartRow, "easyEditNumericUpDownSettingStartRow");
            this.easyEditNumericUpDownSettingStartRow.Maximum = new decimal(new int[] {
            448,
            0,
            0,
            0});
            this.easyEditNumericUpDownSettingStartRow.Name = "easyEditNumericUpDownSettingStartRow";
            this.easyEditNumericUpDownSettingStartRow.ValueChanged += new System.EventHandler(this.Setting_ValueChanged);
            // 
            // easyEditNumericUpDownSettingExposure
            // 
            resources.ApplyResources(this.easyEditNumericUpDownSettingExposure, "easyEditNumericUpDownSettingExposure");
            this.easyEditNumericUpDownSettingExposure.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.easyEditNumericUpDownSettingExposure.Name = "easyEditNumericUpDownSettingExposure";
            this.easyEditNumericUpDownSettingExposure.ValueChanged += new System.EventHandler(this.Setting_ValueChanged);
            // 
            // labelSettingLeftEdge
            // 
            resources.ApplyResources(this.labelSettingLeftEdge, "labelSettingLeftEdge");
            this.labelSettingLeftEdge.Name = "labelSettingLeftEdge";
            // 
            // labelSettingExposure
            // 
            resources.ApplyResources(this.labelSettingExposure, "labelSettingExposure");
            this.labelSettingExposure.Name = "labelSettingExposure";
            // 
            // easyEditNumericUpDownSettingLeftEdge
            // 
            resources.ApplyResources(this.easyEditNumericUpDownSettingLeftEdge, "easyEditNumericUpDownSettingLeftEdge");
            this.easyEditNumericUpDownSettingLeftEdge.Maximum = new decimal(new int[] {
            639,
            0,
            0,
            0});
            this.easyEditNumericUpDownSettingLeftEdge.Name = "easyEditNumericUpDownSettingLeftEdge";
            this.easyEditNumericUpDownSettingLeftEdge.ValueChanged += new System.EventHandler(this.Setting_ValueChanged);
            // 
            // easyEditNumericUpDownSettingRightEdge
            // 
            resources.ApplyResources(this.easyEditNumericUpDownSettingRightEdge, "easyEditNumericUpDownSettingRightEdge");
            this.easyEditNumericUpDownSettingRightEdge.Maximum = new decimal(new int[] {
            640,
            0,
            0,
            0});
            this.easyEditNumericUpDownSettingRightEdge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.easyEditNumericUpDownSettingRightEdge.Name = "easyEditNumericUpDownSettingRightEdge";
            this.easyEditNumericUpDownSettingRightEdge.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.easyEditNumericUpDownSettingRightEdge.ValueChanged += new System.EventHandler(this.Setting_ValueChanged);
            // 
            // labelSettingRightEdge
            // 
            resources.ApplyResources(this.labelSettingRightEdge, "labelSettingRightEdge");
            this.labelSettingRightEdge.Name = "labelSettingRightEdge";
            // 
            // panelColor
            // 
            resources.ApplyResources(this.panelColor, "panelColor");
            this.panelColor.BackColor = System.Drawing.Color.Sienna;
            this.panelColor.ForeColor = System.Drawing.Color.DarkCyan;
            this.panelColor.Name = "panelColor";
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            // 
            // labelTextB
            // 
            resources.ApplyResources(this.labelTextB, "labelTextB");
            this.labelTextB.Name = "labelTextB";
            // 
            // FcbControl
            // 
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.panelColor);
            this.Controls.Add(this.groupBoxSettingStatus);
            this.Controls.Add(this.groupBoxCurrentStatus);
            this.Controls.Add(this.labelTextB);
            resources.ApplyResources(this, "$this");
            this.Name = "FcbControl";
            this.groupBoxCurrentStatus.ResumeLayout(false);
            this.groupBoxCurrentStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownCurrentExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownCurrentRightEdge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownCurrentLeftEdge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownCurrentStartRow)).EndInit();
            this.grayImagePanelMain.ResumeLayout(false);
            this.groupBoxSettingStatus.ResumeLayout(false);
            this.groupBoxSettingStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownSettingStartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownSettingExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownSettingLeftEdge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownSettingRightEdge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxCurrentStatus;
        private System.Windows.Forms.GroupBox groupBoxSettingStatus;
        private Gardenor.Common.Controls.GrayImagePanel grayImagePanelMain;
        private Gardenor.Common.Controls.ChartPanel chartPanelMain;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownCurrentExposure;
        private System.Windows.Forms.Label labelCurrentExposure;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownCurrentRightEdge;
        private System.Windows.Forms.Label labelCurrentRightEdge;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownCurrentLeftEdge;
        private System.Windows.Forms.Label labelCurrentLeftEdge;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownCurrentStartRow;
        private System.Windows.Forms.Label labelCurrentStartRow;
        private System.Windows.Forms.Button buttonSaveAsSetting;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.Label labelSettingStartRow;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownSettingStartRow;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownSettingExposure;
        private System.Windows.Forms.Label labelSettingLeftEdge;
        private System.Windows.Forms.Label labelSettingExposure;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownSettingLeftEdge;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownSettingRightEdge;
        private System.Windows.Forms.Label labelSettingRightEdge;
        private System.Windows.Forms.Button buttonSaveSetting;
        private System.Windows.Forms.Button buttonLoadSetting;
        private System.Windows.Forms.CheckBox checkBoxShowActiveArea;
        private System.Windows.Forms.CheckBox checkBoxLoadImage;
        private FocusMaskControl focusMaskControlMain;
        private System.Windows.Forms.Label labelCurrentAsterisk;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Label labelVersion;
        private Gardenor.Otd.ProcessedImageCodeHelper.ProcessedImageCodeDemonstrationControl processedImageCodeDemonstrationControl;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Label labelSettingAsterisk;
        private System.Windows.Forms.Label labelTextB;
        private System.Windows.Forms.CheckBox checkBoxLightOn;
    }
}
