/*
 * Builds the soft-key panel for choosing Layer B's modulation. It has three one-of-n keys for
 * QPSK, 16QAM and 64QAM, grouped into a single list that is bound to an enum parameter from the
 * data dictionary. All setup runs once from the constructor, so the Radio Std value read at that
 * moment fixes which parameter the list is bound to. Every key returns to the previous panel after
 * a choice, which is the Layer B panel whose mod-type key branches here.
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
    public class LayerBModTypePanelInfo : SoftPanelInfo
    {
        /// <summary>
        /// The same dictionary that is handed to the base constructor. It is read here for Radio
        /// Std and for the mod-type parameter to bind.
        /// </summary>
        private IDataDictionary m_data;
        /// <summary>
        /// Label and title strings come from the resources tied to the ModeSetupPanelInfo type,
        /// which the other ISDB-T panels below also use.
        /// </summary>
        private ResourceManager m_res;

        protected IOneOfNSelectionSoftKeyInfo m_QPSK;
        protected IOneOfNSelectionSoftKeyInfo m_QAM16;
        protected IOneOfNSelectionSoftKeyInfo m_QAM64;

        public LayerBModTypePanelInfo(IDataDictionary data) : base(data)
        {
            m_data = data;
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            InitializeLayerBModTypePanel();
            base.SkipLogging = true;
        }

		private void InitializeLayerBModTypePanel()
        {
            // Same help id as the mod-type key on the Layer B panel, so the key and the panel it
            // opens point to one help topic.
            this.HelpContext = 40262;
            // The field still holds null when it is passed in. Everything after this configures
            // the returned instance.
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
            // ButtonData carries the enumModType value that this key stands for within the bound
            // one-of-n list.
            this.m_QPSK.ButtonData = ISDBTModeParamStateFactory.enumModType.QPSK;
            // Branch to Previous
            this.m_QPSK.BranchContext = SoftPanelInfo.ReturnToPrevious;
            // Positions 0, 1 and 2 set the on-panel order QPSK, 16QAM, 64QAM.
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

			// Putting the three keys in one list makes them mutually exclusive choices over a
			// single parameter.
			OneOfNInfoList modTypeOneOfN = 
                new OneOfNInfoList( new IOneOfNSelectionInfo[] {
                    m_QPSK,
                    m_QAM16,
                    m_QAM64
                    });
            // Bind the Mod Type list
            if (m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("Radio Std").Value.Equals(ISDBTModeParamStateFactory.enumRadioStd.IsdbT)) //1 seg and 13 seg
            {
                // A Radio Std equal to IsdbT (1-seg and 13-seg) binds the standard parameter. Any
                // other value takes the Tsb branch below.
                modTypeOneOfN.BindParameter = m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer B Mod Type");
            }
            else //TSB
            {
                // Nothing in this class re-runs this choice, so a later change of Radio Std leaves
                // the binding as it was at construction.
                modTypeOneOfN.BindParameter = m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("Layer B Mod Type Tsb");
            }
            this.OneOfNInfoListCollection.Add(modTypeOneOfN);

            this.Add(m_QPSK);
            this.Add(m_QAM16);
            this.Add(m_QAM64);

            // The title string "ModTypeTitle" is the same one the Layer C mod-type panel uses.
            this.Title = m_res.GetString("ModTypeTitle");
        }
	}
}
