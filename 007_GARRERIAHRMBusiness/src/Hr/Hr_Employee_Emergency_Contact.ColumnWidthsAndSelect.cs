// Members the other pieces of Hr_Employee_Emergency_Contact use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Emergency_Contact
    {
        private bool Visible;
        private int cEmployeeIDWidth;
        private int cType_IDWidth;
        private int cFullNameWidth;
        private int cGenderWidth;
        private int cDateWidth;
        private int cNational_IDWidth;
        private int cPhone_NumberWidth;
        private int cSSNWidth;
        private int cNumberWidth;
        private int cDescriptionWidth;
        private int cColumnWidth;
        private int cLongWidth;
        private int cIdentityIDWidth;

        /// <summary>The select list of LoadData's own statements: FieldList, or every column when it is empty (as ObjectBase.LoadData).</summary>
        private string Select
        {
            get { return FieldList.Length > 0 ? FieldList : "*"; }
        }
    }
}
