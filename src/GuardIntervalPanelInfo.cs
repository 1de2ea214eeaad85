namespace Agilent.SA.ISDBT
{
    using System.Resources;
    using Keysight.SA.Data;
    using Agilent.SA.AppCommon;
    using Agilent.SA.InstInterfaces;
    using Agilent.SA.Application;
    using Agilent.SA.Measurements;

    /// <summary>
    /// File: GuardIntervalPanelInfo.cs -
    /// This is the Guard Interval softpanel for ISDB-T Application splash screen
    /// in Mode Setup, to setup the Guard Interval of the ISDB-T BSA application.
    /// The Guard Interval panel is initialized and Guard Interval parameters are linked to the softpanel. 
    /// </summary>

    public class GuardIntervalPanelInfo : SoftPanelInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;

        // Create the collection objects control type and initialize them
        /// <summary>
        /// 1/4 soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_GI4;

        /// <summary>
        /// 1/8 soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_GI8;

        /// <summary>
        /// 1/16 soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_GI16;

        /// <summary>
        /// 1/32 soft key.
        /// </summary>
        protected IOneOfNSelectionSoftKeyInfo m_GI32;

        /// <summary>
        /// Guard Interval panel initialization, to setup analysis.
        /// </summary>
        /// <param name="data">Data dictionary value</param>
        public GuardIntervalPanelInfo(IDataDictionary data)
            : base(data)
        {
            this.m_data = data;
            // Labels come from the ModeSetupPanelInfo resource set, so keys such as
            // "GI4LabelText1" must be defined there.
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            this.InitializeGIPanel();
            this.SkipLogging = true;
        }

        /// <summary>
        /// Create the Guard Interval panel.  Set the user parameters and branch context
        /// for the control object.  After create the panel bind the control
        /// objects and add the panel.
        /// </summary>
        private void InitializeGIPanel()
        {
            // set up context-sensitive help for IF Guard Interval 
            this.HelpContext = 40255;

            // Create control objects - One of N selection button
            m_GI4 = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_GI4);
            m_GI8 = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_GI8);
            m_GI16 = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_GI16);
            // Each key is created from its still-null field before any properties are set on it.
            m_GI32 = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(m_GI32);

            // Add the Guard Interval 1/4 button
            m_GI4.ButtonStyle = ImmediateActionStyle.PushButton;
            m_GI4.LabelText1 = m_res.GetString("GI4LabelText1");
            m_GI4.Name = "GI = 1/4";
            // Users cannot toggle a key directly; choosing one writes its ButtonData to the "GI"
            // parameter through the one-of-N list.
            m_GI4.UserEnabled = false;
            // The enum values e_GI4 to e_GI32 are what get stored in "GI", so the key order must
            // match the intended value order.
            m_GI4.ButtonData = ISDBTModeParamStateFactory.enumGaurdInterval.e_GI4;
            // Every key returns to the previous panel once a guard interval is chosen.
            m_GI4.BranchContext = SoftPanelInfo.ReturnToPrevious;
            // Positions 0 to 3 list the ratios from 1/4 down to 1/32.
            m_GI4.Position = 0;

            // Add the Guard Interval 1/8 button
            m_GI8.ButtonStyle = ImmediateActionStyle.PushButton;
            m_GI8.LabelText1 = m_res.GetString("GI8LabelText1");
            m_GI8.Name = "GI = 1/8";
            m_GI8.UserEnabled = false;
            m_GI8.ButtonData = ISDBTModeParamStateFactory.enumGaurdInterval.e_GI8;
            m_GI8.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_GI8.Position = 1;

            // Add the Guard Interval 1/16 button
            m_GI16.ButtonStyle = ImmediateActionStyle.PushButton;
            m_GI16.LabelText1 = m_res.GetString("GI16LabelText1");
            m_GI16.Name = "GI = 1/16";
            m_GI16.UserEnabled = false;
            m_GI16.ButtonData = ISDBTModeParamStateFactory.enumGaurdInterval.e_GI16;
            m_GI16.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_GI16.Position = 2;

            // Add the Guard Interval 1/32 button
            m_GI32.ButtonStyle = ImmediateActionStyle.PushButton;
            m_GI32.LabelText1 = m_res.GetString("GI32LabelText1");
            m_GI32.Name = "GI = 1/32";
            m_GI32.UserEnabled = false;
            m_GI32.ButtonData = ISDBTModeParamStateFactory.enumGaurdInterval.e_GI32;
            m_GI32.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_GI32.Position = 3;

            //Build the othe of n and bind with the parameter
            OneOfNInfoList oneOfNGIInfoList = new OneOfNInfoList(this.m_GI4, this.m_GI8, this.m_GI16, this.m_GI32);
            // A single enum parameter backs all four keys, so only one guard interval can be
            // active at a time.
            oneOfNGIInfoList.BindParameter = (m_data.SafeGet<IEnumParameter>("GI"));
            // Without this registration the selected key would not follow the parameter value.
            this.OneOfNInfoListCollection.Add(oneOfNGIInfoList);

            // add the controls
            this.Add(this.m_GI4);
            this.Add(this.m_GI8);
            this.Add(this.m_GI16);
            this.Add(this.m_GI32);
            // The title is set after the keys are added, from the "GuardIntervalTitle" resource.
            this.Title = m_res.GetString("GuardIntervalTitle");

        }  

    }
}
