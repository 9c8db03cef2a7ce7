/*
 * Holds at most one ProductControl, docked to fill the container. SetControl ignores null and
 * throws if a control is already held, so ResetControl must run first when replacing it.
 * ResetControl disposes the held control and clears the field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	public class ProductControlContainerControl : UserControl
	{
		public ProductControlContainerControl ()
		{
			InitializeComponent ();
		}

		private ProductControl control;

		public void ResetControl ()
		{
			if (control != null)
				control.Dispose ();
			this.Controls.Remove (control);
			control = null;
		}

		public void SetControl (ProductControl control)
		{
			if (control == null)
				return;
			if (this.control != null)
				throw new Exception ();

			this.control = control;
			// Dock Fill sizes the page to the container whenever layout runs.
			this.control.Dock = DockStyle.Fill;
			this.control.Location = System.Drawing.Point.Empty;
			this.Controls.Add (this.control);
		}

		/// <summary>
		/// With no control held, the flag is dropped.
		/// </summary>
		public void SetEnable (bool enable)
		{
			if (control != null)
				control.SetEnable (enable);
		}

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
			components = new System.ComponentModel.Container ();
		}

		#endregion

		private System.ComponentModel.IContainer components;
	}
}
