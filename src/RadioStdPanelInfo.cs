/*
 * Builds the radio-standard soft-key panel. It has three one-of-N keys (ISDB-T, ISDB-Tsb,
 * ISDB-Tmm) and a Common Setup branch key. The constructor first creates and positions the keys,
 * then BindData ties the three selection keys to the "Radio Std" enum parameter. The T and Tsb
 * keys also open their own sub-panels. ConnectEvents shows or hides the Tmm key from a license
 * entry, and activating the panel clears the current active function.
 */
using System;
using System.Collections;
using System.Text;
using System.Resources;

using Agilent.SA.Application;
using Agilent.SA.Measurements;
using Agilent.SA.AppCommon;
using Agilent.SA.ISDBT.Properties;

namespace Agilent.SA.ISDBT
{
  internal class RadioStdPanelInfo : SoftPanelInfo
  {
        #region Declaration and definition

        protected IOneOfNSelectionBranchSoftKeyInfo m_isdbt;
        protected IOneOfNSelectionBranchSoftKeyInfo m_isdbt_sb;
        protected IOneOfNSelectionSoftKeyInfo m_isdbt_mm;
        protected IBranchSoftKeyInfo m_CommonSetup;

        #endregion

#region Class Constructors
        public RadioStdPanelInfo(Agilent.SA.InstInterfaces.IDataDictionary data)
            : base(data)
        {
            InitializeComponent();
            BindData();
        }

        private void InitializeComponent()
        {
            ResourceManager resManager 
                = new ResourceManager(typeof(ModeSetupPanelInfo));

            //main soft-label
            this.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd;

            m_isdbt = SoftKeyInfoFactory.CreateInstance(m_isdbt);
            m_isdbt_sb = SoftKeyInfoFactory.CreateInstance(m_isdbt_sb);
            m_isdbt_mm = SoftKeyInfoFactory.CreateInstance(m_isdbt_mm);
            m_CommonSetup = SoftKeyInfoFactory.CreateInstance(m_CommonSetup);


            //sub soft-labels
            m_isdbt.ButtonStyle = BranchStyle.Normal;
            m_isdbt.LabelText1 = resManager.GetString("ISDBTLabelText1");
            m_isdbt.Name = "ISDB-T";
            m_isdbt.UserEnabled = false;
            m_isdbt.ButtonData = Agilent.SA.Measurements.ISDBTModeParamStateFactory.enumRadioStd.IsdbT;
            m_isdbt.BranchContext = new SoftPanelActivationInfo(typeof(RadioStdTPanelInfo));
            m_isdbt.Position = 0;
            m_isdbt.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_T;


            m_isdbt_sb.ButtonStyle = BranchStyle.Normal;
            m_isdbt_sb.LabelText1 = resManager.GetString("ISDBTSBLabelText1");
            m_isdbt_sb.Name = "ISDB-Tsb";
            m_isdbt_sb.UserEnabled = false;
            m_isdbt_sb.ButtonData = Agilent.SA.Measurements.ISDBTModeParamStateFactory.enumRadioStd.IsdbTsb;
            m_isdbt_sb.BranchContext = new SoftPanelActivationInfo(typeof(RadioStdTsbPanelInfo));
            m_isdbt_sb.Position = 1;
            m_isdbt_sb.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TSB;

            m_isdbt_mm.ButtonStyle = ImmediateActionStyle.Normal;
            m_isdbt_mm.LabelText1 = resManager.GetString("ISDBTmmLabelText1");
            m_isdbt_mm.Name = "ISDB-Tmm";
            m_isdbt_mm.UserEnabled = false;
            m_isdbt_mm.ButtonData = Agilent.SA.Measurements.ISDBTModeParamStateFactory.enumRadioStd.IsdbTmm;
            m_isdbt_mm.Position = 2;
            m_isdbt_mm.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_RadioStd_TMM;


            //RadioStdCommon Panel
            m_CommonSetup.ButtonStyle = BranchStyle.State;
            m_CommonSetup.LabelText1 = resManager.GetString("CommonSetupLabelText1");
            m_CommonSetup.Enabled = true;
            m_CommonSetup.UserEnabled = false;
            m_CommonSetup.BranchContext = new SoftPanelActivationInfo(typeof(RadioStdCommonPanelInfo));
            m_CommonSetup.Position = 3;

            m_CommonSetup.HelpContext = (int)Agilent.SA.Help.HelpKeys.HID_ISDBT_CommonSetup;

            //Add the Subsoftkeys to the Panel
            this.Add(m_isdbt);
            this.Add(m_isdbt_sb);
            this.Add(m_isdbt_mm);           
            this.Add(m_CommonSetup);

            //Set the panel title
            this.Title = resManager.GetString("RadioStdTitle");
            this.Name = "Radio Std";

             //Add event for Active Context
            this.ActiveContext += new System.EventHandler(OnActiveContext);
        }


        private void BindData()
        {
            // set-up the one of n info list.
            Agilent.SA.Application.OneOfNInfoList info = new Agilent.SA.Application.OneOfNInfoList(
                new Agilent.SA.Application.IOneOfNSelectionInfo[] { m_isdbt, m_isdbt_sb, m_isdbt_mm} );

            // Each key's ButtonData is its enumRadioStd value, so the bound parameter's value
            // decides which of the three keys shows as selected.
            info.BindParameter = _dataDictionary.SafeGet<Keysight.SA.Data.IEnumParameter>("Radio Std");
            
            this.OneOfNInfoListCollection.Add(info);
        }

      protected override void ConnectEvents()
      {
        base.ConnectEvents();

        // show/hide mm button depending on the license
        Hashtable licTable = _dataDictionary.SafeGet<Hashtable>(
          "PlatformDatabase"
        );
        // When the license table has no such entry, the Tmm key keeps its current visibility;
        // otherwise the stored value is cast to bool.
        if (licTable.Contains( "ISDBTmmLicense" ) )
        {
          m_isdbt_mm.Visible
            = ( bool ) licTable[ "ISDBTmmLicense" ];
        }
      }

        private void OnActiveContext(object sender, EventArgs e)
        {
            //Clear ActiveTransmitter - FA use case only
            this.SoftPanel.CurrentActiveFunction = null;
        }
        #endregion
  }
}
