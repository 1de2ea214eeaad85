using System;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;

namespace Agilent.SA.Measurements
{
    /// <summary>
    /// The ISDB-T mode parameters, their enums, and the segment rules that tie them together.
    /// </summary>
    public static class ISDBTModeParamStateFactory
    {
        #region Enums

        public enum enumRadioStd { IsdbT, IsdbTsb, IsdbTmm }

        public enum enumRadioBW { BW_6_MHz, BW_7_MHz, BW_8_MHz }

        public enum enumMode { eMode2k, eMode4k, eMode8k }

        public enum enumGaurdInterval { e_GI4, e_GI8, e_GI16, e_GI32 }

        /// <summary>
        /// The numbers are those that getLayerIndirectText reads.
        /// </summary>
        public enum enumModType { QPSK = 1, QAM16 = 2, QAM64 = 3 }

        /// <summary>
        /// ISDB-Tsb segment number; only Seg3 has a Layer B.
        /// </summary>
        public enum enumSegNum { Seg1 = 1, Seg3 = 3 }

        #endregion

        /// <summary>
        /// Segments in an ISDB-T channel.
        /// </summary>
        private const int TotalSegments = 13;

        #region Parameters

        /// <summary>
        /// Adds the mode parameters with their defaults. ISDB-T: Layer A holds 1 to 13 segments
        /// (1 while partial reception is on), Layer B at most what A leaves, Layer C the rest.
        /// A change of Layer A keeps Layer C where it fits and gives Layer B what is left.
        /// ISDB-Tsb: Layer A is 1 segment, Layer B 0 with Seg1 and 2 with Seg3.
        /// </summary>
        public static void CreateParameters(DataDictionary data)
        {
            data.Add("Radio Std", new EnumParameter(enumRadioStd.IsdbT));
            data.Add("Radio BW", new EnumParameter(enumRadioBW.BW_6_MHz));
            data.Add("Mode", new EnumParameter(enumMode.eMode8k));
            data.Add("GI", new EnumParameter(enumGaurdInterval.e_GI8));

            BooleanParameter partialReception = new BooleanParameter(true);
            IntParameter layerA = new IntParameter(1, 1, TotalSegments);
            IntParameter layerB = new IntParameter(12, 0, TotalSegments);
            IntParameter layerC = new IntParameter(0, 0, TotalSegments);
            EventHandler segmentRule = delegate(object sender, EventArgs e)
            {
                if (partialReception.Value)
                {
                    layerA.Value = 1;
                }

                if (sender != layerB)
                {
                    layerB.Value = Math.Max(0, TotalSegments - layerA.Value - layerC.Value);
                }
                else if (layerB.Value > TotalSegments - layerA.Value)
                {
                    layerB.Value = TotalSegments - layerA.Value;
                }

                layerC.Value = TotalSegments - layerA.Value - layerB.Value;
            };
            partialReception.ValueChanged += segmentRule;
            layerA.ValueChanged += segmentRule;
            layerB.ValueChanged += segmentRule;
            data.Add("PartialReception", partialReception);
            data.Add("Layer A Segment Count", layerA);
            data.Add("Layer B Segment Count", layerB);
            data.Add("Layer C Segment Count", layerC);
            data.Add("Layer A Mod Type", new EnumParameter(enumModType.QPSK));
            data.Add("Layer B Mod Type", new EnumParameter(enumModType.QAM64));
            data.Add("Layer C Mod Type", new EnumParameter(enumModType.QAM64));

            EnumParameter segNum = new EnumParameter(enumSegNum.Seg1);
            IntParameter layerBTsb = new IntParameter(0, 0, 2);
            segNum.ValueChanged += delegate
            {
                layerBTsb.Value = (enumSegNum)segNum.Value == enumSegNum.Seg3 ? 2 : 0;
            };
            data.Add("SegNumEnum", segNum);
            data.Add("Layer A Segment Count Tsb", new IntParameter(1, 1, 1));
            data.Add("Layer B Segment Count Tsb", layerBTsb);
            data.Add("Layer A Mod Type Tsb", new EnumParameter(enumModType.QPSK));
            data.Add("Layer B Mod Type Tsb", new EnumParameter(enumModType.QPSK));
            data.Add("Center Sub-channel", new IntParameter(22, 0, 41));
        }

        #endregion
    }
}
