/*
 * Drives the ISDB-T window through Keys: each test builds a fresh window, presses hardkeys and
 * soft keys by the first line of their labels, types whole numbers on the active function line,
 * then reads data dictionary values, the soft key column and greying. In the ISDB-T cases the
 * three layers' segment counts are expected to add up to 13, so a change to one layer's count is
 * taken up by the next layer. A hardkey empties the soft panel's back stack before its own action,
 * so Back only returns through panels opened after it. Direct PanelBase.SetContext calls reach the
 * soft panel that Start last stored in PanelBase's static Column.
 */
using Agilent.SA.Application;
using Agilent.SA.ISDBT;
using Xunit;
using ModType = Agilent.SA.Measurements.ISDBTModeParamStateFactory.enumModType;
using SegNum = Agilent.SA.Measurements.ISDBTModeParamStateFactory.enumSegNum;

namespace ISDBT.Tests
{
    public class LayerTests
    {
        private static Keys IsdbT()
        {
            return new Keys().Press("Mode Setup", "Radio Std", "ISDB-T");
        }

        [Fact]
        public void IsdbTPanelLabelsTheLayersAndTogglesPartialReception()
        {
            using (Keys keys = IsdbT())
            {
                // The expected defaults are Partial Reception On and 1, 12 and 0 segments for
                // layers A, B and C, a total of 13; Layer C, with no segments, is greyed.
                Assert.Equal(new[] { "ISDB-T", "Partial Reception\n[On] Off", "Layer A\n[1 Seg,QPSK]", "Layer B\n[12 Seg,64QAM]", "Layer C\n[0 Seg,64QAM]", "Back" }, keys.Column);
                Assert.True(keys.Greyed("Layer C"));

                keys.Press("Partial Reception");
                Assert.Equal(false, keys.Value("PartialReception"));
                Assert.Equal("Partial Reception\nOn [Off]", keys.Column[1]);
            }
        }

        [Fact]
        public void LayerASegmentCountCutsLayerBAndPartialReceptionLocksItToOne()
        {
            using (Keys keys = IsdbT().Press("Partial Reception", "Layer A"))
            {
                // Partial Reception is turned off first so Layer A's count can change; the active
                // function line reads the key's label text, a colon and the parameter's value,
                // here 1.
                Assert.Equal("Segment Count: 1", keys.ActiveFunction);
                // Enter writes 5 to the active function's parameter; Layer B is expected to drop
                // to 8 so that 5 + 8 + 0 stays 13, and the Mod Type choice to return to the Layer
                // A panel.
                keys.Type("5").Press("Mod Type", "16QAM");
                Assert.Equal(new object[] { 5, 8, 0, ModType.QAM16 }, new[] { keys.Value("Layer A Segment Count"), keys.Value("Layer B Segment Count"), keys.Value("Layer C Segment Count"), keys.Value("Layer A Mod Type") });
                Assert.Equal("Layer A", keys.Column[0]);

                keys.Press("Back");
                Assert.Equal(new[] { "Layer A\n[5 Seg,16QAM]", "Layer B\n[8 Seg,64QAM]" }, new[] { keys.Column[2], keys.Column[3] });

                // Turning Partial Reception back on is expected to force Layer A to 1 and give
                // Layer B the other 12; the empty active function line means the Layer A panel is
                // shown with no active function.
                keys.Press("Partial Reception", "Layer A");
                Assert.Equal(new object[] { 1, 12, 0 }, new[] { keys.Value("Layer A Segment Count"), keys.Value("Layer B Segment Count"), keys.Value("Layer C Segment Count") });
                Assert.True(keys.Greyed("Segment Count"));
                Assert.Equal("", keys.ActiveFunction);
            }
        }

        [Fact]
        public void SegmentCountsOutsideTheirLimitsAreClamped()
        {
            using (Keys keys = IsdbT().Press("Partial Reception", "Layer A"))
            {
                // 20 is more than the 13 segments there are, so Layer A is expected at 13 and both
                // other layers at 0, which greys them.
                keys.Type("20");
                Assert.Equal(new object[] { 13, 0, 0 }, new[] { keys.Value("Layer A Segment Count"), keys.Value("Layer B Segment Count"), keys.Value("Layer C Segment Count") });
                keys.Press("Back");
                Assert.True(keys.Greyed("Layer B") && keys.Greyed("Layer C"));

                keys.Press("Layer A").Type("3").Press("Back");
                Assert.Equal(new object[] { 3, 10, 0 }, new[] { keys.Value("Layer A Segment Count"), keys.Value("Layer B Segment Count"), keys.Value("Layer C Segment Count") });
                Assert.False(keys.Greyed("Layer B"));
            }
        }

