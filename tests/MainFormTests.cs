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
    }
}
