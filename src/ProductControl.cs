/*
 * A device page for the product as a whole, with one button that resets the device. The click
 * hands RestartDevice to the base class Process, and RestartDevice opens a DeviceManager for the
 * set device, calls Reset and disposes the manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Briteria = Gardenor.Otd;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	public class ProductControl : EventControl
	{
		public ProductControl ()
			: this (null, null, null)
		{
		}

		public ProductControl (Briteria.DeviceDescription device, StringProvider stringProvider, object _lock)
			: base (device, stringProvider, _lock)
		{
			InitializeComponent ();
		}

		#region メソッド

		/// <summary>
		/// Disables the restart button before handing the flag to the base class.
		/// </summary>
		public override void SetEnable (bool enable)
		{
			buttonRestartDevice.Enabled = enable;
			base.SetEnable (enable);
		}

		private void RestartDeviceButton_Click (object sender, EventArgs e)
		{
			Process (new MethodInvoker (RestartDevice));
		}

		private void RestartDevice ()
		{
			// Unlike PenControl, a missing device is skipped without an exception, so the button
			// then does nothing.
			if (this.Device == null)
				return;

			using (Briteria.DeviceManager manager = Briteria.DeviceManager.Create (this.Device))
			{
				manager.Reset ();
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
			// The button's text, size and place, and the page's own layout, are read from the
			// resources stored for ProductControl, not set in code.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ProductControl));
			this.buttonRestartDevice = new System.Windows.Forms.Button ();
			this.SuspendLayout ();
			// 
			// buttonRestartDevice
			// 
			resources.ApplyResources (this.buttonRestartDevice, "buttonRestartDevice");
			this.buttonRestartDevice.Name = "buttonRestartDevice";
			this.buttonRestartDevice.UseVisualStyleBackColor = true;
			this.buttonRestartDevice.Click += new System.EventHandler (this.RestartDeviceButton_Click);
			// 
			// ProductControl
			// 
			resources.ApplyResources (this, "$this");
			this.Controls.Add (this.buttonRestartDevice);
			this.Name = "ProductControl";
			this.ResumeLayout (false);
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonRestartDevice;
	}
}
