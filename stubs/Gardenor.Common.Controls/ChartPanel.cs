// A replacement for the maker's control library (Gardenor.Common.Controls), with only the
// members that the program calls: two byte series drawn as lines over a grid.
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
    public class ChartPanel : Panel
    {
        private readonly object chartLock = new object();
        private byte[] chart0;
        private byte[] chart1;

        public ChartPanel()
        {
            this.DoubleBuffered = true;
        }

        public Color BackGroundColor { get; set; }
        public Color GridColor { get; set; }
        public Color Chart0Color { get; set; }
        public Color Chart1Color { get; set; }

        /// <summary>Stores both series (either may be null) and repaints; may be called from any thread.</summary>
        public void SetChart(byte[] chart0, byte[] chart1)
        {
            lock (this.chartLock)
            {
                this.chart0 = chart0;
                this.chart1 = chart1;
            }
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(this.Invalidate));
            else
                this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.Clear(this.BackGroundColor);
            using (Pen grid = new Pen(this.GridColor))
            {
                for (int value = 0; value <= 256; value += 64)
                    graphics.DrawLine(grid, 0, this.ToY(value), this.Width, this.ToY(value));
                for (int x = 0; x < this.Width; x += 64)
                    graphics.DrawLine(grid, x, 0, x, this.Height);
            }
            lock (this.chartLock)
            {
                this.DrawChart(graphics, this.chart0, this.Chart0Color);
                this.DrawChart(graphics, this.chart1, this.Chart1Color);
            }
            base.OnPaint(e);
        }

        /// <summary>One value a pixel column, 0 at the bottom and 255 at the top.</summary>
        private int ToY(int value)
        {
            return (this.Height - 1) - value * (this.Height - 1) / 255;
        }

        private void DrawChart(Graphics graphics, byte[] chart, Color color)
        {
            if (chart == null || chart.Length < 2)
                return;
            Point[] points = new Point[chart.Length];
            for (int x = 0; x < chart.Length; x++)
                points[x] = new Point(x, this.ToY(chart[x]));
            using (Pen pen = new Pen(color))
                graphics.DrawLines(pen, points);
        }
    }
}
