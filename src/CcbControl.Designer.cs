namespace Gardenor.Client.InspectionAdjustmentTool
{
    partial class CcbControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CcbControl));
            this.labelTextB = new System.Windows.Forms.Label();
            this.panelColor = new System.Windows.Forms.Panel();
            this.labelText = new System.Windows.Forms.Label();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.easyEditNumericUpDownIdleLightDutyValue = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.labelIdleLightDuty = new System.Windows.Forms.Label();
            this.buttonSetColor = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripTextBox3 = new System.Windows.Forms.ToolStripTextBox();
            this.groupBoxIdleLight = new System.Windows.Forms.GroupBox();
            this.labelIdlePeriod = new System.Windows.Forms.Label();
            this.labelIdleLightFrequence = new System.Windows.Forms.Label();
            this.easyEditNumericUpDownIdleLightPeriodValue = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.easyEditNumericUpDownIdleLightFrequenceValue = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownIdleLightDutyValue)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBoxIdleLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownIdleLightPeriodValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownIdleLightFrequenceValue)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTextB
            // 
            resources.ApplyResources(this.labelTextB, "labelTextB");
            this.labelTextB.Name = "labelTextB";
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
            // buttonLoad
            // 
            resources.ApplyResources(this.buttonLoad, "buttonLoad");
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.SaveButton_Click);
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
            // easyEditNumericUpDownIdleLightDutyValue
            // 
            resources.ApplyResources(this.easyEditNumericUpDownIdleLightDutyValue, "easyEditNumericUpDownIdleLightDutyValue");
            this.easyEditNumericUpDownIdleLightDutyValue.Name = "easyEditNumericUpDownIdleLightDutyValue";
            // 
            // labelIdleLightDuty
            // 
            resources.ApplyResources(this.labelIdleLightDuty, "labelIdleLightDuty");
            this.labelIdleLightDuty.Name = "labelIdleLightDuty";
            // 
            // buttonSetColor
            // 
            resources.ApplyResources(this.buttonSetColor, "buttonSetColor");
            this.buttonSetColor.Name = "buttonSetColor";
            this.buttonSetColor.UseVisualStyleBackColor = true;
            this.buttonSetColor.Click += new System.EventHandler(this.buttonSetColor_Click);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            // 
            // toolStripTextBox3
            // 
            resources.ApplyResources(this.toolStripTextBox3, "toolStripTextBox3");
            this.toolStripTextBox3.Name = "toolStripTextBox3";
            // 
            // groupBoxIdleLight
            // 
            resources.ApplyResources(this.groupBoxIdleLight, "groupBoxIdleLight");
            this.groupBoxIdleLight.Controls.Add(this.labelIdlePeriod);
            this.groupBoxIdleLight.Controls.Add(this.labelIdleLightFrequence);
            this.groupBoxIdleLight.Controls.Add(this.labelIdleLightDuty);
            this.groupBoxIdleLight.Controls.Add(this.easyEditNumericUpDownIdleLightPeriodValue);
            this.groupBoxIdleLight.Controls.Add(this.easyEditNumericUpDownIdleLightFrequenceValue);
            this.groupBoxIdleLight.Controls.Add(this.easyEditNumericUpDownIdleLightDutyValue);
            this.groupBoxIdleLight.Name = "groupBoxIdleLight";
            this.groupBoxIdleLight.TabStop = false;
            // 
            // labelIdlePeriod
            // 
            resources.ApplyResources(this.labelIdlePeriod, "labelIdlePeriod");
            this.labelIdlePeriod.Name = "labelIdlePeriod";
            // 
            // labelIdleLightFrequence
            // 
            resources.ApplyResources(this.labelIdleLightFrequence, "labelIdleLightFrequence");
            this.labelIdleLightFrequence.Name = "labelIdleLightFrequence";
            // 
            // easyEditNumericUpDownIdleLightPeriodValue
            // 
            resources.ApplyResources(this.easyEditNumericUpDownIdleLightPeriodValue, "easyEditNumericUpDownIdleLightPeriodValue");
            this.easyEditNumericUpDownIdleLightPeriodValue.Name = "easyEditNumericUpDownIdleLightPeriodValue";
            // 
            // easyEditNumericUpDownIdleLightFrequenceValue
            // 
            resources.ApplyResources(this.easyEditNumericUpDownIdleLightFrequenceValue, "easyEditNumericUpDownIdleLightFrequenceValue");
            this.easyEditNumericUpDownIdleLightFrequenceValue.Name = "easyEditNumericUpDownIdleLightFrequenceValue";
            // 
            // CcbControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxIdleLight);
            this.Controls.Add(this.buttonSetColor);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.panelColor);
            this.Controls.Add(this.labelTextB);
            this.Name = "CcbControl";
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownIdleLightDutyValue)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.groupBoxIdleLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownIdleLightPeriodValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.easyEditNumericUpDownIdleLightFrequenceValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTextB;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Label labelVersion;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownIdleLightDutyValue;
        private System.Windows.Forms.Label labelIdleLightDuty;
        private System.Windows.Forms.Button buttonSetColor;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox3;
        private System.Windows.Forms.GroupBox groupBoxIdleLight;
        private System.Windows.Forms.Label labelIdlePeriod;
        private System.Windows.Forms.Label labelIdleLightFrequence;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownIdleLightPeriodValue;
        private Gardenor.Common.Controls.EasyEditNumericUpDown easyEditNumericUpDownIdleLightFrequenceValue;
    }
}
