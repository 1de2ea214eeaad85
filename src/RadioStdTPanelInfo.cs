/*
 * Builds the ISDB-T sub-panel: a partial-reception On/Off key and branch keys for Layers A, B and
 * C, each labelled "[count Seg,modulation]". The constructor caches the segment-count, modulation
 * and partial-reception parameters before building the keys. ConnectEvents and DisconnectEvents
 * attach and detach the same handlers on those cached objects. Panel activation and the handlers
 * run the same two steps: disable Layer B or C when its segment count is zero, and rebuild the
 * labels through getLayerIndirectText from values read freshly out of the data dictionary.
 */
using System;
using System.Text;
using System.Resources;

using Agilent.SA.Application;
using Agilent.SA.Measurements;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;
using Agilent.SA.ISDBT.Properties;

namespace Agilent.SA.ISDBT
{
    internal class RadioStdTPanelInfo : SoftPanelInfo
    {
        #region Declaration and definition

        protected IRotarySoftKeyInfo m_PartialReception;
        protected IBranchSoftKeyInfo m_LayerA;
        protected IBranchSoftKeyInfo m_LayerB;
        protected IBranchSoftKeyInfo m_LayerC;
        /// <summary>
        /// Same dictionary as the base class; the handlers look values up here by key each time
        /// instead of using the cached fields below.
        /// </summary>
        private IDataDictionary m_data;

        //Data Source Bindings
        private Keysight.SA.Data.IIntParameter m_LayerASegCount;
        /// <summary>
        /// These cached parameters are the event sources, so subscribing and unsubscribing must use
        /// the same instances or handlers would be left attached.
        /// </summary>
        private Keysight.SA.Data.IIntParameter m_LayerBSegCount;

        private Keysight.SA.Data.IEnumParameter m_LayerAModType;           //DataSource
        private Keysight.SA.Data.IEnumParameter m_LayerBModType;           //DataSource
        private Keysight.SA.Data.IEnumParameter m_LayerCModType;           //DataSource
        private Keysight.SA.Data.IBooleanParameter m_PRFlag;                //DataSource

        #endregion

#region Class Constructors
        public RadioStdTPanelInfo(Agilent.SA.InstInterfaces.IDataDictionary data)
            : base(data)
        {
            m_data = data;

            m_LayerASegCount = data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer A Segment Count");
            m_LayerBSegCount = data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer B Segment Count");
            m_LayerAModType = data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer A Mod Type");
            m_LayerBModType = data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer B Mod Type");
            m_LayerCModType = data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer C Mod Type");
            m_PRFlag = data.SafeGet<Keysight.SA.Data.IBooleanParameter>("PartialReception");

            // Must come after m_data is set, because InitializeComponent computes the layer labels
            // through getLayerIndirectText, which reads m_data.
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates the four keys, fills in their text, style and help, and gives each layer key a
        /// starting label from the current parameter values. Panel order follows Position 0–3.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resManager
                = new ResourceManager(typeof(ModeSetupPanelInfo));

            //main soft-label
            HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T;
            m_PartialReception = SoftKeyInfoFactory.CreateInstance(m_PartialReception);
            m_LayerA = SoftKeyInfoFactory.CreateInstance(m_LayerA);
            m_LayerB = SoftKeyInfoFactory.CreateInstance(m_LayerB);
            m_LayerC = SoftKeyInfoFactory.CreateInstance(m_LayerC);

            //Sub soft-label initializations
            m_PartialReception.ButtonStyle = RotaryStyle.Dual;
            m_PartialReception.LabelText1 = resManager.GetString("PartialReceptionLabelText1");
            m_PartialReception.LabelText2 = resManager.GetString("PartialReceptionLabelText2");
            m_PartialReception.UserEnabled = true;
            m_PartialReception.SelectedBooleanParameter =
                    _dataDictionary.SafeGet<Keysight.SA.Data.IBooleanParameter>("PartialReception");
            m_PartialReception.AddElement("On", true);
            m_PartialReception.AddElement("Off", false);
            m_PartialReception.Position = 0;

            m_PartialReception.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T_PartialReception;


            m_LayerA.ButtonStyle = BranchStyle.Indirect;
            m_LayerA.LabelText1 = resManager.GetString("LayerALabelText1");
            m_LayerA.UserEnabled = true;
            m_LayerA.IndirectText = getLayerIndirectText("Layer A Segment Count", "Layer A Mod Type");
            m_LayerA.BranchContext = new SoftPanelActivationInfo(typeof(LayerAPanelInfo));
            m_LayerA.Position = 1;
            m_LayerA.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T_LayerA;

            m_LayerB.ButtonStyle = BranchStyle.Indirect;
            m_LayerB.LabelText1 = resManager.GetString("LayerBLabelText1");
            m_LayerB.UserEnabled = true;
            m_LayerB.IndirectText = getLayerIndirectText("Layer B Segment Count", "Layer B Mod Type");
            m_LayerB.BranchContext = new SoftPanelActivationInfo(typeof(LayerBPanelInfo));
            m_LayerB.Position = 2;
            m_LayerB.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T_LayerB;

            m_LayerC.ButtonStyle = BranchStyle.Indirect;
            m_LayerC.LabelText1 = resManager.GetString("LayerCLabelText1");
            m_LayerC.UserEnabled = true;
            m_LayerC.IndirectText = getLayerIndirectText("Layer C Segment Count", "Layer C Mod Type");
            m_LayerC.BranchContext = new SoftPanelActivationInfo(typeof(LayerCPanelInfo));
            m_LayerC.Position = 3;
            m_LayerC.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T_LayerC;

            this.Add(m_PartialReception);
            this.Add(m_LayerA);
            this.Add(m_LayerB);
            this.Add(m_LayerC);

            //Set the panel title
            this.Title = resManager.GetString("ISDBTLabelText1");

            //Add event for Active Context
            this.ActiveContext += new System.EventHandler(OnActiveContext);
        }


