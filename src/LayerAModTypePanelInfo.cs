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
    /// File: LayerAModTypePanelInfo.cs -
    /// This is the Modulation Type softpanel for Layer A softpanel for ISDB-T Application
    /// in Mode Setup, to setup Layer A Modulation paramter of the ISDB-T BSA application.
    /// The Layer A Modulation Type panel is initialized and Modulation Type parameters are linked to the softpanel. 
    /// </summary>
    public class LayerAModTypePanelInfo : SoftPanelInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;

        // Create the collection objects control type and initialize them
        /// <summary>
        /// QPSK soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_QPSK;

        /// <summary>
        /// QAM16 soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_QAM16;

        /// <summary>
        /// QAM64 soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_QAM64;

        /// <summary>
        /// BW panel initialization, to setup analysis.
        /// </summary>
        /// <param name="data">Data dictionary value</param>
        public LayerAModTypePanelInfo(IDataDictionary data)
            : base(data)
        {
            this.m_data = data;
            // Labels come from the shared ModeSetupPanelInfo resource set.
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            this.InitializeLayerAModTypePanel();
            // SkipLogging is set only after the keys are built and bound.
            this.SkipLogging = true;
        }

        /// <summary>
        /// Create the LayerA Modulation Type panel.  Set the user parameters and branch context
        /// for the control object.  After create the panel bind the control
        /// objects and add the panel.
        /// </summary>
        private void InitializeLayerAModTypePanel()
        {
            // set up context-sensitive help for IF LayerA Modulation Type 
            this.HelpContext = 40259;

            // Create control objects - One of N selection button
            m_QPSK = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_QPSK);
            m_QAM16 = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_QAM16);
            // The three keys are created from their still-null fields.
            m_QAM64 = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_QAM64);
           
            // Add the QPSK button
            m_QPSK.ButtonStyle = ImmediateActionStyle.PushButton;
            m_QPSK.LabelText1 = m_res.GetString("QPSKLabelText1");
            m_QPSK.Name = "QPSK";
            // Keys are not user toggled; a choice writes ButtonData into whichever parameter is
            // bound below.
            m_QPSK.UserEnabled = false;
            // The enum values are what get stored in the bound modulation parameter.
            m_QPSK.ButtonData = ISDBTModeParamStateFactory.enumModType.QPSK;
            // Each key returns to the layer panel once a modulation is chosen.
            m_QPSK.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_QPSK.Position = 0;

            // Add the QAM16 button
            m_QAM16.ButtonStyle = ImmediateActionStyle.PushButton;
            m_QAM16.LabelText1 = m_res.GetString("QAM16LabelText1");
            m_QAM16.Name = "QAM16";
            m_QAM16.UserEnabled = false;
            m_QAM16.ButtonData = ISDBTModeParamStateFactory.enumModType.QAM16;
            m_QAM16.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_QAM16.Position = 1;

            // Add the QAM64 button
            m_QAM64.ButtonStyle = ImmediateActionStyle.PushButton;
            m_QAM64.LabelText1 = m_res.GetString("QAM64LabelText1");
            m_QAM64.Name = "QAM64";
            m_QAM64.UserEnabled = false;
            m_QAM64.ButtonData = ISDBTModeParamStateFactory.enumModType.QAM64;
            m_QAM64.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_QAM64.Position = 2;

            //Build the one of N and bind with the parameter
            OneOfNInfoList oneOfNInfoList = new OneOfNInfoList(this.m_QPSK, this.m_QAM16, this.m_QAM64);

            // The binding is chosen once, when the panel is built, from "Radio Std" at that
            // moment; a later change of standard does not rebind it.
            if (((ISDBTModeParamStateFactory.enumRadioStd)this.m_data.SafeGet<IEnumParameter>("Radio Std").Value)
                .Equals(ISDBTModeParamStateFactory.enumRadioStd.IsdbT))
            {
                // The ISDB-T standard stores its value in "Layer A Mod Type".
                oneOfNInfoList.BindParameter = (m_data.SafeGet<IEnumParameter>("Layer A Mod Type"));
            }
            else
            {
                // Every other standard stores it in the Tsb variant, the same parameter
                // LayerATsbPanelInfo displays.
                oneOfNInfoList.BindParameter = (m_data.SafeGet<IEnumParameter>("Layer A Mod Type Tsb"));
            }
            // Registering the list keeps the selected key in step with the bound parameter.
            this.OneOfNInfoListCollection.Add(oneOfNInfoList);

            // add the controls
            this.Add(this.m_QPSK);
            this.Add(this.m_QAM16);
            this.Add(this.m_QAM64);
            this.Title = m_res.GetString("ModTypeTitle");
           
        }  

    }
}
