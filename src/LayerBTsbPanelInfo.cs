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
    /// File: LayerBTsbPanelInfo.cs - 
    /// This is the Layer B FrontEnd softpanel for ISDB-T Application splash screen
    /// in Mode Setup, to setup the Layer B parameters of the ISDB-T BSA application.
    /// The LayerBTsb panel is initialized and LayerB (Tsb) parameters are linked to the softpanel. 
    /// </summary>

    public class LayerBTsbPanelInfo : SoftPanelInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;

        // Create the collection objects control type and initialize them
        /// <summary>
        /// LayerB Segment count soft key.
        /// </summary>
        protected IActiveFunctionSoftKeyInfo m_LayerBSegCount;

        /// <summary>
        /// Modulation Type soft key
        /// </summary>
        protected IOneOfNBranchSoftKeyInfo m_LayerBModType;

        /// <summary>
        /// Layer B panel initialization, to setup analysis.
        /// </summary>
        /// <param name="data">Data dictionary value</param>
        public LayerBTsbPanelInfo(IDataDictionary data)
            : base(data)
        {
            this.m_data = data;
            // Labels share the ModeSetupPanelInfo resource set with the Layer A panels.
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            this.InitializeLayerBPanel();
        }

        /// <summary>
        /// Create the LayerBTsb panel.  Set the user parameters and branch context
        /// for the control object.  After create the panel bind the control
        /// objects and add the panel.
        /// </summary>
        private void InitializeLayerBPanel()
        {
            // set up context-sensitive help for IF LayerBTsb 
            this.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TSB_LayerB;

            // Create control objects - ActiveFunction and OneOfNBranch button
            m_LayerBSegCount = SoftKeyInfoFactory.CreateInstance<IActiveFunctionSoftKeyInfo>(m_LayerBSegCount);
            m_LayerBModType = SoftKeyInfoFactory.CreateInstance<IOneOfNBranchSoftKeyInfo>(m_LayerBModType);

            //Adding Layer B Seg number control setup
            m_LayerBSegCount.ButtonStyle = ActiveFunctionStyle.ListSelect;
            m_LayerBSegCount.LabelText1 = m_res.GetString("LayerSegNumLabelText1");
            // The segment count key is neither user enabled nor enabled, so it shows only its
            // bound value.
            m_LayerBSegCount.UserEnabled = false;
            m_LayerBSegCount.Enabled = false;
            // This binds to the Tsb segment count for Layer B.
            m_LayerBSegCount.SelectedDataParameter = m_data.SafeGet<IIntParameter>("Layer B Segment Count Tsb");
            m_LayerBSegCount.Position = 0;

            //Adding Layer B Mod Type control setup
            m_LayerBModType.ButtonStyle = OneOfNBranchStyle.SelectAndNext;
            m_LayerBModType.LabelText1 = m_res.GetString("LayerModTypeLabelText1");
            m_LayerBModType.LabelText2 = m_res.GetString("LayerModTypeLabelText2");
            m_LayerBModType.UserEnabled = true;
            // Pressing this key opens LayerBModTypePanelInfo to choose the Layer B modulation.
            m_LayerBModType.BranchContext = new SoftPanelActivationInfo(typeof(LayerBModTypePanelInfo));
            // The key shows the Tsb Layer B modulation parameter.
            m_LayerBModType.SelectedDataParameter = m_data.SafeGet<IEnumParameter>("Layer B Mod Type Tsb");
            m_LayerBModType.Position = 1;
            m_LayerBModType.HelpContext = 40296;


            // add the controls
            this.Add(this.m_LayerBSegCount);
            this.Add(this.m_LayerBModType);
            this.Title = m_res.GetString("LayerBTitle");
            // The handler reruns the enable check each time the panel becomes active, so it picks
            // up changes made elsewhere.
            this.ActiveContext = new EventHandler(this.OnActiveContext);

        }  

        /// <summary>
        /// Sequence when this panel is active
        /// </summary>
        /// <param name="sender">the instance of the object that called OnActiveContext</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        private void OnActiveContext(object sender, EventArgs e)
        {
            //gray out the "Layer B Mod Type" soft key if "Layer B seg num" is 13
            if ((int)this._dataDictionary.SafeGet<IEnumParameter>("SegNumEnum").Value == (int)ISDBTModeParamStateFactory.enumSegNum.Seg3)
            {
                // The key is enabled only when "SegNumEnum" equals Seg3; any other segment
                // count value disables it.
                this.m_LayerBModType.Enabled = true;
            }
            else
            {
                // Any value other than 13 segments leaves the Layer B modulation key unavailable.
                this.m_LayerBModType.Enabled = false;
            }
        }
    }
}
