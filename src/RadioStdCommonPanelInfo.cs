/*
 * Builds the common ISDB-T setup panel with two branch keys, Mode and Guard Interval, each showing
 * its bound enum parameter and opening FFTSizePanelInfo or GuardIntervalPanelInfo respectively.
 */
using System.Text;
using System.Resources;

using Agilent.SA.InstInterfaces;
using Agilent.SA.Application;
using Agilent.SA.AppCommon;
using Agilent.SA.Measurements;

namespace Agilent.SA.ISDBT
{
    internal class RadioStdCommonPanelInfo : SoftPanelInfo
    {
        protected IOneOfNBranchSoftKeyInfo m_Mode;
        protected IOneOfNBranchSoftKeyInfo m_GuardInterval;

        #region Construction

        public RadioStdCommonPanelInfo( IDataDictionary data )
            :
            base( data )
        {
            this.InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parameters "Mode" and "GI" are fetched from the base class's dictionary.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources =
                new ResourceManager( typeof( ModeSetupPanelInfo ) );

            this.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_CommonSetup;

            this.m_Mode = SoftKeyInfoFactory.CreateInstance( m_Mode );
            this.m_GuardInterval = SoftKeyInfoFactory.CreateInstance( m_GuardInterval );

            // 
            // ModeKey
            // 
            this.m_Mode.ButtonStyle = OneOfNBranchStyle.Regular;
            this.m_Mode.LabelText1 = resources.GetString( "ModeLabelText1" );
            this.m_Mode.BranchContext = new SoftPanelActivationInfo( typeof( FFTSizePanelInfo ) );
            this.m_Mode.SelectedDataParameter = _dataDictionary.SafeGet<Keysight.SA.Data.IEnumParameter>( "Mode" );
            this.m_Mode.Position = 0;
            this.m_Mode.HelpContext = 40254;

            // 
            // GuardIntervalKey
            //
            this.m_GuardInterval.ButtonStyle = OneOfNBranchStyle.Regular;
            this.m_GuardInterval.LabelText1 = resources.GetString( "GuardIntervalLabelText1" );
            this.m_GuardInterval.BranchContext = new SoftPanelActivationInfo( typeof( GuardIntervalPanelInfo ) );
            this.m_GuardInterval.SelectedDataParameter = this._dataDictionary.SafeGet<Keysight.SA.Data.IEnumParameter>( "GI" );
            this.m_GuardInterval.Position = 1;
            this.m_GuardInterval.HelpContext = 40255;

            this.Add( this.m_Mode );
            this.Add( this.m_GuardInterval );

            this.Title = resources.GetString( "CommonTitle" );
        }

        #endregion
    }
}
