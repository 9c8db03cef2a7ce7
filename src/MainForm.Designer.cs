namespace Gardenor.Client.InspectionAdjustmentTool
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Gardenor.Common.Controls;

    public partial class MainForm : BaseForm
    {
        private IContainer components = null;
        private ComboListControl comboListControlDevice;
        private ControlContainerControl controlContainerControlMain;
        private AutoSaveControl autoSaveControlMain;
        private ProductControlContainerControl productControlContainerControlMain;
        private Button buttonSnapshot;
        private SaveFileDialog saveFileDialogSnapshot;
        private StringProvider stringProviderMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.comboListControlDevice = new Gardenor.Common.Controls.ComboListControl();
            this.autoSaveControlMain = new Gardenor.Common.Controls.AutoSaveControl();
            this.buttonSnapshot = new System.Windows.Forms.Button();
            this.saveFileDialogSnapshot = new System.Windows.Forms.SaveFileDialog();
            this.productControlContainerControlMain = new ProductControlContainerControl();
            this.controlContainerControlMain = new ControlContainerControl();
            this.stringProviderMain = new Gardenor.Client.InspectionAdjustmentTool.StringProvider(this.components);
            base.SuspendLayout();
            // 
            // comboListControlDevice
            // 
            resources.ApplyResources(this.comboListControlDevice, "comboListControlDevice");
            this.comboListControlDevice.Name = "comboListControlDevice";
            this.comboListControlDevice.RequestButtonClick += new System.EventHandler(this.DeviceComboListControl_RequestButtonClick);
            this.comboListControlDevice.SelectedItemChanged += new System.EventHandler(this.DeviceComboListControl_SelectedItemChanged);
            // 
            // autoSaveControlMain
            // 
            resources.ApplyResources(this.autoSaveControlMain, "autoSaveControlMain");
            this.autoSaveControlMain.Checked = true;
            this.autoSaveControlMain.Name = "autoSaveControlMain";
            // 
            // buttonSnapshot
            // 
            resources.ApplyResources(this.buttonSnapshot, "buttonSnapshot");
            this.buttonSnapshot.Name = "buttonSnapshot";
            this.buttonSnapshot.UseVisualStyleBackColor = true;
            this.buttonSnapshot.Click += new System.EventHandler(this.SnapshotButton_Click);
            // 
            // saveFileDialogSnapshot
            // 
            this.saveFileDialogSnapshot.DefaultExt = "bmp";
            resources.ApplyResources(this.saveFileDialogSnapshot, "saveFileDialogSnapshot");
            // 
            // productControlContainerControlMain
            // 
            resources.ApplyResources(this.productControlContainerControlMain, "productControlContainerControlMain");
            this.productControlContainerControlMain.Name = "productControlContainerControlMain";
            // 
            // controlContainerControlMain
            // 
            resources.ApplyResources(this.controlContainerControlMain, "controlContainerControlMain");
            this.controlContainerControlMain.Name = "controlContainerControlMain";
            // 
            // stringProviderMain
            // 
            resources.ApplyResources(this.stringProviderMain, "stringProviderMain");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonSnapshot);
            this.Controls.Add(this.productControlContainerControlMain);
            this.Controls.Add(this.autoSaveControlMain);
            this.Controls.Add(this.controlContainerControlMain);
            this.Controls.Add(this.comboListControlDevice);
            this.Name = "MainForm";
            this.Controls.SetChildIndex(this.comboListControlDevice, 0);
            this.Controls.SetChildIndex(this.controlContainerControlMain, 0);
            this.Controls.SetChildIndex(this.autoSaveControlMain, 0);
            this.Controls.SetChildIndex(this.productControlContainerControlMain, 0);
            this.Controls.SetChildIndex(this.buttonSnapshot, 0);
            base.ResumeLayout(false);
            base.PerformLayout();

        }
    }
}
