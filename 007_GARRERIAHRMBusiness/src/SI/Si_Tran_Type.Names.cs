// Names that Si_Ins_Employee.cs reads as Si_Tran_Type.X and Si_Tran_Type does not declare.
namespace GARRERIA.HRMBusiness.SI
{
    public partial class Si_Tran_Type
    {
        public const string SI_TRAN_TYPE_ID = "SI_TRAN_TYPE_ID";
    }
}
