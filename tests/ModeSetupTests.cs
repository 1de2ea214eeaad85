/*
 * Checks the Mode Setup hardkey and the panels under it: each key's second line shows its
 * parameter's current value by enum name, choices write the data dictionary, and the column shows
 * where each choice leads. Radio BW is expected to be greyed under ISDB-Tsb, both from Mode Setup
 * and on its own panel.
 */
using Agilent.SA.Application;
using Agilent.SA.ISDBT;
using Agilent.SA.Measurements;
using Xunit;

namespace ISDBT.Tests
{
    public class ModeSetupTests
    {
        [Fact]
        public void ModeSetupShowsTheStandardAndAnEnabledBandwidthUnderIsdbT()
        {
            // The expected defaults are ISDB-T and a 6 MHz bandwidth.
            using (Keys keys = new Keys().Press("Mode Setup"))
            {
                Assert.Equal(new[] { "Mode Setup", "Radio Std\nIsdbT", "Radio BW\nBW_6_MHz" }, keys.Column);
                Assert.False(keys.Greyed("Radio BW"));
            }
        }

        [Fact]
        public void ChoosingIsdbTsbOpensItsPanelHidesTmmAndGreysRadioBW()
        {
            using (Keys keys = new Keys().Press("Mode Setup", "Radio Std"))
            {
                // The "* " mark goes on the key whose data equals its one-of-N list's bound value,
                // here ISDB-T; Back shows because Mode Setup is on the back stack.
                Assert.Equal(new[] { "Radio Std", "* ISDB-T", "ISDB-Tsb", "Common Setup", "Back" }, keys.Column);

                keys.Press("ISDB-Tsb");
                Assert.Equal(ISDBTModeParamStateFactory.enumRadioStd.IsdbTsb, keys.Value("Radio Std"));
                Assert.Equal("ISDB-Tsb", keys.Column[0]);

                // Two Backs step from the ISDB-Tsb panel through Radio Std to Mode Setup; pressing
                // the greyed Radio BW only calls PressDisabled, so Mode Setup stays shown.
                keys.Press("Back", "Back");
                Assert.Equal("Radio Std\nIsdbTsb", keys.Column[1]);
                Assert.True(keys.Greyed("Radio BW"));
                keys.Press("Radio BW");
                Assert.Equal("Mode Setup", keys.Column[0]);
            }
        }

        [Fact]
        public void CommonSetupChoicesWriteModeAndGuardIntervalAndReturn()
        {
            using (Keys keys = new Keys().Press("Mode Setup", "Radio Std", "Common Setup", "Mode"))
            {
                // 8K is the default; choosing 4K is expected to write eMode4k and return to Common
                // Setup.
                Assert.Equal(new[] { "Mode", "2K", "4K", "* 8K", "Back" }, keys.Column);
                keys.Press("4K");
                Assert.Equal(ISDBTModeParamStateFactory.enumMode.eMode4k, keys.Value("Mode"));
                Assert.Equal(new[] { "Common Setup", "Mode\neMode4k", "Guard Interval\ne_GI8", "Back" }, keys.Column);

                keys.Press("Guard Interval", "1/32");
                Assert.Equal(ISDBTModeParamStateFactory.enumGaurdInterval.e_GI32, keys.Value("GI"));
                Assert.Equal("Guard Interval\ne_GI32", keys.Column[2]);
            }
        }

        [Fact]
        public void RadioBWWritesTheBandwidthAndGoesBackToModeSetup()
        {
            using (Keys keys = new Keys().Press("Mode Setup", "Radio BW", "7 MHz"))
            {
                Assert.Equal(ISDBTModeParamStateFactory.enumRadioBW.BW_7_MHz, keys.Value("Radio BW"));
                Assert.Equal(new[] { "Mode Setup", "Radio Std\nIsdbT", "Radio BW\nBW_7_MHz" }, keys.Column);
            }
        }

        [Fact]
        public void RadioBWKeysAreGreyedAndWriteNothingUnderIsdbTsb()
        {
            using (Keys keys = new Keys())
            {
                // Radio Std is set straight in the data dictionary and the Radio BW panel opened
                // directly, with nothing under it on the back stack.
                keys.Data.SafeGet<Keysight.SA.Data.IEnumParameter>("Radio Std").Value = ISDBTModeParamStateFactory.enumRadioStd.IsdbTsb;
                PanelBase.SetContext(new SoftPanelActivationInfo(typeof(RadioBWPanelInfo)));
                Assert.True(keys.Greyed("6 MHz") && keys.Greyed("7 MHz") && keys.Greyed("8 MHz"));

                // A greyed key's press skips the one-of-N write, so the bandwidth stays 6 MHz and
                // the panel stays shown.
                keys.Press("7 MHz");
                Assert.Equal(ISDBTModeParamStateFactory.enumRadioBW.BW_6_MHz, keys.Value("Radio BW"));
                Assert.Equal("Radio BW", keys.Column[0]);
            }
        }
    }
}
