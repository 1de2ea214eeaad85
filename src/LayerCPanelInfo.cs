/*
 * Builds the Layer C setup panel around a mod-type branch key that displays "Layer C Mod Type" and
 * opens LayerCModTypePanelInfo. Each time the ActiveContext event fires, that key is enabled only
 * while "Layer C Segment Count" is nonzero, so a layer with no segments offers no modulation
 * choice.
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
    public class LayerCPanelInfo : SoftPanelInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;

        protected IActiveFunctionSoftKeyInfo m_LayerCSegCount;
        protected IOneOfNBranchSoftKeyInfo m_LayerCModType;


        public LayerCPanelInfo(IDataDictionary data) : base(data)
        {
            m_data = data;
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            InitializeLayerCPanel();
        }

        private void InitializeLayerCPanel()
        {
            this.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T_LayerC;
			this.m_LayerCSegCount = SoftKeyInfoFactory.CreateInstance(m_LayerCSegCount);
            // Both key fields are null until these calls return, so every property assignment
            // below depends on them.
            this.m_LayerCModType = SoftKeyInfoFactory.CreateInstance(m_LayerCModType);

            //
            // SegCountKey
            //
            this.m_LayerCSegCount.ButtonStyle = ActiveFunctionStyle.Regular;
            this.m_LayerCSegCount.LabelText1 = m_res.GetString("LayerSegNumLabelText1");
            // Bind Segment Count
            this.m_LayerCSegCount.SelectedDataParameter = m_data.SafeGet<Keysight.SA.Data.IIntParameter>("Layer C Segment Count");
            this.m_LayerCSegCount.Enabled = false;
            this.m_LayerCSegCount.Position = 0;

            //
            // ModTypeKey
            //
            this.m_LayerCModType.ButtonStyle = OneOfNBranchStyle.ActiveFunction;
            this.m_LayerCModType.LabelText1 = m_res.GetString("LayerModTypeLabelText1");
            this.m_LayerCModType.LabelText2 = m_res.GetString("LayerModTypeLabelText2");
            // Besides UserEnabled, the key's Enabled state is also switched by the activation
            // handler.
            this.m_LayerCModType.UserEnabled = false;
            // Branch to this panel when the key is pressed
            this.m_LayerCModType.BranchContext = new SoftPanelActivationInfo(typeof(LayerCModTypePanelInfo));
            // Bind Mod Type
            this.m_LayerCModType.SelectedDataParameter = m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer C Mod Type");
            this.m_LayerCModType.Position = 1;
            // Same help id as the LayerCModTypePanelInfo panel that this key branches to.
            this.m_LayerCModType.HelpContext = 40264;

            
			this.Add(m_LayerCModType);

            this.Title = m_res.GetString("LayerCTitle");
            // Subscribed after the mod-type key exists, because the handler writes to it.
            this.ActiveContext += new EventHandler(OnActiveContext);
        }
        void OnActiveContext(object sender, EventArgs e)
        {
            // Reads through the base class's _dataDictionary rather than m_data. A count of 0
            // disables the mod-type key, and a count such as 2 enables it.
            if (_dataDictionary.SafeGet<Keysight.SA.Data.IIntParameter>("Layer C Segment Count").Value == 0)
                    m_LayerCModType.Enabled = false;
            else
                m_LayerCModType.Enabled = true;
        }
    }
}