        [Fact]
        public void LayerBSegmentCountLeavesTheRestToLayerCAndTheirModTypesAreSet()
        {
            using (Keys keys = IsdbT().Press("Layer B"))
            {
                // With Layer A at its default of 1, Layer B at 4 leaves 8 for Layer C (1 + 4 + 8 =
                // 13).
                keys.Type("4").Press("Mod Type", "QPSK", "Back");
                Assert.Equal(new[] { "Layer B\n[4 Seg,QPSK]", "Layer C\n[8 Seg,64QAM]" }, new[] { keys.Column[3], keys.Column[4] });

                keys.Press("Layer C", "Mod Type", "16QAM");
                Assert.Equal(ModType.QAM16, keys.Value("Layer C Mod Type"));
                keys.Press("Back");
                Assert.Equal("Layer C\n[8 Seg,16QAM]", keys.Column[4]);
            }
        }

        [Fact]
        public void LayerCModTypeIsGreyedWithNoSegments()
        {
            using (Keys keys = new Keys())
            {
                // Opens the Layer C panel directly with the defaults, under which Layer C has 0
                // segments.
                PanelBase.SetContext(new SoftPanelActivationInfo(typeof(LayerCPanelInfo)));
                Assert.True(keys.Greyed("Mod Type"));
            }
        }

        [Fact]
        public void AnUnknownModTypeIsLabelledQpsk()
        {
            using (Keys keys = new Keys())
            {
                // The value 0 is written straight into the data dictionary before the ISDB-T panel
                // is first shown; its label is expected to read QPSK.
                keys.Data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer B Mod Type").Value = 0;
                keys.Press("Mode Setup", "Radio Std", "ISDB-T");
                Assert.Equal("Layer B\n[12 Seg,QPSK]", keys.Column[3]);
            }
        }

        [Fact]
        public void IsdbTsbSegmentNumberLayersAndCenterSubChannel()
        {
            using (Keys keys = new Keys().Press("Mode Setup", "Radio Std", "ISDB-Tsb"))
            {
                // Layer B is greyed before any Seg Num choice; with 3 Seg, Layer A keeps 1 segment
                // and Layer B is expected to get the other 2.
                Assert.True(keys.Greyed("Layer B"));
                keys.Press("Seg Num", "3 Seg");
                Assert.Equal(SegNum.Seg3, keys.Value("SegNumEnum"));
                Assert.Equal("Layer B\n[2 Seg,QPSK]", keys.Column[3]);
                Assert.False(keys.Greyed("Layer B"));

                keys.Press("Layer A");
                Assert.Equal(new[] { "Layer A", "Segment Count\n1", "Mod Type\nQPSK", "Back" }, keys.Column);
                keys.Press("Mod Type", "64QAM", "Back", "Layer B", "Mod Type", "16QAM", "Back");
                // ISDB-Tsb mod types have their own parameters: Layer A Mod Type Tsb becomes 64QAM
                // while the ISDB-T Layer A Mod Type stays QPSK.
                Assert.Equal(new object[] { ModType.QAM64, ModType.QPSK, ModType.QAM16 }, new[] { keys.Value("Layer A Mod Type Tsb"), keys.Value("Layer A Mod Type"), keys.Value("Layer B Mod Type Tsb") });
                Assert.Equal(new[] { "Layer A\n[1 Seg,64QAM]", "Layer B\n[2 Seg,16QAM]" }, new[] { keys.Column[2], keys.Column[3] });

                keys.Press("Center Sub-channel").Type("30");
                Assert.Equal(30, keys.Value("Center Sub-channel"));
                // 30 is kept as typed, but 50 is expected to leave 41, which the active function
                // line shows.
                keys.Type("50");
                Assert.Equal("Center Sub-channel: 41", keys.ActiveFunction);

                keys.Press("Seg Num", "1 Seg");
                // At 1 Seg Layer A holds the only segment, so Layer B drops to 0 and greys while
                // keeping 16QAM.
                Assert.Equal("Layer B\n[0 Seg,16QAM]", keys.Column[3]);
                Assert.True(keys.Greyed("Layer B"));
            }
        }

        [Fact]
        public void IsdbTsbLayerBModTypeIsGreyedWithOneSegment()
        {
            using (Keys keys = new Keys())
            {
                PanelBase.SetContext(new SoftPanelActivationInfo(typeof(LayerBTsbPanelInfo)));
                Assert.True(keys.Greyed("Mod Type"));
            }
        }
    }
}
