// A replacement for the maker's control library (Gardenor.Common.Controls), with only the
// members that the program calls: whether and where snapshots are saved on their own.
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
    public class AutoSaveControl : UserControl
    {
        private readonly CheckBox checkBoxAutoSave;
        private readonly TextBox textBoxPath;

        public AutoSaveControl()
        {
            this.textBoxPath = new TextBox { Name = "textBoxPath", Dock = DockStyle.Fill, Text = "Snapshot" };
            this.checkBoxAutoSave = new CheckBox { Name = "checkBoxAutoSave", Dock = DockStyle.Left, AutoSize = true, Text = "Auto save" };
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.checkBoxAutoSave);
        }

        public bool Checked
        {
            get { return this.checkBoxAutoSave.Checked; }
            set { this.checkBoxAutoSave.Checked = value; }
        }

        /// <summary>The folder to save in; null when auto-save is off or no folder is given.</summary>
        public string Path
        {
            get { return this.Checked && this.textBoxPath.Text.Length > 0 ? this.textBoxPath.Text : null; }
        }
    }
}
