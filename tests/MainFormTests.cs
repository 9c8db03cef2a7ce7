/*
 * Checks the main window as a whole: status texts on start and refresh, the unit list, and showing
 * one board panel at a time. It also checks the snapshot and auto-save bitmaps, and that the
 * window's controls are disabled while a panel's work runs. Tests that write files use a new
 * Guid-named path under the temp folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardenor.Otd;
using Xunit;

namespace Gardenor.Client.InspectionAdjustmentTool.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsReady()
        {
            using (MainForm form = Ui.Open())
            {
                Assert.Equal("Ready.", Ui.Status(form));
            }
        }

        [Fact]
        public void RefreshListsEveryUnit()
        {
            using (MainForm form = Ui.Open())
            {
                Ui.Click(form, "buttonRequest");

                ComboBox units = Ui.Find<ComboBox>(form, "comboBoxItems");
                // The list is compared both with the enumeration and with the two fixed serial
                // numbers, so it must keep enumeration order.
                Assert.Equal(DeviceManager.EnumDevices().Select(unit => unit.SN), units.Items.Cast<string>());
                Assert.Equal(new[] { "SIM-0001", "SIM-0002" }, units.Items.Cast<string>());
                Assert.Equal("Device list refreshed.", Ui.Status(form));
            }
        }

        [Fact]
        public void ChoosingAUnitShowsItsPanelsOneAtATime()
        {
            using (MainForm form = Ui.OpenUnit(0))
            {
                // Opening unit 0 gives exactly one product panel, and the radio buttons for its
                // boards come in CCB, FCB0, FCB1, Pen order.
                Assert.Single(Ui.All(form).OfType<ProductControl>());
                Assert.Equal(new[] { "CCB", "FCB0", "FCB1", "Pen" }, Ui.All(form).OfType<RadioButton>().Select(radio => radio.Text));
                BoardControl[] boards = Ui.All(form).OfType<BoardControl>().ToArray();
                Assert.Equal(4, boards.Length);
                // All four board panels exist but stay hidden until a radio button is picked.
                Assert.All(boards, board => Assert.False(board.Visible));

                // Picking FCB1 and then Pen must leave only the panel just picked visible.
                Ui.Board<FcbControl>(form, "FCB1");
                Assert.Equal(new[] { "FCB1" }, boards.Where(board => board.Visible).Select(board => board.DeviceID.ToString()));
                Ui.Board<PenControl>(form, "Pen");
                Assert.Equal(new[] { "Pen" }, boards.Where(board => board.Visible).Select(board => board.DeviceID.ToString()));

                // Clearing the selection with index -1 must remove every EventControl and radio
                // button; DoEvents processes pending window messages first.
                Ui.Find<ComboBox>(form, "comboBoxItems").SelectedIndex = -1;
                Application.DoEvents();
                Assert.Empty(Ui.All(form).OfType<EventControl>());
                Assert.Empty(Ui.All(form).OfType<RadioButton>());
            }
        }

        [Fact]
        public void SnapshotSavesTheWindowWhereTheDialogSays()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
            using (MainForm form = Ui.Open())
            {
                // The handler is given before the click that opens the dialog; it finds the
                // file-name box as the combo box whose text ends in .bmp, types the path and
                // presses Save.
                Ui.Answer(dialog =>
                {
                    Ui.All(dialog).OfType<ComboBox>().Single(box => box.Text.EndsWith(".bmp")).Text = path;
                    Ui.All(dialog).OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                });
                Ui.Click(form, "buttonSnapshot");

                using (Image image = Image.FromFile(path))
                    Assert.Equal(form.Size, image.Size);
                Assert.Equal("Saved to " + path + ".", Ui.Status(form));
            }
            File.Delete(path);
        }

        [Fact]
        public void AutoSaveLeavesABitmapOnlyWhenOn()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The unit is opened with a folder, and checkBoxAutoSave is later unchecked, so
            // auto-save is on at first; one CCB load then leaves exactly one bitmap, whose path
            // the status shows.
            using (MainForm form = Ui.OpenUnit(0, folder))
            {
                CcbControl ccb = Ui.Board<CcbControl>(form, "CCB");
                Assert.Empty(Ui.Run(ccb, () => Ui.Click(ccb, "buttonLoad")));
                string[] saved = Directory.GetFiles(folder, "*.bmp");
                Assert.Single(saved);
                Assert.Equal("Saved to " + saved[0] + ".", Ui.Status(form));

                Ui.Find<CheckBox>(form, "checkBoxAutoSave").Checked = false;
                // The folder is deleted before the second load, so finding it still absent
                // afterwards shows that load saved nothing.
                Directory.Delete(folder, true);
                Assert.Empty(Ui.Run(ccb, () => Ui.Click(ccb, "buttonLoad")));
                Assert.False(Directory.Exists(folder));
            }
        }

        [Fact]
        public void WindowIsBusyWhileAPanelWorks()
        {
            using (MainForm form = Ui.OpenUnit(0))
            {
                CcbControl ccb = Ui.Board<CcbControl>(form, "CCB");
                Control[] parts = { Ui.Find<Control>(form, "comboListControlDevice"), Ui.Find<Control>(form, "autoSaveControlMain"),
                    Ui.Find<Button>(form, "buttonRestartDevice"), Ui.Find<Button>(ccb, "buttonLoad"), Ui.Find<Button>(ccb, "buttonSave") };
                bool[] busy = null, free = null;
                // Enable is sampled at both edges: false when the work starts and true when it
                // ends, each time recording the five controls' Enabled states.
                ccb.Enable += enabled =>
                {
                    if (enabled) free = parts.Select(part => part.Enabled).ToArray();
                    else busy = parts.Select(part => part.Enabled).ToArray();
                };

                Assert.Empty(Ui.Run(ccb, () => Ui.Click(ccb, "buttonLoad")));

                // If Enable never fired, busy or free stays null and these checks fail.
                Assert.All(busy, Assert.False);
                Assert.All(free, Assert.True);
            }
        }
    }
}
