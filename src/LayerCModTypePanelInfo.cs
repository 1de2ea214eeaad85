/*
 * Builds the panel for choosing Layer C's modulation: QPSK, 16QAM and 64QAM keys joined in one
 * one-of-n list bound to "Layer C Mod Type". Unlike the Layer B version, the binding does not
 * depend on Radio Std. Choosing any key returns to the previous panel, which is the Layer C panel
 * whose mod-type key branches here.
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
    public class LayerCModTypePanelInfo : SoftPanelInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;

		protected IOneOfNSelectionSoftKeyInfo m_QPSK;
		protected IOneOfNSelectionSoftKeyInfo m_QAM16;
		protected IOneOfNSelectionSoftKeyInfo m_QAM64;

		public LayerCModTypePanelInfo(IDataDictionary data) : base(data)
        {
            m_data = data;
            // Strings are looked up in the resources tied to ModeSetupPanelInfo, shared with the
            // other ISDB-T panels.
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            InitializeLayerCModTypePanel();
            base.SkipLogging = true;
        }

		private void InitializeLayerCModTypePanel()
        {
            // Matches the help id of the mod-type key on the Layer C panel.
            this.HelpContext = 40264;
            // The field is still null when it is passed in. Later lines configure the returned
            // instance.
            this.m_QPSK = SoftKeyInfoFactory.CreateInstance(m_QPSK);
            this.m_QAM16 = SoftKeyInfoFactory.CreateInstance(m_QAM16);
            this.m_QAM64 = SoftKeyInfoFactory.CreateInstance(m_QAM64);

            //
            // QpskKey
            //
            this.m_QPSK.ButtonStyle = ImmediateActionStyle.Regular;
            this.m_QPSK.LabelText1 = m_res.GetString("QPSKLabelText1");
            this.m_QPSK.Name = "QPSK";
            this.m_QPSK.UserEnabled = false;
            // ButtonData carries the enumModType value this key represents in the bound list.
            this.m_QPSK.ButtonData = ISDBTModeParamStateFactory.enumModType.QPSK;
            // Branch to Previous
            this.m_QPSK.BranchContext = SoftPanelInfo.ReturnToPrevious;
            // Positions 0, 1 and 2 give the order QPSK, 16QAM, 64QAM.
            this.m_QPSK.Position = 0;

            //
            // QAM16Key
            //
            this.m_QAM16.ButtonStyle = ImmediateActionStyle.Regular;
            this.m_QAM16.LabelText1 = m_res.GetString("QAM16LabelText1");
            this.m_QAM16.Name = "QAM16";
            this.m_QAM16.UserEnabled = false;
            this.m_QAM16.ButtonData = ISDBTModeParamStateFactory.enumModType.QAM16;
            // Branch to Previous
            this.m_QAM16.BranchContext = SoftPanelInfo.ReturnToPrevious;
            this.m_QAM16.Position = 1;

            //
			// QAM64 Key
			//
            this.m_QAM64.ButtonStyle = ImmediateActionStyle.Regular;
            this.m_QAM64.LabelText1 = m_res.GetString("QAM64LabelText1");
            this.m_QAM64.Name = "QAM64";
            this.m_QAM64.UserEnabled = false;
            this.m_QAM64.ButtonData = ISDBTModeParamStateFactory.enumModType.QAM64;
            // Branch to Previous
            this.m_QAM64.BranchContext = SoftPanelInfo.ReturnToPrevious;
            this.m_QAM64.Position = 2;

			// Grouping makes the three keys mutually exclusive choices over one parameter.
			OneOfNInfoList modTypeOneOfN = 
                new OneOfNInfoList( new IOneOfNSelectionInfo[] {
                    m_QPSK,
                    m_QAM16,
                    m_QAM64
                    });
            // Bind Mod Type 
            modTypeOneOfN.BindParameter = m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer C Mod Type");
			// The list is registered with the panel before the keys themselves are added.
			this.OneOfNInfoListCollection.Add(modTypeOneOfN);

			this.Add(m_QPSK);
            this.Add(m_QAM16);
            this.Add(m_QAM64);

			// Uses the same "ModTypeTitle" string as the Layer B mod-type panel.
			this.Title = m_res.GetString("ModTypeTitle");
        }
	}
}
