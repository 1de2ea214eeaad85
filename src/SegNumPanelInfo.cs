/*
 * Lets the user pick the segment number for ISDB-Tsb. Two one-of-N keys, 1Seg and 3Seg, are bound
 * to the "SegNumEnum" parameter through a OneOfNInfoList, so pressing one stores its ButtonData in
 * that parameter. Each key's BranchContext is ReturnToPrevious, so a choice also leaves this panel
 * and goes back to the one that opened it. The ISDB-Tsb panel's SegNum key both opens this panel
 * and shows the stored choice.
 */
using System;
using System.Text;
using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using System.Resources;
using Agilent.SA.Help;
using Agilent.SA.Measurements;

namespace Agilent.SA.ISDBT
{
    public class SegNumPanelInfo : SoftPanelInfo
    {
        private IDataDictionary m_data;
        private ResourceManager m_res;
        #region Panel declarations

        //SegNum Buttons		
        protected IOneOfNSelectionSoftKeyInfo m_1seg = null;
        protected IOneOfNSelectionSoftKeyInfo m_3seg = null;

        #endregion

        #region Panel constructors

        public SegNumPanelInfo(IDataDictionary data)
            : base(data)
        {
            m_data = data;
            // Label and title strings come from the resource set tied to ModeSetupPanelInfo, the
            // same one the other ISDB-T panels use.
            m_res = new ResourceManager(typeof(ModeSetupPanelInfo));
            InitializeSegNumPanel();
        }

        private void InitializeSegNumPanel()
        {

            HelpContext = (int)HelpKeys.HID_ISDBT_RadioStd_TSB_SegNum;

            m_1seg = Agilent.SA.Application.SoftKeyInfoFactory.CreateInstance(m_1seg);
            m_3seg = Agilent.SA.Application.SoftKeyInfoFactory.CreateInstance(m_3seg);

            m_1seg.ButtonStyle = ImmediateActionStyle.Normal;
            m_1seg.LabelText1 = m_res.GetString("Seg1LabelText1");
            m_1seg.Name = "1Seg";
            m_1seg.UserEnabled = true;
            // The value written to SegNumEnum when this key is chosen; the Tsb panel disables
            // Layer B when it reads Seg1.
            m_1seg.ButtonData = ISDBTModeParamStateFactory.enumSegNum.Seg1;
            // After the selection is applied, control returns to the panel that branched here.
            m_1seg.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_1seg.Position = 0;

            m_3seg.ButtonStyle = ImmediateActionStyle.Normal;
            m_3seg.LabelText1 = m_res.GetString("Seg3LabelText1");
            m_3seg.Name = "3Seg";
            m_3seg.UserEnabled = true;
            m_3seg.ButtonData = ISDBTModeParamStateFactory.enumSegNum.Seg3;
            m_3seg.BranchContext = SoftPanelInfo.ReturnToPrevious;
            m_3seg.Position = 1;

            OneOfNInfoList info = new OneOfNInfoList(
                            new IOneOfNSelectionInfo[] { m_1seg, m_3seg });
            // Binding the list makes the key whose ButtonData equals the parameter's value show as
            // selected.
            info.BindParameter = m_data.SafeGet<Keysight.SA.Data.IEnumParameter>("SegNumEnum");

            OneOfNInfoListCollection.Add(info);

            this.Add(m_1seg);
            this.Add(m_3seg);

            this.Title = m_res.GetString("SegNumTitle");
        }

        private void OnClick(object sender, EventArgs e)
        {
            // go back
            Previous();
        }

        #endregion

    }
}
