// Column names that FrmHr_Employee_Payment_Ins_EditList reads as GARRERIA.HRMConstant.<Table>Field.<Column>.ToString().
namespace GARRERIA
{
	internal static partial class HRMConstant
	{
		internal enum Hr_Employee_Payment_InsField
		{
			BirthDay,
			Hr_Company_Code,
			Hr_Employee_Payment_Ins_Code,
			Hr_Period_Code,
			Ins_Ref_code,
			Is_From_Ois,
			Service_Date,
			Sex_Name,
			Si_Pay_Tran_Type_Code,
			Status,
			Write_Date,
			Write_Date_Time
		}

		internal enum Si_Pay_Tran_TypeField
		{
			Si_Pay_Tran_Type_Name
		}

		internal enum Si_Source_InsField
		{
			Si_Source_Ins_Name
		}
	}
}
