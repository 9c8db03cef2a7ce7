/*
 * Draws focus marks on a transparent, double-buffered overlay: two vertical edge lines and, per
 * pixel column, a top and a bottom point. SetFocus redraws an off-screen bitmap the size of the
 * control, OnPaint copies it to the screen, and OnSizeChanged replaces it. One lock guards the
 * bitmap across all three because SetFocus can run off the UI thread.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	public class FocusMaskControl : UserControl
	{
		private Bitmap image;
		private object thisLock;

		public FocusMaskControl ()
		{
			this.thisLock = new object ();

			InitializeComponent ();

			this.EdgeColor = Color.Yellow;
			this.ActivePositionColor = Color.Red;

			// Builds the first bitmap here, so SetFocus and OnPaint never see a null image.
			this.OnSizeChanged (EventArgs.Empty);
		}

		public Color EdgeColor { get; set; }
		public Color ActivePositionColor { get; set; }

		public void SetFocus (int left, int right, byte [] top, byte [] bottom)
		{
			lock (this.thisLock)
			{
				Size size = this.Size;

				using (Graphics graphics = Graphics.FromImage (image))
				{
					graphics.Clear (Color.Transparent);
				}
				// The left edge goes one column left of its value, so left 10 marks column 9 and
				// left 0 draws nothing; the right edge goes on its own column.
				if (left - 1 >= 0 && left < size.Width)
				{
					for (int y = 0; y < size.Height; y++)
					{
						image.SetPixel (left - 1, y, EdgeColor);
					}
				}
				if (right >= 0 && right < size.Width)
				{
					for (int y = 0; y < size.Height; y++)
					{
						image.SetPixel (right, y, EdgeColor);
					}
				}

				// The profiles need exactly one byte per pixel column; otherwise only the edges
				// are kept.
				if (top == null ||
					top.Length != size.Width ||
					bottom == null ||
					bottom.Length != size.Width)
				{
					return;
				}
				for (int x = 0; x < size.Width; x++)
				{
					// A column is marked only where top is less than bottom; the top point goes
					// one row above top and the bottom point on bottom itself, so top 5 and bottom
					// 20 colour rows 4 and 20.
					if (top [x] < bottom [x])
					{
						if (top [x] >= 1 && top [x] <= size.Height)
						{
							image.SetPixel (x, top [x] - 1, ActivePositionColor);
						}
						if (bottom [x] >= 0 && bottom [x] < size.Height)
						{
							image.SetPixel (x, bottom [x], ActivePositionColor);
						}
					}
				}
			}
			// Preview calls this from its worker thread; the repaint is posted to the UI thread.
			if (this.InvokeRequired)
				this.BeginInvoke (new MethodInvoker (this.Invalidate));
			else
				this.Invalidate ();
		}

		protected override void OnSizeChanged (EventArgs e)
		{
			lock (this.thisLock)
			{
				// Each resize replaces the bitmap, so earlier marks are lost until SetFocus is
				// called again. The old bitmap is freed, and a side of zero gets one pixel.
				if (image != null)
					image.Dispose ();
				image = new Bitmap (Math.Max (1, this.Width), Math.Max (1, this.Height));

				using (Graphics graphics = Graphics.FromImage (image))
				{
					graphics.Clear (Color.Transparent);
				}
			}
			base.OnSizeChanged (e);
		}

		protected override void OnPaint (PaintEventArgs e)
		{
			lock (this.thisLock)
			{
				e.Graphics.DrawImageUnscaled (image, Point.Empty);
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose ();
			}
			if (disposing && image != null)
			{
				image.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region コンポーネント デザイナによって生成されたコード

		private void InitializeComponent ()
		{
			this.SuspendLayout ();
			// 
			// FocusMaskControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 12F);
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "FocusMaskControl";
			this.ResumeLayout (false);
		}

		#endregion

		private System.ComponentModel.IContainer components;
	}
}
