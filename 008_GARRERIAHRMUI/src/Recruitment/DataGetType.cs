/*
 * Enum of three options: main data only, detail data only, or all.
 */
namespace GARRERIA.HRMUI.Recruitment
{
    public enum DataGetType
    {
        MainDataOnly = 1,
        DetailDataOnly = 2,
        /// <summary>
        /// Zero is the enum default, so an unset value means All.
        /// </summary>
        All = 0
    }
}
