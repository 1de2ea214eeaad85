namespace Agilent.SA.ISDBT
{
    using System;
    using System.Resources;
    using Keysight.SA.Data;
    using Agilent.SA.AppCommon;
    using Agilent.SA.InstInterfaces;
    using Agilent.SA.Application;
    using Agilent.SA.Measurements;

    /// <summary>
    /// File: LayerATsbPanelInfo.cs - 
    /// This is the Layer A FrontEnd softpanel for ISDB-T Application splash screen
    /// in Mode Setup, to setup the Layer A parameters of the ISDB-T BSA application.
    /// The LayerATsb panel is initialized and LayerA (Tsb) parameters are linked to the softpanel. 
    /// </summary>

    public class LayerATsbPanelInfo : SoftPanelInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;

        // Create the collection objects control type and initialize them
        /// <summary>
        /// LayerA Segment count soft key.
        /// </summary>
        protected IActiveFunctionSoftKeyInfo m_LayerASegCount;

        /// <summary>
        /// Modulation Type soft key
        /// </summary>
        protected IOneOfNBranchSoftKeyInfo m_LayerAModType;

        /// <summary>
        /// Layer A panel initialization, to setup analysis.
        /// </summary>
        /// <param name="data">Data dictionary value</param>
        public LayerATsbPanelInfo(IDataDictionary data)
            : base(data)
        {
            this.m_data = data;
            // Labels are shared with the other mode setup panels through the same resource set.
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            this.InitializeLayerAPanel();
        }

        /// <summary>
        /// Create the LayerATsb panel.  Set the user parameters and branch context
        /// for the control object.  After create the panel bind the control
        /// objects and add the panel.
        /// </summary>
        private void InitializeLayerAPanel()
        {
            // set up context-sensitive help for IF LayerATsb 
            this.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TSB_LayerA;

            // Create control objects - ActiveFunction and OneOfNBranch button
            m_LayerASegCount = SoftKeyInfoFactory.CreateInstance<IActiveFunctionSoftKeyInfo>(m_LayerASegCount);
            m_LayerAModType = SoftKeyInfoFactory.CreateInstance<IOneOfNBranchSoftKeyInfo>(m_LayerAModType);

            //Adding Layer A Seg number control setup
            m_LayerASegCount.ButtonStyle = ActiveFunctionStyle.ListSelect;
            m_LayerASegCount.LabelText1 = m_res.GetString("LayerSegNumLabelText1");
            m_LayerASegCount.UserEnabled = true;
            // The segment count key is user enabled but starts disabled, so it shows its value
            // without taking input.
            m_LayerASegCount.Enabled = false;
            // This binds to the Tsb variant of the segment count, separate from the "Layer A
            // Segment Count" used by LayerAPanelInfo.
            m_LayerASegCount.SelectedDataParameter = m_data.SafeGet<IIntParameter>("Layer A Segment Count Tsb");
            m_LayerASegCount.Position = 0;

            //Adding Layer A Mod Type control setup
            m_LayerAModType.ButtonStyle = OneOfNBranchStyle.SelectAndNext;
            m_LayerAModType.LabelText1 = m_res.GetString("LayerModTypeLabelText1");
            m_LayerAModType.LabelText2 = m_res.GetString("LayerModTypeLabelText2");
            m_LayerAModType.UserEnabled = true;
            // The same LayerAModTypePanelInfo serves both variants; it picks the Tsb parameter
            // whenever "Radio Std" is not ISDB-T.
            m_LayerAModType.BranchContext = new SoftPanelActivationInfo(typeof(LayerAModTypePanelInfo));
            // The key shows the Tsb modulation parameter, which is the one the branch panel writes
            // outside ISDB-T.
            m_LayerAModType.SelectedDataParameter = m_data.SafeGet<IEnumParameter>("Layer A Mod Type Tsb");
            m_LayerAModType.Position = 1;
            m_LayerAModType.HelpContext = 40294;


            // add the controls
            this.Add(this.m_LayerASegCount);
            this.Add(this.m_LayerAModType);
            // The title key is the same one LayerAPanelInfo uses.
            this.Title = m_res.GetString("LayerATitle");
         
        }  

    }
}
