// A replacement for the maker's control library (Gardenor.Common.Controls), with only the
// members that the program calls: the base of the main window, with its status bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
    public class BaseForm : Form
    {
        public delegate void ProgressHandler(int current, int max);

        public enum Status
        {
            Free,
            Busy,
        }

        public class StatusChangedEventArgs : EventArgs
        {
            public StatusChangedEventArgs(Status status)
            {
                this.Status = status;
            }

            public Status Status { get; private set; }
        }

        private readonly StatusStrip statusStripMain;
        private readonly ToolStripStatusLabel toolStripStatusLabelMessage;
        private readonly ToolStripProgressBar toolStripProgressBarMain;
        private Status status = Status.Free;

        public BaseForm()
        {
            this.toolStripStatusLabelMessage = new ToolStripStatusLabel { Name = "toolStripStatusLabelMessage", Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            this.toolStripProgressBarMain = new ToolStripProgressBar { Name = "toolStripProgressBarMain" };
            this.statusStripMain = new StatusStrip { Name = "statusStripMain", Dock = DockStyle.Bottom };
            this.statusStripMain.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabelMessage, this.toolStripProgressBarMain });
            this.Controls.Add(this.statusStripMain);
        }

        /// <summary>The calls below may come from a worker thread: once the window has a handle, they are posted to its thread.</summary>
        private bool PostToUIThread(MethodInvoker call)
        {
            if (!this.IsHandleCreated || !this.InvokeRequired)
                return false;
            this.BeginInvoke(call);
            return true;
        }

        protected void ShowMessage(string message)
        {
            if (this.PostToUIThread(() => this.ShowMessage(message)))
                return;
            this.toolStripStatusLabelMessage.ForeColor = SystemColors.ControlText;
            this.toolStripStatusLabelMessage.Text = message;
        }

        protected void ShowError(string message, bool showDialog)
        {
            if (this.PostToUIThread(() => this.ShowError(message, showDialog)))
                return;
            this.toolStripStatusLabelMessage.ForeColor = Color.Red;
            this.toolStripStatusLabelMessage.Text = message;
            if (showDialog)
                MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected void SetProgress(int current, int max)
        {
            if (this.PostToUIThread(() => this.SetProgress(current, max)))
                return;
            this.toolStripProgressBarMain.Maximum = Math.Max(1, max);
            this.toolStripProgressBarMain.Value = Math.Max(0, Math.Min(current, this.toolStripProgressBarMain.Maximum));
        }

        /// <summary>Calls OnStatusChanged only when the status really changes.</summary>
        protected void SetStatus(Status status)
        {
            if (this.PostToUIThread(() => this.SetStatus(status)))
                return;
            if (this.status == status)
                return;
            this.status = status;
            this.OnStatusChanged(new StatusChangedEventArgs(status));
        }

        protected virtual void OnStatusChanged(StatusChangedEventArgs e)
        {
        }
    }
}
