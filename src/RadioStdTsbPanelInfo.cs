/*
 * Builds the ISDB-Tsb sub-panel. It has a segment-number branch key leading to SegNumPanelInfo,
 * Layer A and B branch keys labelled "[count Seg,modulation]", and a Center Sub-channel
 * active-function key. All of its layer lookups use the "… Tsb" parameter keys, which are separate
 * from the ISDB-T ones. The constructor caches four parameters, and ConnectEvents subscribes label
 * refreshes to them. ConnectEvents also enables or disables Layer B once, from SegNumEnum.
 * Activating the panel rebuilds both labels.
 */
using System;
using System.Text;
using System.Resources;
using Agilent.SA.Application;
using Agilent.SA.Measurements;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Agilent.SA.ISDBT.Properties;

namespace Agilent.SA.ISDBT
{
    internal class RadioStdTsbPanelInfo : SoftPanelInfo
    {
        #region Declaration and definition

        /// <summary>
        /// Shows the current SegNumEnum choice through SelectedDataParameter; pressing it branches
        /// to SegNumPanelInfo, where the value is picked.
        /// </summary>
        protected IOneOfNBranchSoftKeyInfo m_SegNum;
        protected IBranchSoftKeyInfo m_LayerA;
        protected IBranchSoftKeyInfo m_LayerB;
        /// <summary>
        /// Bound to the "Center Sub-channel" integer parameter, so the key shows its value and
        /// activates it for entry.
        /// </summary>
        protected IActiveFunctionSoftKeyInfo m_CenterSubChan; 

        private InstInterfaces.IDataDictionary m_data;

        //Data Source Bindings
        private Keysight.SA.Data.IIntParameter m_LayerASegCount;
        private Keysight.SA.Data.IIntParameter m_LayerBSegCount;
        private Keysight.SA.Data.IEnumParameter m_LayerAModType;           //DataSource
        private Keysight.SA.Data.IEnumParameter m_LayerBModType;           //DataSource

        #endregion

        #region Class Constructors

        public RadioStdTsbPanelInfo(Agilent.SA.InstInterfaces.IDataDictionary data)
            : base(data)
        {
            // Must be set before InitializeComponent, because building the layer labels reads
            // m_data.
            m_data = data;

            m_LayerASegCount = data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer A Segment Count Tsb");
            m_LayerBSegCount = data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer B Segment Count Tsb");
            m_LayerAModType = data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer A Mod Type Tsb");
            // These four objects are the event sources that ConnectEvents and DisconnectEvents
            // must attach to and detach from symmetrically.
            m_LayerBModType = data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer B Mod Type Tsb");

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ResourceManager resManager
                = new ResourceManager(typeof(ModeSetupPanelInfo));

            //main soft-label
            this.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TSB;
            m_SegNum = SoftKeyInfoFactory.CreateInstance(m_SegNum);
            m_LayerA = SoftKeyInfoFactory.CreateInstance(m_LayerA);
            m_LayerB = SoftKeyInfoFactory.CreateInstance(m_LayerB);
            m_CenterSubChan = SoftKeyInfoFactory.CreateInstance(m_CenterSubChan);  

            //Sub soft-labels
            m_SegNum.ButtonStyle = OneOfNBranchStyle.Normal;
            m_SegNum.LabelText1 = resManager.GetString("SegNumLabelText1");
            m_SegNum.BranchContext = new SoftPanelActivationInfo(typeof(SegNumPanelInfo));
            m_SegNum.SelectedDataParameter = m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("SegNumEnum");
            m_SegNum.Position = 0;
            m_SegNum.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TSB_SegNum;

            m_LayerA.ButtonStyle = BranchStyle.Indirect;
            m_LayerA.LabelText1 = resManager.GetString("LayerALabelText1");
            m_LayerA.UserEnabled = true;

            m_LayerA.IndirectText = getLayerIndirectText("Layer A Segment Count Tsb", "Layer A Mod Type Tsb");
            m_LayerA.BranchContext = new SoftPanelActivationInfo(typeof(LayerATsbPanelInfo));
            m_LayerA.Position = 1;
            m_LayerA.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TSB_LayerA;

            m_LayerB.ButtonStyle = BranchStyle.Indirect;
            m_LayerB.LabelText1 = resManager.GetString("LayerBLabelText1");
            m_LayerB.UserEnabled = true;

            m_LayerB.IndirectText = getLayerIndirectText("Layer B Segment Count Tsb", "Layer B Mod Type Tsb");
            m_LayerB.BranchContext = new SoftPanelActivationInfo(typeof(LayerBTsbPanelInfo));
            m_LayerB.Position = 2;
            m_LayerB.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TSB_LayerB;
 
            //Center-Subchannel Active Function Button
            m_CenterSubChan.ButtonStyle = ActiveFunctionStyle.StateAndActivation;
            m_CenterSubChan.LabelText1 = resManager.GetString("CenterSubChanLabelText1");
            m_CenterSubChan.LabelText2 = resManager.GetString("CenterSubChanLabelText2");
            m_CenterSubChan.UserEnabled = true;
            m_CenterSubChan.SelectedDataParameter =
                m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Center Sub-channel");
            m_CenterSubChan.Position = 3;
            m_CenterSubChan.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TSB_CenterSubChannel;

            //Add the Subsoftkeys to the Panel
            this.Add(m_SegNum);
            this.Add(m_LayerA);
            this.Add(m_LayerB);
            this.Add(m_CenterSubChan); 

            //Set the panel title
            this.Title = resManager.GetString("ISDBTSBLabelText1");

            //Add event for Active Context
            this.ActiveContext += new System.EventHandler(OnActiveContext);


        }

