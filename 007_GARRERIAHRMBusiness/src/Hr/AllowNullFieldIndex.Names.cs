// Names that Hrm_Job_Desc_Position_Level.cs reads as AllowNullFieldIndex.X (an index list).
namespace GARRERIA.HRMBusiness.HR
{
    internal enum AllowNullFieldIndex
    {
        N,
        Y
    }
}
