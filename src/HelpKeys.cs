/*
 * Maps ISDB-T Mode Setup panels and keys to their numeric context-help ids, with Tsb and Tmm
 * members grouped under their radio standard.
 */
namespace Agilent.SA.Help
{
    /// <summary>
    /// Context help ids of the ISDB-T Mode Setup panels and keys.
    /// </summary>
    public enum HelpKeys
    {
        /// <summary>
        /// Every value is set explicitly and they are not consecutive, so reordering members or
        /// adding new ones leaves existing ids unchanged.
        /// </summary>
        HID_ISDBT_RadioStd = 40252,
        HID_ISDBT_RadioStd_T = 40253,
        HID_ISDBT_RadioStd_T_PartialReception = 40256,
        HID_ISDBT_RadioStd_T_LayerA = 40257,
        HID_ISDBT_RadioStd_T_LayerB = 40260,
        HID_ISDBT_RadioStd_T_LayerC = 40263,
        HID_ISDBT_RadioStd_TSB = 40265,
        HID_ISDBT_RadioStd_TSB_SegNum = 40266,
        HID_ISDBT_RadioStd_TSB_CenterSubChannel = 40267,
        HID_ISDBT_RadioStd_TMM = 40271,
        HID_ISDBT_RadioStd_TSB_LayerA = 40293,
        HID_ISDBT_RadioStd_TSB_LayerB = 40295,
        HID_ISDBT_CommonSetup = 40298
    }
}
