namespace Agilent.SA.ISDBT
{
    using System.Resources;
    using Keysight.SA.Data;
    using Agilent.SA.AppCommon;
    using Agilent.SA.InstInterfaces;
    using Agilent.SA.Application;
    using Agilent.SA.Measurements;

    /// <summary>
    /// File: FFTSizePanelInfo.cs -
    /// This is the FFT Size softpanel for ISDB-T Application splash screen
    /// in Mode Setup, to setup the FFT Size of the ISDB-T BSA application.
    /// The FFT Size panel is initialized and FFT Size parameters are linked to the softpanel. 
    /// </summary>


    public class FFTSizePanelInfo : SoftPanelInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;

        // Create the collection objects control type and initialize them
        /// <summary>
        /// 2k soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_2k;

        /// <summary>
        /// 4k soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_4k;

       /// <summary>
        /// 8k soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_8k;

        /// <summary>
        /// FFT Size panel initialization, to setup analysis.
        /// </summary>
        /// <param name="data">Data dictionary value</param>
        public FFTSizePanelInfo(IDataDictionary data)
            : base(data)
        {
            this.m_data = data;
            // Strings are looked up through ModeSetupPanelInfo's resources, so every label key
            // used here must exist in that resource set.
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            // Keys are built and bound before SkipLogging is set, so the setup work itself runs
            // with the default logging setting.
            this.InitializeModePanel();
            this.SkipLogging = true;
        }

        /// <summary>
        /// Create the FFT Size panel.  Set the user parameters and branch context
        /// for the control object.  After create the panel bind the control
        /// objects and add the panel.
        /// </summary>
        private void InitializeModePanel()
        {
            // set up context-sensitive help for IF FFT Size 
            this.HelpContext = 40254;

            // Create control objects - One of N selection button
            m_2k = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_2k);
            // The factory is passed the current field value; at this point in construction it is
            // still null.
            m_4k = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_4k);
            m_8k = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_8k);

            // Add the fft 2k button
            m_2k.ButtonStyle = ImmediateActionStyle.PushButton;
            m_2k.LabelText1 = m_res.GetString("M2KLabelText1");
            m_2k.Name = "2K";
            // UserEnabled is false on every key, so the selection comes only from the bound
            // parameter, not from user toggling.
            m_2k.UserEnabled = false;
            // ButtonData is the enum value written to the "Mode" parameter when this key is
            // chosen.
            m_2k.ButtonData = ISDBTModeParamStateFactory.enumMode.eMode2k;
            // After a choice the panel returns to the previous panel instead of staying open.
            m_2k.BranchContext = SoftPanelInfo.ReturnToPrevious;
            // Positions 0, 1 and 2 set the on-screen order of the 2K, 4K and 8K keys.
            m_2k.Position = 0;

            // Add the FFT 4k button
            m_4k.ButtonStyle = ImmediateActionStyle.PushButton;
            m_4k.LabelText1 = m_res.GetString("M4KLabelText1");
            m_4k.Name = "4K";
            m_4k.UserEnabled = false;
            m_4k.ButtonData = ISDBTModeParamStateFactory.enumMode.eMode4k;
            m_4k.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_4k.Position = 1;

            // Add the FFT 8k button
            m_8k.ButtonStyle = ImmediateActionStyle.PushButton;
            m_8k.LabelText1 = m_res.GetString("M8KLabelText1");
            m_8k.Name = "8K";
            m_8k.UserEnabled = false;
            m_8k.ButtonData = ISDBTModeParamStateFactory.enumMode.eMode8k;
            m_8k.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_8k.Position = 2;

            //Build the othe of n and bind with the parameter
            OneOfNInfoList oneOfNFFTSizeInfoList = new OneOfNInfoList(this.m_2k, this.m_4k, this.m_8k);
            // Binding ties the three keys to one enum parameter so that exactly one key shows as
            // selected.
            oneOfNFFTSizeInfoList.BindParameter = (m_data.SafeGet<IEnumParameter>("Mode"));
            // Registering the list lets the panel keep the selected key in step with the parameter
            // value.
            this.OneOfNInfoListCollection.Add(oneOfNFFTSizeInfoList);

            // add the controls
            this.Add(this.m_2k);
            this.Add(this.m_4k);
            this.Add(this.m_8k);
            // The title key "ModeTitle" is shared with the FFT size choice; the panel has no
            // separate FFT size title key.
            this.Title = m_res.GetString("ModeTitle");
           
        }  

    }
}
