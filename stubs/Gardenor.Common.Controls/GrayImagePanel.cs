// A replacement for the maker's control library (Gardenor.Common.Controls), with only the
// members that the program calls: an 8-bit grey image the size of the panel.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
    public class GrayImagePanel : Panel
    {
        private readonly object imageLock = new object();
        private Bitmap bitmap;

        public GrayImagePanel()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Shows the image, one byte a pixel, row by row, whose width and height are the panel's
        /// own Size; null clears it. May be called from any thread.
        /// </summary>
        public void SetImage(byte[] image)
        {
            Bitmap next = null;
            if (image != null)
            {
                Size size = this.Size;
                if (image.Length != size.Width * size.Height)
                    throw new ArgumentException("The image does not match the panel's size.", "image");
                next = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
                BitmapData data = next.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                byte[] row = new byte[data.Stride];
                for (int y = 0; y < size.Height; y++)
                {
                    for (int x = 0; x < size.Width; x++)
                    {
                        row[x * 4] = row[x * 4 + 1] = row[x * 4 + 2] = image[y * size.Width + x];
                        row[x * 4 + 3] = 255;
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
                }
                next.UnlockBits(data);
            }
            lock (this.imageLock)
            {
                if (this.bitmap != null)
                    this.bitmap.Dispose();
                this.bitmap = next;
            }
            if (this.InvokeRequired)
                this.BeginInvoke(new Action(() => this.Invalidate(true)));
            else
                this.Invalidate(true);
        }

        /// <summary>The image is part of the background, so transparent children show it through.</summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            lock (this.imageLock)
            {
                if (this.bitmap != null)
                    e.Graphics.DrawImageUnscaled(this.bitmap, Point.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.bitmap != null)
                this.bitmap.Dispose();
            base.Dispose(disposing);
        }
    }
}
