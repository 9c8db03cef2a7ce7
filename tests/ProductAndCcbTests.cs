/*
 * Covers the product panel's restart and the CCB panel. A CCB load must show the version and the
 * stored idle light, a save must store edited values only after a load, and Set Color must send
 * the chosen colour to the unit. Expected values come from a separate DeviceManager or a second
 * window rather than fixed numbers, and writes are checked in the device log.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardenor.Otd;
using Xunit;

namespace Gardenor.Client.InspectionAdjustmentTool.Tests
{
    public class ProductAndCcbTests
    {
        [Fact]
        public void RestartReturnsLiveValuesToTheStoredSetting()
        {
            using (MainForm form = Ui.OpenUnit(1))
            {
                FcbControl fcb = Ui.Board<FcbControl>(form, "FCB1");
                Assert.Empty(Ui.Run(fcb, () => Ui.Click(fcb, "buttonPreview")));
                // The stored exposure is read from the Setting box after the first Preview; the
                // second Preview writes one above it live.
                decimal stored = Ui.Number(fcb, "easyEditNumericUpDownSettingExposure").Value;
                Ui.Number(fcb, "easyEditNumericUpDownCurrentExposure").Value = stored + 1;
                Assert.Empty(Ui.Run(fcb, () => Ui.Click(fcb, "buttonPreview")));
                Assert.Equal(stored + 1, Ui.Number(fcb, "easyEditNumericUpDownCurrentExposure").Value);

                ProductControl product = Ui.Find<ProductControl>(form, "ProductControl");
                using (DeviceLog log = new DeviceLog())
                {
                    // The restart is run on the product panel while its button is found on the
                    // form, and the log must show the unit's reset.
                    Assert.Empty(Ui.Run(product, () => Ui.Click(form, "buttonRestartDevice")));
                    Assert.Contains("SIM-0002 reset", log.Text);
                }

                // The panel still knows the chip, so this Preview writes what it shows: read it anew.
                using (MainForm again = Ui.OpenUnit(1))
                {
                    FcbControl fresh = Ui.Board<FcbControl>(again, "FCB1");
                    Assert.Empty(Ui.Run(fresh, () => Ui.Click(fresh, "buttonPreview")));
                    // A fresh window's first Preview only reads, so it must show a live exposure
                    // that the restart put back to the stored value.
                    Assert.Equal(stored, Ui.Number(fresh, "easyEditNumericUpDownCurrentExposure").Value);
                }
            }
        }

        [Fact]
        public void CcbLoadShowsVersionAndStoredIdleLight()
        {
            LedPwm stored;
            string version;
            using (DeviceManager manager = DeviceManager.Create(DeviceManager.EnumDevices().ElementAt(1)))
            {
                // The expected idle light is read through GetSettingLightSourcePwm after
                // CacheLoadFromCcbSetting.
                manager.CacheLoadFromCcbSetting();
                stored = manager.GetSettingLightSourcePwm();
                version = manager.GetDeviceVersion(DeviceID.CCB);
            }
            using (MainForm form = Ui.OpenUnit(1))
            {
                CcbControl ccb = Ui.Board<CcbControl>(form, "CCB");
                List<string> messages = new List<string>();
                // Message events are collected in order; a load must report exactly the reading
                // message, then "Done.".
                ccb.Message += messages.Add;
                Assert.Empty(Ui.Run(ccb, () => Ui.Click(ccb, "buttonLoad")));

                Assert.Equal(new[] { "Reading the CCB setting...", "Done." }, messages);
                Assert.Equal(version, Ui.Find<TextBox>(ccb, "textBoxVersion").Text);
                // Frequence, Period and Pulse map to the frequency, period and duty boxes.
                Assert.Equal(stored.Frequence, Ui.Number(ccb, "easyEditNumericUpDownIdleLightFrequenceValue").Value);
                Assert.Equal(stored.Period, Ui.Number(ccb, "easyEditNumericUpDownIdleLightPeriodValue").Value);
                Assert.Equal(stored.Pulse, Ui.Number(ccb, "easyEditNumericUpDownIdleLightDutyValue").Value);
            }
        }

        [Fact]
        public void CcbSaveStoresEditedValuesOnlyAfterALoad()
        {
            using (MainForm form = Ui.OpenUnit(0))
            {
                CcbControl ccb = Ui.Board<CcbControl>(form, "CCB");
                Ui.Number(ccb, "easyEditNumericUpDownIdleLightFrequenceValue").Value = 4321;
                using (DeviceLog log = new DeviceLog())
                {
                    // A save before any load must fail the chip check with exactly its message,
                    // and the typed frequency must not reach the log.
                    Assert.Equal(new[] { new DeviceChipUidCheckFailedException().Message }, Ui.Run(ccb, () => Ui.Click(ccb, "buttonSave")));
                    Assert.DoesNotContain("CCB setting", log.Text);
                }

                Assert.Empty(Ui.Run(ccb, () => Ui.Click(ccb, "buttonLoad")));
                Ui.Number(ccb, "easyEditNumericUpDownIdleLightFrequenceValue").Value = 4321;
                Ui.Number(ccb, "easyEditNumericUpDownIdleLightPeriodValue").Value = 600;
                Ui.Number(ccb, "easyEditNumericUpDownIdleLightDutyValue").Value = 150;
                // After a load the save is accepted, and the status must end at "Done.".
                Assert.Empty(Ui.Run(ccb, () => Ui.Click(ccb, "buttonSave")));
                Assert.Equal("Done.", Ui.Status(form));
            }
            // A second window reads the values back from the unit, so they must outlive the first
            // window.
            using (MainForm form = Ui.OpenUnit(0))
            {
                CcbControl ccb = Ui.Board<CcbControl>(form, "CCB");
                Assert.Empty(Ui.Run(ccb, () => Ui.Click(ccb, "buttonLoad")));
                Assert.Equal(4321, Ui.Number(ccb, "easyEditNumericUpDownIdleLightFrequenceValue").Value);
                Assert.Equal(600, Ui.Number(ccb, "easyEditNumericUpDownIdleLightPeriodValue").Value);
                Assert.Equal(150, Ui.Number(ccb, "easyEditNumericUpDownIdleLightDutyValue").Value);
            }
        }

        [Fact]
        public void CcbSetColorSendsTheChosenColour()
        {
            using (MainForm form = Ui.OpenUnit(0))
            using (DeviceLog log = new DeviceLog())
            {
                CcbControl ccb = Ui.Board<CcbControl>(form, "CCB");
                ((ColorDialog)Ui.Field(ccb, "colorDialog")).Color = Color.FromArgb(255, 128, 0);
                Ui.Answer(dialog => dialog.DialogResult = DialogResult.OK);
                Assert.Empty(Ui.Run(ccb, () => Ui.Click(ccb, "buttonSetColor")));
                Assert.Contains("SIM-0001 CCB colour #FF8000", log.Text);
            }
        }
    }
}
