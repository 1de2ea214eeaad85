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
    /// File: ModeSetupPanelInfo.cs -
    /// This is the panel for Mode Setup soft key to setup the ISDB-T
    /// Application parameters. 
    /// </summary>
    public class ModeSetupPanelInfo : ModeSetupPanelBaseInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;

        // Create the collection objects control type and initialize
        // these collection objects.
        /// <summary>
        /// Radio Std soft key
        /// </summary>
        protected IOneOfNBranchSoftKeyInfo m_RadioStd;

        /// <summary>
        /// Radio BW soft key
        /// </summary>
        protected IOneOfNBranchSoftKeyInfo m_RadioBW;

        /// <summary>
        /// ModeSetup panel initialization, to setup.
        /// </summary>
        /// <param name="data">Data dictionary Value</param>
        public ModeSetupPanelInfo(IDataDictionary data)
            : base(data, null, false)
        {
            // The base constructor is passed null and false; it may call InitializeComponent,
            // which reads _dataDictionary and not m_data, since m_data is still unset then.
            m_data = data;
        }

        /// <summary>
        /// Initialize all of the components.  Create the panel.  Set the user parameters and branch context
        /// for the control object.  After create the panel bind the control
        /// objects and add the panel.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            // set up context-sensitive help for IF ModeSetup
            this.HelpContext = 40250;
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));

            // Create control objects - one of n branch button
            m_RadioStd = SoftKeyInfoFactory.CreateInstance<IOneOfNBranchSoftKeyInfo>(m_RadioStd);
            m_RadioBW = SoftKeyInfoFactory.CreateInstance<IOneOfNBranchSoftKeyInfo>(m_RadioBW);
           
            // 
            // Radio Std
            // 
            m_RadioStd.ButtonStyle = OneOfNBranchStyle.Normal;
            m_RadioStd.LabelText1 = m_res.GetString("RadioStdLabelText1");
            m_RadioStd.BranchContext = new SoftPanelActivationInfo(typeof(RadioStdPanelInfo));
            m_RadioStd.SelectedDataParameter = _dataDictionary.SafeGet<IEnumParameter>("Radio Std");
            m_RadioStd.Position = 0;
            m_RadioStd.HelpContext = 40251;

            // 
            // Radio BW
            // 
            m_RadioBW.ButtonStyle = OneOfNBranchStyle.Normal;
            m_RadioBW.LabelText1 = m_res.GetString("RadioBWLabelText1");
            m_RadioBW.BranchContext = new SoftPanelActivationInfo(typeof(RadioBWPanelInfo));
            m_RadioBW.SelectedDataParameter = _dataDictionary.SafeGet<IEnumParameter>("Radio BW");
            m_RadioBW.Position = 1;
            m_RadioBW.UserEnabled = true;
            m_RadioBW.HelpContext = 40299;

            // add the controls
            this.Add(this.m_RadioStd);
            this.Add(this.m_RadioBW);
            this.Title = m_res.GetString("ModeSetupTitle");

            // add any sequence needed when active context
            this.ActiveContext = new EventHandler(this.OnActiveContext);
        }


        /// <summary>
        /// Sequence when this panel is active
        /// </summary>
        /// <param name="sender">the instance of the object that called OnActiveContext</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        private void OnActiveContext(object sender, EventArgs e)
        {
            //Radio BW can only be changed when Radio Std is ISDB-T
            if (((ISDBTModeParamStateFactory.enumRadioStd)this._dataDictionary.SafeGet<IEnumParameter>("Radio Std").Value)
                .Equals(ISDBTModeParamStateFactory.enumRadioStd.IsdbT))
            {
                // The bandwidth key is enabled only for the ISDB-T radio standard.
                this.m_RadioBW.Enabled = true;
            }
            else
            {
                // For any other standard the bandwidth key stays disabled, and this is re-checked
                // on each activation.
                this.m_RadioBW.Enabled = false;
            }
        }
    }
}
