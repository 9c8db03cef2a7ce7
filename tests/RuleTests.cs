/*
 * Unit tests for the pieces beneath the panels. They cover how FocusMaskControl draws edge lines
 * and band marks into its bitmap and frees old bitmaps, and how EventControl.Process runs one job
 * at a time and reports through Enable and Error. They also check that the product container holds
 * a single control and that BoardControl.Create gives no panel for a board of unknown usage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Gardenor.Otd;
using Xunit;

namespace Gardenor.Client.InspectionAdjustmentTool.Tests
{
    public class RuleTests
    {
        private static Bitmap Mask(int left, int right, byte[] top, byte[] bottom)
        {
            // An 8 by 6 mask, so the top and bottom arrays give a row for each of the eight
            // columns, and left and right are edge columns.
            FocusMaskControl mask = new FocusMaskControl { Size = new Size(8, 6) };
            mask.SetFocus(left, right, top, bottom);
            return (Bitmap)Ui.Field(mask, "image");
        }

        private static bool Is(Bitmap image, int x, int y, Color color)
        {
            return image.GetPixel(x, y).ToArgb() == color.ToArgb();
        }

        [Fact]
        public void FocusMaskDrawsEdgesAndMarks()
        {
            // Column 0: the band in rows 2 and 3 is marked above and below; column 1: a bottom past
            // the height gets no mark; column 3: top not below bottom gets none.
            byte[] top = { 2, 1, 0, 3, 0, 0, 0, 0 }, bottom = { 4, 6, 0, 3, 0, 0, 0, 0 };
            Bitmap image = Mask(3, 5, top, bottom);
            for (int y = 0; y < 6; y++)
            {
                // Edge lines sit at left - 1 and at right: left 3 and right 5 give yellow columns
                // 2 and 5, and columns 3 and 4 stay clear.
                Assert.True(Is(image, 2, y, Color.Yellow) && Is(image, 5, y, Color.Yellow));
                Assert.False(Is(image, 3, y, Color.Yellow) || Is(image, 4, y, Color.Yellow));
                // Column 0 has top 2 and bottom 4, so its marks fall on row 1, just above the
                // band, and row 4, just below it.
                Assert.Equal(y == 1 || y == 4, Is(image, 0, y, Color.Red));
                Assert.Equal(y == 0, Is(image, 1, y, Color.Red));
                Assert.False(Is(image, 3, y, Color.Red));
            }

            // With left 0 no left line appears in column 0, the right line falls on the last
            // column, 7, and a seven-entry all-zero bottom must leave columns 0 and 1 unmarked.
            image = Mask(0, 7, top, new byte[7]);
            for (int y = 0; y < 6; y++)
            {
                Assert.True(Is(image, 7, y, Color.Yellow));
                Assert.False(Is(image, 0, y, Color.Yellow) || Is(image, 0, y, Color.Red) || Is(image, 1, y, Color.Red));
            }

            // A resize frees the old bitmap, even to a side of zero, and disposal frees the last.
            FocusMaskControl mask = new FocusMaskControl();
            Bitmap first = (Bitmap)Ui.Field(mask, "image");
            mask.Size = new Size(0, 6);
            // A disposed Bitmap throws ArgumentException on Width, which is how the test sees it
            // was freed.
            Assert.Throws<ArgumentException>(() => first.Width);
            Bitmap last = (Bitmap)Ui.Field(mask, "image");
            mask.Dispose();
            Assert.Throws<ArgumentException>(() => last.Width);
        }

        /// <summary>
        /// A bare EventControl built with null arguments that records every Enable state and error
        /// message; CreateControl gives it a window handle before any work runs.
        /// </summary>
        private class Worker : EventControl
        {
            public readonly List<bool> States = new List<bool>();
            public readonly List<string> Errors = new List<string>();

            public Worker()
                : base(null, null, null)
            {
                this.CreateControl();
                this.Enable += this.States.Add;
                this.Error += this.Errors.Add;
            }

            public void Run(MethodInvoker work)
            {
                this.Process(work);
            }
        }

        [Fact]
        public void ProcessDropsASecondCallAndReportsFailures()
        {
            using (Worker worker = new Worker())
            using (ManualResetEvent release = new ManualResetEvent(false))
            {
                bool second = false;
                // The first job blocks on the event, so the second Run arrives while it is busy
                // and must be dropped rather than queued.
                worker.Run(() => release.WaitOne());
                worker.Run(() => second = true);
                release.Set();
                // Ui.Pump processes messages until both Enable calls have arrived: false at the
                // start, true at the end.
                Ui.Pump(() => worker.States.Count == 2);
                Assert.False(second);
                Assert.Equal(new[] { false, true }, worker.States);

                // A throwing job must still end with Enable true, and its message must go out
                // through Error.
                worker.Run(() => { throw new InvalidOperationException("broken"); });
                Ui.Pump(() => worker.States.Count == 4);
                Assert.Equal(new[] { "broken" }, worker.Errors);
                Assert.Equal(new[] { false, true, false, true }, worker.States);
            }
        }

        [Fact]
        public void ProductContainerHoldsOneControlUntilReset()
        {
            using (ProductControlContainerControl container = new ProductControlContainerControl())
            {
                container.SetControl(new ProductControl());
                // A second SetControl without ResetControl must throw; after a reset the container
                // again holds exactly one control.
                Assert.ThrowsAny<Exception>(() => container.SetControl(new ProductControl()));
                container.ResetControl();
                container.SetControl(new ProductControl());
                Assert.Single(container.Controls);
            }
        }

        [Fact]
        public void BoardOfNoKnownUsageGetsNoPanel()
        {
            // 0x20 is cast in as a board id of no known usage, and Create must return null rather
            // than a panel.
            Assert.Null(BoardControl.Create(null, (DeviceID)0x20, null, null));
        }
    }
}
