/*
 * A device page for the pen. Load opens a DeviceManager for the set device, reads its version and
 * each numbered characteristic, and shows them in read-only boxes. Set status asks for a colour
 * and sends it to the device in a PenStatus. Both device calls go through the base class Process,
 * and the colour passes from the dialog handler to SetStatus through the colorArgb field.
 * SetVersion and SetCharacteristics post themselves to the UI thread when called from another
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Briteria = Gardenor.Otd;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	public class PenControl : BoardControl
	{
		/// <summary>
		/// With no device given, Load and Set status throw DeviceNullException when they run.
		/// </summary>
		public PenControl ()
			: this (null, Briteria.DeviceID.Pen, null, null)
		{
		}

		public PenControl (Briteria.DeviceDescription device, Briteria.DeviceID deviceId, StringProvider stringProvider, object _lock)
			: base (device, deviceId, stringProvider, _lock)
		{
			InitializeComponent ();

			// The caption is the DeviceID name, such as Pen for the parameterless constructor.
			this.Text = deviceId.ToString ();
		}

		#region プロパティ

		/// <summary>
		/// labelText and labelTextB share one spot and font but are added on either side of
		/// panelColor, so one lies above and one below the colour strip in z-order; the setter
		/// keeps both showing the same text and the getter reads labelText.
		/// </summary>
		public override string Text
		{
			get
			{
				return labelText.Text;
			}
			set
			{
				this.labelText.Text = value;
				this.labelTextB.Text = value;
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// Locks this page's own buttons and boxes before handing the flag to the base class.
		/// </summary>
		public override void SetEnable (bool enable)
		{
			this.buttonLoad.Enabled = enable;
			this.buttonSetStatus.Enabled = enable;
			this.textBoxVersion.Enabled = enable;
			this.textBoxCharacteristics.Enabled = enable;
			base.SetEnable (enable);
		}

		private void SetVersion (string version)
		{
			// Off the UI thread the call reposts itself with BeginInvoke and returns at once, so
			// the box is filled later and the caller does not wait.
			if (InvokeRequired)
			{
				BeginInvoke (new Action<string> (SetVersion), version);
				return;
			}
			textBoxVersion.Text = version;
		}

		private void SetCharacteristics (IEnumerable<KeyValuePair<string, string>> characteristics)
		{
			if (InvokeRequired)
			{
				// The sequence is enumerated only when the posted call runs, so it must not change
				// in between; LoadSetting passes a list it builds fresh and no longer touches.
				BeginInvoke (new Action<IEnumerable<KeyValuePair<string, string>>> (SetCharacteristics), characteristics);
				return;
			}
			StringBuilder text = new StringBuilder ();
			foreach (var characteristic in characteristics)
			{
				// Key right-aligned in 15 characters, then a colon, a tab and the value, one pair
				// per line; key Model with value 2 gives ten spaces, Model:, a tab and 2.
				text.AppendLine (string.Format ("{0,15}:\t{1}", characteristic.Key, characteristic.Value));
			}
			textBoxCharacteristics.Text = text.ToString ();
		}

		private void LoadButton_Click (object sender, EventArgs e)
		{
			Process (new MethodInvoker (LoadSetting));
		}

		/// <summary>
		/// Opens a DeviceManager only for this read and disposes it before SnapShot is called. A
		/// count of zero leaves an empty list, so the characteristics box is cleared.
		/// </summary>
		private void LoadSetting ()
		{
			if (this.Device == null)
				throw new DeviceNullException ();

			using (Briteria.DeviceManager manager = Briteria.DeviceManager.Create (this.Device))
			{
				SetVersion (manager.GetDeviceVersion (this.DeviceID));
				// The count is a byte, so at most 255 characteristics are read, by index 0 up to
				// count minus 1.
				byte count = manager.GetCharacteristicCount (this.DeviceID);
				List<KeyValuePair<string, string>> characteristics = new List<KeyValuePair<string, string>> ();
				for (byte index = 0; index < count; index++)
					characteristics.Add (manager.GetCharacteristic (this.DeviceID, index));
				SetCharacteristics (characteristics);
				// Reached only if every read above succeeded, since an exception leaves the using
				// block first.
				ShowMessage (this.StringProvider.Done);
			}

			SnapShot ();
		}

		private void buttonSetStatus_Click (object sender, EventArgs e)
		{
			colorDialogMain.AnyColor = true;
			// Cancelling the dialog leaves colorArgb and the device unchanged.
			if (colorDialogMain.ShowDialog (this) != DialogResult.OK)
				return;

			// ToArgb gives a signed int and the unchecked cast keeps its bits; opaque red, -65536,
			// becomes 0xFFFF0000, that is 4294901760.
			colorArgb = (uint) this.colorDialogMain.Color.ToArgb ();

			Process (new MethodInvoker (SetStatus));
		}

		/// <summary>
		/// Carries the chosen colour from buttonSetStatus_Click to SetStatus; it holds 0 until a
		/// colour is first picked.
		/// </summary>
		uint colorArgb;
		private void SetStatus ()
		{
			if (this.Device == null)
				throw new DeviceNullException ();

			// Only the colour is set; every other field of the status keeps what PenStatus.Default
			// gives.
			Briteria.PenStatus status = Briteria.PenStatus.Default;

			status.ColorArgb = colorArgb;

			// A new manager is opened and disposed for this single call.
			using (Briteria.DeviceManager manager = Briteria.DeviceManager.Create (this.Device))
			{
				manager.SetPenStatus (this.DeviceID, status);
			}
		}
		#endregion

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region コンポーネント デザイナによって生成されたコード

		private void InitializeComponent ()
		{
			this.panelColor = new System.Windows.Forms.Panel ();
			this.labelText = new System.Windows.Forms.Label ();
			this.labelTextB = new System.Windows.Forms.Label ();
			this.textBoxVersion = new System.Windows.Forms.TextBox ();
			this.labelVersion = new System.Windows.Forms.Label ();
			this.buttonLoad = new System.Windows.Forms.Button ();
			this.labelCharacteristics = new System.Windows.Forms.Label ();
			this.textBoxCharacteristics = new System.Windows.Forms.TextBox ();
			this.colorDialogMain = new System.Windows.Forms.ColorDialog ();
			this.buttonSetStatus = new System.Windows.Forms.Button ();
			this.SuspendLayout ();
			// 
			// panelColor
			// 
			this.panelColor.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelColor.BackColor = System.Drawing.Color.Sienna;
			this.panelColor.ForeColor = System.Drawing.Color.DarkCyan;
			// A 5-pixel strip across the top at y 9, anchored left and right so it widens with the
			// page; its colours are set only here.
			this.panelColor.Location = new System.Drawing.Point (0, 9);
			this.panelColor.Name = "panelColor";
			this.panelColor.Size = new System.Drawing.Size (655, 5);
			this.panelColor.TabIndex = 2;
			// 
			// labelText
			// 
			this.labelText.AutoSize = true;
			this.labelText.Font = new System.Drawing.Font ("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.labelText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelText.Location = new System.Drawing.Point (3, 1);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size (0, 19);
			this.labelText.TabIndex = 3;
			// 
			// labelTextB
			// 
			this.labelTextB.AutoSize = true;
			this.labelTextB.Font = new System.Drawing.Font ("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.labelTextB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelTextB.Location = new System.Drawing.Point (3, 1);
			this.labelTextB.Name = "labelTextB";
			this.labelTextB.Size = new System.Drawing.Size (0, 19);
			this.labelTextB.TabIndex = 4;
			// 
			// textBoxVersion
			// 
			this.textBoxVersion.Location = new System.Drawing.Point (109, 56);
			this.textBoxVersion.Name = "textBoxVersion";
			this.textBoxVersion.ReadOnly = true;
			this.textBoxVersion.Size = new System.Drawing.Size (120, 21);
			this.textBoxVersion.TabIndex = 6;
			// 
			// labelVersion
			// 
			this.labelVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelVersion.Location = new System.Drawing.Point (3, 59);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size (100, 12);
			this.labelVersion.TabIndex = 5;
			this.labelVersion.Text = "Version";
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// buttonLoad
			// 
			this.buttonLoad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonLoad.Location = new System.Drawing.Point (0, 23);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size (75, 23);
			this.buttonLoad.TabIndex = 4;
			this.buttonLoad.Text = "Load";
			this.buttonLoad.UseVisualStyleBackColor = true;
			this.buttonLoad.Click += new System.EventHandler (this.LoadButton_Click);
			// 
			// labelCharacteristics
			// 
			this.labelCharacteristics.Location = new System.Drawing.Point (3, 126);
			this.labelCharacteristics.Name = "labelCharacteristics";
			this.labelCharacteristics.Size = new System.Drawing.Size (100, 12);
			this.labelCharacteristics.TabIndex = 7;
			this.labelCharacteristics.Text = "Characteristics";
			this.labelCharacteristics.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxCharacteristics
			// 
			this.textBoxCharacteristics.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			// Anchored on all sides, so this box takes any extra space when the page grows while
			// the version box keeps its size.
			this.textBoxCharacteristics.Location = new System.Drawing.Point (109, 123);
			this.textBoxCharacteristics.Multiline = true;
			this.textBoxCharacteristics.Name = "textBoxCharacteristics";
			this.textBoxCharacteristics.ReadOnly = true;
			this.textBoxCharacteristics.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxCharacteristics.Size = new System.Drawing.Size (543, 263);
			this.textBoxCharacteristics.TabIndex = 8;
			// 
			// buttonSetStatus
			// 
			this.buttonSetStatus.Location = new System.Drawing.Point (263, 54);
			this.buttonSetStatus.Name = "buttonSetStatus";
			this.buttonSetStatus.Size = new System.Drawing.Size (75, 23);
			this.buttonSetStatus.TabIndex = 9;
			this.buttonSetStatus.Text = "Set status";
			this.buttonSetStatus.UseVisualStyleBackColor = true;
			this.buttonSetStatus.Click += new System.EventHandler (this.buttonSetStatus_Click);
			// 
			// PenControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.buttonSetStatus);
			this.Controls.Add (this.textBoxCharacteristics);
			this.Controls.Add (this.labelCharacteristics);
			this.Controls.Add (this.labelText);
			this.Controls.Add (this.textBoxVersion);
			this.Controls.Add (this.labelVersion);
			this.Controls.Add (this.buttonLoad);
			this.Controls.Add (this.panelColor);
			this.Controls.Add (this.labelTextB);
			this.Name = "PenControl";
			this.Size = new System.Drawing.Size (655, 389);
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelColor;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Label labelTextB;
		private System.Windows.Forms.TextBox textBoxVersion;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Button buttonLoad;
		private System.Windows.Forms.Label labelCharacteristics;
		private System.Windows.Forms.TextBox textBoxCharacteristics;
		private System.Windows.Forms.ColorDialog colorDialogMain;
		private System.Windows.Forms.Button buttonSetStatus;
	}
}
