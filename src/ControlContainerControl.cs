/*
 * Shows one BoardControl page at a time, with a column of radio buttons on the left for choosing
 * which page is visible. AddControls docks each page, hidden, into the right-hand panel and pairs
 * it with a radio button labelled by its DeviceID. Clicking a button hides every page and then
 * shows its own. ClearControls disposes both the pages and their buttons, so the set is rebuilt by
 * calling ClearControls and then AddControls. SetEnable passes the flag to every page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	public class ControlContainerControl : UserControl
	{
		public ControlContainerControl ()
		{
			InitializeComponent ();
		}

		public void ClearControls ()
		{
			// Children are disposed before the collections are cleared, because Clear only
			// detaches controls and does not release their handles. Dispose removes a child
			// from its collection, so a copy is walked.
			foreach (Control c in new System.Collections.ArrayList (ContainerPanel.Controls))
				c.Dispose ();

			ContainerPanel.Controls.Clear ();

			foreach (Control c in new System.Collections.ArrayList (SelectorFlowLayoutPanel.Controls))
				c.Dispose ();

			SelectorFlowLayoutPanel.Controls.Clear ();
		}

		/// <summary>
		/// A null list is ignored and null entries are skipped, so pages and buttons stay paired
		/// one to one. Every page starts hidden, so nothing is shown until a button is clicked.
		/// </summary>
		public void AddControls (List<BoardControl> controls)
		{
			if (controls == null)
				return;

			foreach (BoardControl c in controls)
			{
				Control ctrl = c;
				if (ctrl != null)
				{
					ctrl.Location = new Point (0, 0);
					ctrl.Visible = false;
					ctrl.Dock = DockStyle.Fill;

					ContainerPanel.Controls.Add (ctrl);

					RadioButton radio = new RadioButton ();
					radio.Text = c.DeviceID.ToString ();
					// Each button spans the selector column minus its own horizontal margin, so
					// the flow panel puts one per row; at the designer width of 79 with the
					// default margin of 3 on each side, a button is 73 wide.
					radio.Width = SelectorFlowLayoutPanel.ClientRectangle.Width - radio.Margin.Size.Width;
					// ctrl is declared inside the loop, so each handler keeps its own page rather
					// than the last one added.
					radio.Click += delegate (object sender, EventArgs e)
						{
							foreach (Control panel in ContainerPanel.Controls)
								panel.Visible = false;
							ctrl.Visible = true;
						};

					SelectorFlowLayoutPanel.Controls.Add (radio);
				}
			}
		}

		public void SetEnable (bool enable)
		{
			// The loop casts each child of the page panel to BoardControl, so it relies on only
			// AddControls putting children there; any other control would throw
			// InvalidCastException.
			foreach (BoardControl c in this.ContainerPanel.Controls)
				c.SetEnable (enable);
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
			this.ContainerPanel = new System.Windows.Forms.Panel ();
			this.SelectorFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel ();
			this.SuspendLayout ();
			// 
			// ContainerPanel
			// 
			this.ContainerPanel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			// The page panel starts right of the selector column and is anchored on all four
			// sides, so it grows with the control while the selector only stretches in height.
			this.ContainerPanel.Location = new System.Drawing.Point (88, 0);
			this.ContainerPanel.Name = "ContainerPanel";
			this.ContainerPanel.Size = new System.Drawing.Size (720, 533);
			this.ContainerPanel.TabIndex = 0;
			// 
			// SelectorFlowLayoutPanel
			// 
			this.SelectorFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.SelectorFlowLayoutPanel.Location = new System.Drawing.Point (3, 0);
			this.SelectorFlowLayoutPanel.Name = "SelectorFlowLayoutPanel";
			this.SelectorFlowLayoutPanel.Size = new System.Drawing.Size (79, 533);
			this.SelectorFlowLayoutPanel.TabIndex = 0;
			// 
			// ControlContainerControl
			// 
			this.Controls.Add (this.SelectorFlowLayoutPanel);
			this.Controls.Add (this.ContainerPanel);
			this.Font = new System.Drawing.Font ("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (134)));
			this.Name = "ControlContainerControl";
			this.Size = new System.Drawing.Size (811, 536);
			this.ResumeLayout (false);
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel ContainerPanel;
		private System.Windows.Forms.FlowLayoutPanel SelectorFlowLayoutPanel;
	}
}
