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
    /// File: LayerAPanelInfo.cs - 
    /// This is the Layer A FrontEnd softpanel for ISDB-T Application splash screen
    /// in Mode Setup, to setup the Layer A parameters of the ISDB-T BSA application.
    /// The LayerA panel is initialized and LayerA parameters are linked to the softpanel. 
    /// </summary>

    public class LayerAPanelInfo : SoftPanelInfo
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
        public LayerAPanelInfo(IDataDictionary data)
            : base(data)
        {
            this.m_data = data;
            // Labels come from the shared ModeSetupPanelInfo resource set.
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            this.InitializeLayerAPanel();
        }

        /// <summary>
        /// Create the LayerA panel.  Set the user parameters and branch context
        /// for the control object.  After create the panel bind the control
        /// objects and add the panel.
        /// </summary>
        private void InitializeLayerAPanel()
        {
            // set up context-sensitive help for IF LayerA 
            this.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T_LayerA;

            // Create control objects - ActiveFunction and OneOfNBranch button
            m_LayerASegCount = SoftKeyInfoFactory.CreateInstance<IActiveFunctionSoftKeyInfo>(m_LayerASegCount);
            m_LayerAModType = SoftKeyInfoFactory.CreateInstance<IOneOfNBranchSoftKeyInfo>(m_LayerAModType);

            //Adding Layer A Seg number control setup
            m_LayerASegCount.ButtonStyle = ActiveFunctionStyle.ListSelect;
            m_LayerASegCount.LabelText1 = m_res.GetString("LayerSegNumLabelText1");
            m_LayerASegCount.UserEnabled = true;
            // This binds to the non-Tsb segment count, unlike LayerATsbPanelInfo.
            m_LayerASegCount.SelectedDataParameter = m_data.SafeGet<IIntParameter>("Layer A Segment Count");
            m_LayerASegCount.Position = 0;
            m_LayerASegCount.HelpContext = 40258;

            //Adding Layer A Mod Type control setup
            m_LayerAModType.ButtonStyle = OneOfNBranchStyle.SelectAndNext;
            m_LayerAModType.LabelText1 = m_res.GetString("LayerModTypeLabelText1");
            m_LayerAModType.LabelText2 = m_res.GetString("LayerModTypeLabelText2");
            // Pressing this key opens the modulation panel, which writes "Layer A Mod Type" under
            // the ISDB-T standard.
            m_LayerAModType.UserEnabled = true;
            m_LayerAModType.BranchContext = new SoftPanelActivationInfo(typeof(LayerAModTypePanelInfo));
            m_LayerAModType.SelectedDataParameter = m_data.SafeGet<IEnumParameter>("Layer A Mod Type");
            m_LayerAModType.Position = 1;
            m_LayerAModType.HelpContext = 40259;


            // add the controls
            this.Add(this.m_LayerASegCount);
            this.Add(this.m_LayerAModType);
            this.Title = m_res.GetString("LayerATitle");
            // The handler reruns on each activation so it follows changes to "PartialReception".
            this.ActiveContext = new EventHandler(this.OnActiveContext);

            // At build time the segment count becomes the active function only when partial
            // reception is off.
            if ((this.m_LayerASegCount != null) && (!this.m_data.SafeGet<IBooleanParameter>("PartialReception").Value))
            {
                this.ActiveFunction = this.m_LayerASegCount;
            }
        }

        /// <summary>
        /// Set the Layer A Seg Count to Off
        /// </summary>
        /// <param name="sender">the instance of the object that called OnActiveContext</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        private void OnActiveContext(object sender, EventArgs e)
        {
            // With partial reception on, the segment count is locked and no active function
            // remains.
            if (this.m_data.SafeGet<IBooleanParameter>("PartialReception").Value)
            {
                // Disabling the key alone is not enough; the active function must also be cleared,
                // or it would still take input.
                this.m_LayerASegCount.Enabled = false;
                this.SoftPanel.CurrentActiveFunction = null;
            }
            else
            {
                // With partial reception off, the segment count is enabled again and becomes the
                // active function.
                this.m_LayerASegCount.Enabled = true;
                this.SoftPanel.CurrentActiveFunction = this.m_LayerASegCount.SoftKey as ActiveFunctionButton;
            }
        }
    }
}
