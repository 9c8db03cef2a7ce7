/*
 * Drives the FCB camera panel against the simulated units and checks what Preview, Save As
 * Setting, Load Setting and Save Setting do. Each check looks at the panel's numeric boxes, at the
 * values the unit itself holds, and at the device log. Each group of four numbers (start row, left
 * edge, right edge, exposure) is reached by control names built from a group prefix and a fixed
 * suffix. That is why Shown, Type and OnUnit all share one order. Several tests hinge on the
 * panel's chip information: a first Preview must only read, and Save As Setting before any Preview
 * must fail the chip check. A chip taken from another board turns the next Preview back into a
 * read.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardenor.Otd;
using Gardenor.Otd.Client;
using Xunit;

namespace Gardenor.Client.InspectionAdjustmentTool.Tests
{
    public class FcbTests
    {
        /// <summary>
        /// The order here is the order of every four-value array in these tests, and the names are
        /// suffixes of the panel's control names, so renaming a box on the panel breaks both Shown
        /// and Type.
        /// </summary>
        private static readonly string[] Values = { "StartRow", "LeftEdge", "RightEdge", "Exposure" };

        /// <summary>Start row, left edge, right edge and exposure as a group of the panel shows them.</summary>
        private static decimal[] Shown(FcbControl fcb, string group)
        {
            // For the group "Current" the first box looked up is
            // easyEditNumericUpDownCurrentStartRow and the last is
            // easyEditNumericUpDownCurrentExposure.
            return Values.Select(value => Ui.Number(fcb, "easyEditNumericUpDown" + group + value).Value).ToArray();
        }

        private static void Type(FcbControl fcb, string group, params decimal[] values)
        {
            // Only as many boxes as values are set, in Values order, so a shorter list leaves
            // later boxes untouched, and a fifth value would index past Values and throw.
            for (int i = 0; i < values.Length; i++)
                Ui.Number(fcb, "easyEditNumericUpDown" + group + Values[i]).Value = values[i];
        }

        /// <summary>The same four values as the unit holds them, live or stored.</summary>
        private static decimal[] OnUnit(int unit, DeviceID id, bool stored)
        {
            // ElementAt picks the unit by its place in the enumeration, and callers pass the same
            // index they gave Ui.OpenUnit; the manager and helper are disposed before the array is
            // used.
            using (DeviceManager manager = DeviceManager.Create(DeviceManager.EnumDevices().ElementAt(unit)))
            using (DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(manager, id))
            {
                // The cast is there so both branches of the conditional have one type; stored
                // selects Setting, otherwise the live Context.
                ValueCommand values = stored ? helper.DirectCommand.Setting : (ValueCommand)helper.DirectCommand.Context;
                // The ref locals start at zero, so any value a getter leaves unset reads back as
                // 0.
                ushort startRow = 0, left = 0, right = 0;
                byte exposure = 0;
                values.GetStartRow(ref startRow, null);
                values.GetEdge(ref left, ref right, null);
                values.GetExposure(ref exposure, null);
                // Returned as decimal so the array compares directly with the NumericUpDown values
                // from Shown.
                return new decimal[] { startRow, left, right, exposure };
            }
        }

        private static void Preview(FcbControl fcb)
        {
            // Ui.Run yields the messages reported while the click ran; a Preview in these tests
            // must report none.
            Assert.Empty(Ui.Run(fcb, () => Ui.Click(fcb, "buttonPreview")));
        }

        private static bool Edited(FcbControl fcb)
        {
            bool asterisk = Ui.Find<Label>(fcb, "labelCurrentAsterisk").Visible;
            // Edited and savable must be opposites: while the asterisk shows, Save As Setting has
            // to be disabled, and when it is hidden the button must be enabled.
            Assert.Equal(asterisk, !Ui.Find<Button>(fcb, "buttonSaveAsSetting").Enabled);
            return asterisk;
        }

        [Fact]
        public void PreviewReadsFirstThenWritesTheEditedValues()
        {
            using (MainForm form = Ui.OpenUnit(0))
            using (DeviceLog log = new DeviceLog())
            {
                FcbControl fcb = Ui.Board<FcbControl>(form, "FCB0");
                // These typed values are meant to be lost: the first Preview has to read the unit
                // rather than write them, which the checks below confirm.
                Type(fcb, "Current", 0, 0, 5, 7);
                // Preview sizes the chart to the sensor, and it and the mask are touched on the
                // window's own thread only.
                Ui.Find<Control>(fcb, "chartPanelMain").Width = 100;
                // With the check on, touching a control from another thread during Preview throws
                // and surfaces as a reported error; the finally restores the process-wide flag for
                // later tests.
                Control.CheckForIllegalCrossThreadCalls = true;
                try { Preview(fcb); }
                finally { Control.CheckForIllegalCrossThreadCalls = false; }
                // The first Preview must not write anything live to the unit.
                Assert.DoesNotContain(" live ", log.Text);
                decimal[] live = OnUnit(0, DeviceID.FCB0, false);
                // The boxes now hold the unit's live values in place of 0, 0, 5, 7, and count as
                // unedited.
                Assert.Equal(live, Shown(fcb, "Current"));
                Assert.False(Edited(fcb));
                using (DeviceManager manager = DeviceManager.Create(DeviceManager.EnumDevices().First()))
                    Assert.Equal(manager.GetDeviceVersion(DeviceID.FCB0), Ui.Find<TextBox>(fcb, "textBoxVersion").Text);

                // The image, the two chart lines and the band framed by the focus mask.
                Control image = Ui.Find<Control>(fcb, "grayImagePanelMain"), chart = Ui.Find<Control>(fcb, "chartPanelMain");
                Bitmap imageShown = new Bitmap(image.Width, image.Height), chartShown = new Bitmap(chart.Width, chart.Height);
                image.DrawToBitmap(imageShown, new Rectangle(Point.Empty, image.Size));
                chart.DrawToBitmap(chartShown, new Rectangle(Point.Empty, chart.Size));
                // Column 320 is sampled in each picture: some image pixel must have red above 100,
                // and the chart must have both a red and a blue line crossing it.
                Assert.Contains(Enumerable.Range(0, image.Height), y => imageShown.GetPixel(320, y).R > 100);
                Assert.Contains(Enumerable.Range(0, chart.Height), y => chartShown.GetPixel(320, y).ToArgb() == Color.Red.ToArgb());
                Assert.Contains(Enumerable.Range(0, chart.Height), y => chartShown.GetPixel(320, y).ToArgb() == Color.Blue.ToArgb());
                // The mask's bitmap is taken from the control's image field through Ui.Field.
                Bitmap mask = (Bitmap)Ui.Field(Ui.Find<FocusMaskControl>(fcb, "focusMaskControlMain"), "image");
                // The left edge line sits one column left of the live left edge, so a left edge of
                // 10 puts the yellow pixel at column 9.
                Assert.Equal(Color.Yellow.ToArgb(), mask.GetPixel((int)live[1] - 1, 0).ToArgb());
                // Exactly two red marks in column 320, one above and one below the focused band.
                Assert.Equal(2, Enumerable.Range(0, mask.Height).Count(y => mask.GetPixel(320, y).ToArgb() == Color.Red.ToArgb()));

                // Only exposure changes, by 5, so the asterisk must show; this Preview, with the
                // chip now known, writes.
                Type(fcb, "Current", live[0], live[1], live[2], live[3] + 5);
                Assert.True(Edited(fcb));
                Preview(fcb);
                // A live exposure of 110 raised to 115 would log "SIM-0001 FCB0 live exposure
                // 115".
                Assert.Contains("SIM-0001 FCB0 live exposure " + (live[3] + 5), log.Text);
                Assert.Equal(live[3] + 5, OnUnit(0, DeviceID.FCB0, false)[3]);
                Assert.Equal(live[3] + 5, Shown(fcb, "Current")[3]);
                // After the write, the boxes match the unit again, so the asterisk goes away.
                Assert.False(Edited(fcb));
            }
        }

        [Fact]
        public void SaveAsSettingStoresTheLiveValuesOnlyAfterAPreview()
        {
            using (MainForm form = Ui.OpenUnit(0))
            using (DeviceLog log = new DeviceLog())
            {
                FcbControl fcb = Ui.Board<FcbControl>(form, "FCB1");
                // Before any Preview, Save As Setting must fail with exactly the chip check's
                // message and log no setting write.
                Assert.Equal(new[] { new DeviceChipUidCheckFailedException().Message }, Ui.Run(fcb, () => Ui.Click(fcb, "buttonSaveAsSetting")));
                Assert.DoesNotContain("setting", log.Text);

                // The first Preview reads; the second, after all four values are edited, writes
                // them live.
                Preview(fcb);
                decimal[] live = Shown(fcb, "Current");
                Type(fcb, "Current", live[0] + 1, live[1] + 2, live[2] - 3, live[3] + 4);
                Preview(fcb);
                Assert.Empty(Ui.Run(fcb, () => Ui.Click(fcb, "buttonSaveAsSetting")));

                decimal[] saved = { live[0] + 1, live[1] + 2, live[2] - 3, live[3] + 4 };
                // Both the stored values and the Setting group must equal the edited live values,
                // not the ones first read.
                Assert.Equal(saved, OnUnit(0, DeviceID.FCB1, true));
                Assert.Equal(saved, Shown(fcb, "Setting"));
            }
        }

        [Fact]
        public void LoadSettingShowsTheStoredValues()
        {
            using (MainForm form = Ui.OpenUnit(1))
            {
                FcbControl fcb = Ui.Board<FcbControl>(form, "FCB0");
                // Typing into the Setting group shows that group's own asterisk.
                Type(fcb, "Setting", 3, 3, 3, 3);
                Assert.True(Ui.Find<Label>(fcb, "labelSettingAsterisk").Visible);

                Assert.Empty(Ui.Run(fcb, () => Ui.Click(fcb, "buttonLoadSetting")));

                // Load Setting must replace the typed 3s with the unit's stored values and clear
                // the Setting asterisk.
                Assert.Equal(OnUnit(1, DeviceID.FCB0, true), Shown(fcb, "Setting"));
                Assert.False(Ui.Find<Label>(fcb, "labelSettingAsterisk").Visible);
            }
        }

        [Fact]
        public void SaveSettingStoresTheEditedSetting()
        {
            using (MainForm form = Ui.OpenUnit(1))
            using (DeviceLog log = new DeviceLog())
            {
                FcbControl fcb = Ui.Board<FcbControl>(form, "FCB1");
                Assert.Empty(Ui.Run(fcb, () => Ui.Click(fcb, "buttonLoadSetting")));
                Type(fcb, "Setting", 230, 30, 600, 90);
                Assert.Empty(Ui.Run(fcb, () => Ui.Click(fcb, "buttonSaveSetting")));
                // The whole group goes out as one logged write: start row, edges as left..right,
                // then exposure.
                Assert.Contains("SIM-0002 FCB1 setting start row 230, edges 30..600, exposure 90", log.Text);
                Assert.False(Ui.Find<Label>(fcb, "labelSettingAsterisk").Visible);

                // Scribbling 0, 0, 1, 0 and reloading shows the values came back from the unit,
                // not from boxes left as typed.
                Type(fcb, "Setting", 0, 0, 1, 0);
                Assert.Empty(Ui.Run(fcb, () => Ui.Click(fcb, "buttonLoadSetting")));
                Assert.Equal(new decimal[] { 230, 30, 600, 90 }, Shown(fcb, "Setting"));
            }
        }

        [Fact]
        public void LightCheckBoxStatesReachTheCapture()
        {
            using (MainForm form = Ui.OpenUnit(0))
            {
                FcbControl fcb = Ui.Board<FcbControl>(form, "FCB1");
                // One Preview per light state, in the order Unchecked, Indeterminate, Checked,
                // each followed by the sum of all bytes of the FCB1 image the unit then gives.
                long[] brightness = new[] { CheckState.Unchecked, CheckState.Indeterminate, CheckState.Checked }.Select(state =>
                {
                    Ui.Find<CheckBox>(fcb, "checkBoxLightOn").CheckState = state;
                    Preview(fcb);
                    using (DeviceManager manager = DeviceManager.Create(DeviceManager.EnumDevices().First()))
                    {
                        byte[] image;
                        manager.GetImage(DeviceID.FCB1, out image, null);
                        // Summing into long keeps a large, bright frame from overflowing int.
                        return image.Sum(pixel => (long)pixel);
                    }
                }).ToArray();

                // Brightness must rise strictly across the three states, so they must reach the
                // capture as three different light levels in that order.
                Assert.True(brightness[0] < brightness[1] && brightness[1] < brightness[2]);
            }
        }

        [Fact]
        public void AnotherChipMakesTheNextPreviewOnlyRead()
        {
            using (MainForm form = Ui.OpenUnit(1))
            using (DeviceLog log = new DeviceLog())
            {
                FcbControl fcb = Ui.Board<FcbControl>(form, "FCB0");
                Preview(fcb);
                // The panel's private chipInformation field is set by reflection to FCB1's chip
                // while the panel shows FCB0; the manager is disposed, and only the chip
                // information taken from it stays.
                using (DeviceManager manager = DeviceManager.Create(DeviceManager.EnumDevices().ElementAt(1)))
                    typeof(FcbControl).GetField("chipInformation", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fcb, manager.GetChipInformation(DeviceID.FCB1));
                decimal[] live = Shown(fcb, "Current");
                Type(fcb, "Current", live[0], live[1], live[2], live[3] + 1);

                Preview(fcb);

                // With a chip from another board, the Preview must write nothing and put the
                // unit's live values back, dropping the exposure edit.
                Assert.DoesNotContain(" live ", log.Text);
                Assert.Equal(live, Shown(fcb, "Current"));
            }
        }
    }
}