        protected override void ConnectEvents()
        {
            base.ConnectEvents();
            //Change the layer indirect texts when a segment count or ModType changes
            m_LayerASegCount.ValueChanged += OnLayerSegCountorModTypeValueChanged;
            m_LayerBSegCount.ValueChanged += OnLayerSegCountorModTypeValueChanged;
            m_LayerAModType.ValueChanged += OnLayerSegCountorModTypeValueChanged;
            m_LayerBModType.ValueChanged += OnLayerSegCountorModTypeValueChanged;


            // Layer B is disabled when SegNumEnum is Seg1 and enabled otherwise; this is only checked
            // on connect, not when SegNumEnum changes.
            if ((int)m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("SegNumEnum").Value
                == (int)ISDBTModeParamStateFactory.enumSegNum.Seg1)
            {
                this.m_LayerB.Enabled = false;
            }
            else this.m_LayerB.Enabled = true;

        }

        protected override void DisconnectEvents()
        {
            base.DisconnectEvents();
            m_LayerASegCount.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
            m_LayerBSegCount.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
            m_LayerAModType.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
            // Detaches exactly the four handlers attached in ConnectEvents; the Layer B enabled
            // state set there is left as it is.
            m_LayerBModType.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
        }

        /// <summary>
        /// Only the labels are refreshed on activation; Layer B's enabled state is decided in
        /// ConnectEvents.
        /// </summary>
        private void OnActiveContext(object sender, EventArgs e)
        {
            m_LayerA.IndirectText = getLayerIndirectText("Layer A Segment Count Tsb", "Layer A Mod Type Tsb");
            m_LayerB.IndirectText = getLayerIndirectText("Layer B Segment Count Tsb", "Layer B Mod Type Tsb");
        }

        /// <summary>
        /// The sender is ignored; both labels are rebuilt whichever of the four parameters changed.
        /// </summary>
        private void OnLayerSegCountorModTypeValueChanged(object sender, EventArgs e)
        {
            m_LayerA.IndirectText = getLayerIndirectText("Layer A Segment Count Tsb", "Layer A Mod Type Tsb");
            m_LayerB.IndirectText = getLayerIndirectText("Layer B Segment Count Tsb", "Layer B Mod Type Tsb");
        }

        /// <summary>
        /// Same label format as the ISDB-T panel, e.g. count 1 and mod type QAM16 give "[1 Seg,16QAM]".
        /// </summary>
        private string getLayerIndirectText(string LayerSegCountKey, string LayerModTypeKey)
        {
            string OutputString = "[";
            OutputString = OutputString + (m_data.SafeGet<Keysight.SA.Data.IIntParameter>(LayerSegCountKey).Value).ToString() + " Seg,";

            // The same mapping as the ISDB-T panel: QAM16 and QAM64 get their own text, and every
            // other value shows as QPSK.
            int iLayerModType = (int)m_data.SafeGet<Keysight.SA.Data.IEnumParameter>(LayerModTypeKey).Value;
            switch (iLayerModType)
            {
                case (int)ISDBTModeParamStateFactory.enumModType.QAM16:
                    OutputString = OutputString + "16QAM]";
                    break;
                case (int)ISDBTModeParamStateFactory.enumModType.QAM64:
                    OutputString = OutputString + "64QAM]";
                    break;
                // Values other than 16QAM or 64QAM fall back to QPSK.
                case (int)ISDBTModeParamStateFactory.enumModType.QPSK:
                default:
                    OutputString = OutputString + "QPSK]";
                    break;
            }
            return OutputString;
        }
        #endregion
    }

}
