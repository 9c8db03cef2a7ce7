// A stand-in for the device SDK and the device: the touches that a simulated FCB board found
// in a frame, and a control that draws them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Otd.ProcessedImageCodeHelper
{
    public class ProcessedImageCode
    {
        private ProcessedImageCode(List<KeyValuePair<int, int>> touches)
        {
            this.Touches = touches;
        }

        /// <summary>Each touch as its first column and its width in columns.</summary>
        internal List<KeyValuePair<int, int>> Touches { get; private set; }

        /// <summary>Reads touches of four bytes each (first column, then width, two bytes each, low first); a length of 0 means none.</summary>
        public static ProcessedImageCode Parse(byte[] data, int offset, int length)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            if (offset < 0 || length < 0 || offset + length > data.Length || length % 4 != 0)
                throw new ArgumentException("The touches are four bytes each.", "length");
            List<KeyValuePair<int, int>> touches = new List<KeyValuePair<int, int>>();
            for (int i = offset; i < offset + length; i += 4)
                touches.Add(new KeyValuePair<int, int>(data[i] | data[i + 1] << 8, data[i + 2] | data[i + 3] << 8));
            return new ProcessedImageCode(touches);
        }
    }

    /// <summary>Draws each touch as a bar at its columns, scaled from the 640 sensor columns to the control's width.</summary>
    public class ProcessedImageCodeDemonstrationControl : UserControl
    {
        private const int SensorWidth = 640;
        private List<KeyValuePair<int, int>> touches = new List<KeyValuePair<int, int>>();

        public ProcessedImageCodeDemonstrationControl()
        {
            this.DoubleBuffered = true;
        }

        public Color PenColor { get; set; }

        /// <summary>Shows the code's touches from the given one on; may be called from any thread.</summary>
        public void SetValue(ProcessedImageCode code, int index)
        {
            lock (this.touches)
            {
                this.touches.Clear();
                if (code != null && index < code.Touches.Count)
                    this.touches.AddRange(code.Touches.GetRange(index, code.Touches.Count - index));
            }
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(this.Invalidate));
            else
                this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(this.PenColor))
            {
                lock (this.touches)
                {
                    foreach (KeyValuePair<int, int> touch in this.touches)
                    {
                        int x = touch.Key * this.Width / SensorWidth;
                        int width = Math.Max(1, touch.Value * this.Width / SensorWidth);
                        e.Graphics.FillRectangle(brush, x, 0, width, this.Height);
                    }
                }
            }
        }
    }
}
