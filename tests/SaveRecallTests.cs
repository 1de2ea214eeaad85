/*
 * Checks that amplitude corrections are refused on the export and import panels when the
 * channelPower page is chosen, and checks the Data Source key of the Input/Output panel. Started
 * picks a page of the view's tab control, whose change handler makes that page's measurement the
 * application's current one. The Save and Recall hardkeys then open their panels.
 */
using System.Linq;
using System.Windows.Forms;
using Agilent.SA.Types;
using Xunit;

namespace ISDBT.Tests
{
    public class SaveRecallTests
    {
        private static Keys Started(bool channelPower)
        {
            Keys keys = new Keys();
            // Index 2 is the page used for the channelPower cases; a change of page sets the
            // current measurement through OnPageChosen.
            keys.View.Controls.OfType<TabControl>().Single().SelectedIndex = channelPower ? 2 : 0;
            return keys;
        }

        [Theory]
        [InlineData(true, "-221, Settings conflict")]
        [InlineData(false, "")]
        public void ExportBlocksAmplitudeCorrectionsOnlyUnderChannelPower(bool channelPower, string message)
        {
            using (Keys keys = Started(channelPower).Press("Save"))
            {
                Assert.Equal("Export Data", keys.Column[0]);
                // The key is greyed only in the channelPower case, yet it still carries the "* "
                // selection mark.
                Assert.Equal(channelPower, keys.Greyed("Amplitude Corrections"));
                Assert.StartsWith("* ", keys.Key("Amplitude Corrections").Text);

                // A greyed press is expected to post -221 on the status line as number, comma and
                // text; an enabled press leaves the line empty.
                keys.Press("Amplitude Corrections");
                Assert.Equal(message, keys.Status);
            }
        }

        [Theory]
        [InlineData(true, "Amplitude Corrections", "-221, Settings conflict")]
        [InlineData(false, "* Amplitude Corrections", "")]
        public void RecallOpensTheImportPanelWhichBlocksAmplitudeCorrectionsUnderChannelPower(bool channelPower, string key, string message)
        {
            using (Keys keys = Started(channelPower).Press("Recall"))
            {
                Assert.Equal(new[] { "Recall", "State", "Data (Import)" }, keys.Column);

                keys.Press("Data (Import)");
                Assert.Equal("Import Data", keys.Column[0]);
                // Under channel power the import key is expected without the selection mark,
                // unlike the export key.
                Assert.Equal(key, keys.Column[1]);
                Assert.Equal(channelPower, keys.Greyed("Amplitude Corrections"));
                keys.Press("Amplitude Corrections");
                Assert.Equal(message, keys.Status);
            }
        }

        [Fact]
        public void DataSourceKeyShowsAndChoosesTheDataSource()
        {
            using (Keys keys = new Keys().Press("Input/Output"))
            {
                Assert.Equal(new[] { "Input/Output", "Data Source\nInputs" }, keys.Column);

                keys.Press("Data Source", "Capture Buffer");
                Assert.Equal(DataSourceSoapp.CaptureBuffer, keys.Value("DataSource"));
                // Back, then the Input/Output hardkey, shows the panel again, with Data Source now
                // reading Capture Buffer.
                keys.Press("Back", "Input/Output");
                Assert.Equal("Data Source\nCapture Buffer", keys.Column[1]);
            }
        }
    }
}
