// LoadFields of Hr_Employee_Permission_Approval sets its excluded fields as mExludedFieldList: the object's
// ExcludedFieldList under another name.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Permission_Approval
    {
        private string mExludedFieldList { get { return ExcludedFieldList; } set { ExcludedFieldList = value; } }
    }
}
