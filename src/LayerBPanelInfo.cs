/*
 * Builds the Layer B setup panel with two keys: a segment-count key bound to the integer parameter
 * "Layer B Segment Count", and a mod-type key that shows "Layer B Mod Type" and branches to
 * LayerBModTypePanelInfo. The segment-count key is made the panel's active function. Each time the
 * ActiveContext event fires, the mod-type key is enabled or disabled from the current segment
 * count, so a layer with no segments offers no modulation choice.
 */
using System;
using System.Text;
using System.Resources;

using Agilent.SA.InstInterfaces;
using Agilent.SA.Application;
using Agilent.SA.AppCommon;
using Agilent.SA.Measurements;

namespace Agilent.SA.ISDBT
{
    public class LayerBPanelInfo : SoftPanelInfo
    {
        /// <summary>
        /// Kept so the activation handler can read the segment count again later.
        /// </summary>
        private IDataDictionary m_data;
        private ResourceManager m_res;

        protected IActiveFunctionSoftKeyInfo m_LayerBSegCount;
        protected IOneOfNBranchSoftKeyInfo m_LayerBModType;


        public LayerBPanelInfo(IDataDictionary data) : base(data)
        {
            m_data = data;
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            InitializeLayerBPanel();
        }

        private void InitializeLayerBPanel()
        {
            this.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T_LayerB;
            this.m_LayerBSegCount = SoftKeyInfoFactory.CreateInstance(m_LayerBSegCount);
            // Both fields are null until these factory calls return, so they must run before any
            // key property is set.
            this.m_LayerBModType = SoftKeyInfoFactory.CreateInstance(m_LayerBModType);

            //
            // SegCountKey
            //
            this.m_LayerBSegCount.ButtonStyle = ActiveFunctionStyle.Regular;
            this.m_LayerBSegCount.LabelText1 = m_res.GetString("LayerSegNumLabelText1");
            this.m_LayerBSegCount.UserEnabled = false;
            // Bind Segment Count
            this.m_LayerBSegCount.SelectedDataParameter = m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer B Segment Count");
            this.m_LayerBSegCount.Position = 0;
            // Help id 40261 for the count key. The 40262 set below matches the help context of the
            // mod-type panel this key opens.
            this.m_LayerBSegCount.HelpContext = 40261;

            //
            // ModTypeKey
            //
            this.m_LayerBModType.ButtonStyle = OneOfNBranchStyle.ActiveFunction;
            this.m_LayerBModType.LabelText1 = m_res.GetString("LayerModTypeLabelText1");
            this.m_LayerBModType.LabelText2 = m_res.GetString("LayerModTypeLabelText2");
            this.m_LayerBModType.UserEnabled = true;
            // Branch to this panel when the key is pressed
            this.m_LayerBModType.BranchContext = new SoftPanelActivationInfo(typeof(LayerBModTypePanelInfo));
            // Bind Mod Type
            this.m_LayerBModType.SelectedDataParameter = m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer B Mod Type");
            this.m_LayerBModType.Position = 1;
            this.m_LayerBModType.HelpContext = 40262;

            
            this.Add(m_LayerBSegCount);
            this.Add(m_LayerBModType);

            this.Title = m_res.GetString("LayerBTitle");

            // Subscribed only after both keys exist, because the handler writes to
            // m_LayerBModType.
            this.ActiveContext += new EventHandler(OnActiveContext);

            //Set m_LayerBSegCount as the active function.
			if (m_LayerBSegCount != null)
                this.ActiveFunction = m_LayerBSegCount;
        }

        void OnActiveContext(object sender, EventArgs e)
        {
            // The value is read fresh on every activation: a count of 0 disables the mod-type key,
            // and any other value, for example 3, enables it.
            if (m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer B Segment Count").Value == 0)
                    m_LayerBModType.Enabled = false;
            else
                m_LayerBModType.Enabled = true;
       }
     }
}