        protected override void ConnectEvents()
        {
            // The base connection runs first, then the handlers are attached, so label updates
            // only happen while events are connected.
            base.ConnectEvents();
            //Change layer segment and ModType indirect texts when Seg Count = 0
            //e.g. when we switch to ISDB-Tmm panel.
            // this is when the changes take place
            m_LayerASegCount.ValueChanged += OnLayerSegCountorModTypeValueChanged;
            m_LayerBSegCount.ValueChanged += OnLayerSegCountorModTypeValueChanged;
            m_LayerAModType.ValueChanged += OnLayerSegCountorModTypeValueChanged;
            m_LayerBModType.ValueChanged += OnLayerSegCountorModTypeValueChanged;
            m_LayerCModType.ValueChanged += OnLayerSegCountorModTypeValueChanged;
            //Enable/disable layer buttons when PartialReception is switched On/Off
            m_PRFlag.ValueChanged += OnPRFlagValueChanged;
        }

        protected override void DisconnectEvents()
        {
            base.DisconnectEvents();
            m_LayerASegCount.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
            m_LayerBSegCount.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
            m_LayerAModType.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
            m_LayerBModType.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
            m_LayerCModType.ValueChanged -= OnLayerSegCountorModTypeValueChanged;
            // Removes exactly the handlers added in ConnectEvents; any handler added there must
            // also be removed here.
            m_PRFlag.ValueChanged -= OnPRFlagValueChanged;
        }

        /// <summary>
        /// Runs when the panel becomes active, so enabled states and labels match current values
        /// even without a subscribed parameter firing. Layer A's enabled state is not changed
        /// anywhere in this panel.
        /// </summary>
        private void OnActiveContext(object sender, EventArgs e)
        {
            //disable Layer B button appropriately
            if (m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer B Segment Count").Value == 0)
            {
                // A layer with zero segments gets a disabled branch key; for example, a Layer B
                // count of 0 turns the Layer B key off, and any nonzero count turns it back on.
                this.m_LayerB.Enabled = false;
            }
            else this.m_LayerB.Enabled = true;
            //disable Layer C button appropriately
            if (m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer C Segment Count").Value == 0)
            {
                this.m_LayerC.Enabled = false;
            }
            else this.m_LayerC.Enabled = true;


            m_LayerA.IndirectText = getLayerIndirectText("Layer A Segment Count", "Layer A Mod Type");
            m_LayerB.IndirectText = getLayerIndirectText("Layer B Segment Count", "Layer B Mod Type");
            m_LayerC.IndirectText = getLayerIndirectText("Layer C Segment Count", "Layer C Mod Type");
        }

        /// <summary>
        /// Shared by all five subscribed parameters. The sender is ignored, and all three labels
        /// are rebuilt whichever value changed.
        /// </summary>
        private void OnLayerSegCountorModTypeValueChanged(object sender, EventArgs e)
        {
            if (m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer B Segment Count").Value == 0)
            {
                this.m_LayerB.Enabled = false;
            }
            else this.m_LayerB.Enabled = true;
            if (m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer C Segment Count").Value == 0)
            {
                this.m_LayerC.Enabled = false;
            }
            else this.m_LayerC.Enabled = true;
            m_LayerA.IndirectText = getLayerIndirectText("Layer A Segment Count", "Layer A Mod Type");
            m_LayerB.IndirectText = getLayerIndirectText("Layer B Segment Count", "Layer B Mod Type");
            m_LayerC.IndirectText = getLayerIndirectText("Layer C Segment Count", "Layer C Mod Type");
        }

        /// <summary>
        /// Reads only the Layer B and C segment counts, not the partial-reception flag itself, and
        /// leaves the labels alone.
        /// </summary>
        private void OnPRFlagValueChanged(object sender, EventArgs e)
        {
            if (m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer B Segment Count").Value == 0)
            {
                this.m_LayerB.Enabled = false;
            }
            else this.m_LayerB.Enabled = true;
            if (m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer C Segment Count").Value == 0)
            {
                this.m_LayerC.Enabled = false;
            }
            else this.m_LayerC.Enabled = true;
        }

        /// <summary>
        /// Builds the layer key label, e.g. count 13 and mod type QAM64 give "[13 Seg,64QAM]".
        /// </summary>
        private string getLayerIndirectText(string LayerSegCountKey, string LayerModTypeKey)
        {
            // Built by string concatenation, for example a count of 0 and mod type QPSK give "[0
            // Seg,QPSK]".
            string OutputString = "[";
            OutputString = OutputString + (m_data.SafeGet<Keysight.SA.Data.IIntParameter>(LayerSegCountKey).Value).ToString() + " Seg,";

            // The enum value is cast to int so it can be compared against the enumModType members.
            int iLayerModType = (int)m_data.SafeGet<Keysight.SA.Data.IEnumParameter>(LayerModTypeKey).Value;
            switch (iLayerModType)
            {
                case (int)ISDBTModeParamStateFactory.enumModType.QAM16:
                    OutputString = OutputString + "16QAM]";
                    break;
                case (int)ISDBTModeParamStateFactory.enumModType.QAM64:
                    OutputString = OutputString + "64QAM]";
                    break;
                // Any value other than 16QAM or 64QAM, including unknown ones, is shown as QPSK.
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
