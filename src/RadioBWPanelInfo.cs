/*
 * Builds the radio bandwidth panel: 6, 7 and 8 MHz keys grouped in a one-of-n list bound to the
 * "Radio BW" enum parameter. Pressing any key returns to the previous panel. On each ActiveContext
 * event, all three keys are enabled only when Radio Std is IsdbT.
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
    internal class RadioBWPanelInfo : SoftPanelInfo
    {
        protected IOneOfNSelectionSoftKeyInfo m_BW6;
        protected IOneOfNSelectionSoftKeyInfo m_BW7;
        protected IOneOfNSelectionSoftKeyInfo m_BW8;

        #region Construction

        public RadioBWPanelInfo( IDataDictionary data )
            :
            base( data )
        {
            // Must run before BindData, which places the three key fields in the list; those
            // fields stay null until they are created here.
            this.InitializeComponent();
            this.BindData();
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager( typeof( ModeSetupPanelInfo ) );

            this.HelpContext = 40299;

            this.m_BW6 = SoftKeyInfoFactory.CreateInstance( m_BW6 );
            this.m_BW7 = SoftKeyInfoFactory.CreateInstance( m_BW7 );
            this.m_BW8 = SoftKeyInfoFactory.CreateInstance( m_BW8 );

            // 
            // BW6MHzKey
            // 

            this.m_BW6.ButtonStyle = ImmediateActionStyle.Regular;
            this.m_BW6.LabelText1 = resources.GetString( "BW6MHzLabelText1" );
            this.m_BW6.Name = "6MHz";
            this.m_BW6.UserEnabled = true;
            this.m_BW6.ButtonData = ISDBTModeParamStateFactory.enumRadioBW.BW_6_MHz;
            this.m_BW6.Click += new EventHandler( this.Key_Clicked );
            this.m_BW6.Position = 0;

            // 
            // BW7MHzKey
            // 

            this.m_BW7.ButtonStyle = ImmediateActionStyle.Regular;
            this.m_BW7.LabelText1 = resources.GetString( "BW7MHzLabelText1" );
            this.m_BW7.Name = "7MHz";
            this.m_BW7.UserEnabled = true;
            this.m_BW7.ButtonData = ISDBTModeParamStateFactory.enumRadioBW.BW_7_MHz;
            this.m_BW7.Click += new EventHandler( this.Key_Clicked );
            this.m_BW7.Position = 1;

            // 
            // BW8MHzKey
            // 

            this.m_BW8.ButtonStyle = ImmediateActionStyle.Regular;
            this.m_BW8.LabelText1 = resources.GetString( "BW8MHzLabelText1" );
            this.m_BW8.Name = "8MHz";
            this.m_BW8.UserEnabled = true;
            this.m_BW8.ButtonData = ISDBTModeParamStateFactory.enumRadioBW.BW_8_MHz;
            this.m_BW8.Click += new EventHandler( this.Key_Clicked );
            this.m_BW8.Position = 2;

            this.Add( this.m_BW6 );
            this.Add( this.m_BW7 );
            this.Add( this.m_BW8 );

            this.Title = resources.GetString( "RadioBWLabelText1" );
            this.Name = "Radio BW";

            this.ActiveContext += new EventHandler( this.OnActiveContext );
        }

        private void BindData()
        {
            OneOfNInfoList bandwidthOneOfN =
                new OneOfNInfoList( new IOneOfNSelectionInfo[] {
                    this.m_BW6,
                    this.m_BW7,
                    this.m_BW8 } );
            // Reads the parameter through the base class's _dataDictionary, since this class keeps
            // no dictionary field of its own.
            bandwidthOneOfN.BindParameter = _dataDictionary.SafeGet<Keysight.SA.Data.IEnumParameter>( "Radio BW" );
            this.OneOfNInfoListCollection.Add( bandwidthOneOfN );
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the created bandwidth keys to code outside the panel.
        /// </summary>
        public IOneOfNSelectionSoftKeyInfo BW6Button
        {
            get { return m_BW6; }
        }

        public IOneOfNSelectionSoftKeyInfo BW7Button
        {
            get { return m_BW7; }
        }

        public IOneOfNSelectionSoftKeyInfo BW8Button
        {
            get { return m_BW8; }
        }

        #endregion

        #region Handler of Soft Keys
        void OnActiveContext(object sender, EventArgs e)
        {
            // All three keys switch together: IsdbT (1-seg and 13-seg) enables them, and any other
            // standard disables all of them.
            if (_dataDictionary.SafeGet<Keysight.SA.Data.IEnumParameter>("Radio Std").Value.Equals(ISDBTModeParamStateFactory.enumRadioStd.IsdbT)) //1 seg and 13 seg
            {
                m_BW6.Enabled = true;
                m_BW7.Enabled = true;
                m_BW8.Enabled = true;
            }
            else
            {
                m_BW6.Enabled = false;
                m_BW7.Enabled = false;
                m_BW8.Enabled = false;
            }
        }
        #endregion

        #region Event Handling
        private void Key_Clicked( object sender, EventArgs e )
        {
            // One handler shared by all three keys, so any bandwidth choice goes back to the
            // previous panel.
            this.Previous();
        }
        #endregion
    }
}
