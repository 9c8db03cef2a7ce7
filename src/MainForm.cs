/*
 * Lists the connected devices, builds the controls for the chosen one and routes their events back
 * to this window. Choosing a device clears both containers, then adds one product control and one
 * board control per device ID, all sharing a single lock object. Each control reports messages,
 * errors, snapshot requests, progress and enable changes through the handlers wired in
 * RegisterCallback. An enable change becomes a Free or Busy status, which OnStatusChanged maps to
 * enabling or disabling the window's inputs. Snapshots draw the whole window to a BMP file, either
 * in the auto-save folder or at a path picked in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Gardenor.Common.Controls;
using Gardenor.Otd;

namespace Gardenor.Client.InspectionAdjustmentTool
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// The one object handed to the product control and to every board control, so all controls
        /// built for a device share the same lock instance.
        /// </summary>
        private object _lock;

        public MainForm()
        {
            this.InitializeComponent();

            this._lock = new object();
            // Placed after InitializeComponent because stringProviderMain is created there.
            base.ShowMessage(this.stringProviderMain.Ready);
        }

        /// <summary>
        /// Free enables the inputs and Busy disables them. Any other status leaves them as they
        /// are. The base handler runs after either case.
        /// </summary>
        protected override void OnStatusChanged(BaseForm.StatusChangedEventArgs e)
        {
            switch (e.Status)
            {
                case BaseForm.Status.Free:
                    this.comboListControlDevice.Enabled = true;
                    this.productControlContainerControlMain.SetEnable(true);
                    this.controlContainerControlMain.SetEnable(true);
                    this.autoSaveControlMain.Enabled = true;
                    break;
                case BaseForm.Status.Busy:
                    this.comboListControlDevice.Enabled = false;
                    this.productControlContainerControlMain.SetEnable(false);
                    this.controlContainerControlMain.SetEnable(false);
                    this.autoSaveControlMain.Enabled = false;
                    break;
            }
            base.OnStatusChanged(e);
        }

        private void DeviceComboListControl_RequestButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Both containers are emptied before the list is refilled, so no controls from a
                // previously selected device stay on screen.
                this.productControlContainerControlMain.ResetControl();
                this.controlContainerControlMain.ClearControls();

                List<KeyValuePair<string, DeviceDescription>> items = new List<KeyValuePair<string, DeviceDescription>>();

                foreach (DeviceDescription desc in DeviceManager.EnumDevices())
                {
                    // A device with a null SN gets an empty-string key instead.
                    items.Add(new KeyValuePair<string, DeviceDescription>(desc.SN ?? String.Empty, desc));
                }

                this.comboListControlDevice.SetContent(items);

                base.ShowMessage(this.stringProviderMain.DeviceRefreshed);
            }
            catch (Exception ex)
            {
                // A failure during enumeration is shown as a status message, not rethrown.
                base.ShowMessage(ex.Message);
            }
        }

        private void DeviceComboListControl_SelectedItemChanged(object sender, EventArgs e)
        {
            // Clearing happens before the null check, so a selection that holds no
            // DeviceDescription leaves both containers empty.
            this.productControlContainerControlMain.ResetControl();
            this.controlContainerControlMain.ClearControls();

            DeviceDescription desc = this.comboListControlDevice.SelectedValue as DeviceDescription;
            if (desc == null)
            {
                return;
            }

            // This client is used only to read the device ID collection. It is disposed when the
            // block ends, and the controls receive the description, not this client.
            using (DeviceManager client = DeviceManager.Create(desc))
            {
                ProductControl productControl = new ProductControl(desc, this.stringProviderMain, _lock);
                RegisterCallback(productControl);
                this.productControlContainerControlMain.SetControl(productControl);

                List<BoardControl> boardControls = new List<BoardControl>();

                foreach (DeviceID id in client.DeviceIDCollection)
                {
                    BoardControl boardControl = BoardControl.Create(desc, id, this.stringProviderMain, _lock);
                    RegisterCallback(boardControl);
                    boardControls.Add(boardControl);
                }

                this.controlContainerControlMain.AddControls(boardControls);
            }
        }

        /// <summary>
        /// A null control is ignored. Calling this twice on the same control would add each handler
        /// twice.
        /// </summary>
        private void RegisterCallback(EventControl control)
        {
            if (control == null)
            {
                return;
            }

            control.Message += ShowMessage;
            control.Error += ShowControlError;
            control.Shot += SnapShot;
            control.Progress += SetProgress;
            control.Enable += SetControlEnable;
        }

        private void SnapShot()
        {
            // Snapshot requests can come from any thread. The call is re-run on the UI thread
            // before the window is drawn.
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(this.SnapShot));
                return;
            }

            string path = this.autoSaveControlMain.Path;
            // A null path from the auto-save control means no snapshot is taken.
            if (path == null)
            {
                return;
            }

            using (Bitmap bitmap = new Bitmap(base.Width, base.Height))
            {
                base.DrawToBitmap(bitmap, new System.Drawing.Rectangle(Point.Empty, base.Size));
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // The file name is the window title plus a yyyyMMdd_HHmmss timestamp, so two
                // snapshots within one second get the same name.
                string fullPath = Path.Combine(path, String.Format("{0}_{1}.bmp", this.Text, DateTime.Now.ToString("yyyyMMdd_HHmmss")));
                bitmap.Save(fullPath, System.Drawing.Imaging.ImageFormat.Bmp);
                base.ShowMessage(String.Format(this.stringProviderMain.SaveTo_X_, fullPath));
            }
        }

        private void SnapshotButton_Click(object sender, EventArgs e)
        {
            using (Bitmap bitmap = new Bitmap(base.Width, base.Height))
            {
                // The window is drawn before the dialog opens, so the dialog itself is not in the
                // image.
                base.DrawToBitmap(bitmap, new System.Drawing.Rectangle(Point.Empty, base.Size));

                saveFileDialogSnapshot.FileName = String.Format("{0}_{1}.bmp", this.Text, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                if (this.saveFileDialogSnapshot.ShowDialog(this) != DialogResult.OK)
                {
                    // If the dialog is cancelled, nothing is saved and the bitmap is still
                    // disposed by the using block.
                    return;
                }

                string fullPath = saveFileDialogSnapshot.FileName;
                bitmap.Save(fullPath, System.Drawing.Imaging.ImageFormat.Bmp);
                base.ShowMessage(String.Format(this.stringProviderMain.SaveTo_X_, fullPath));
            }
        }

        private void ShowControlError(string message)
        {
            base.ShowError(message, true);
        }

        /// <summary>
        /// true maps to Free and false maps to Busy.
        /// </summary>
        private void SetControlEnable(bool enable)
        {
            if (enable)
            {
                base.SetStatus(BaseForm.Status.Free);
            }
            else
            {
                base.SetStatus(BaseForm.Status.Busy);
            }
        }
    }
}
