/*
 * Defines the codes for the two salary advance types and builds a combobox list pairing each code
 * with localized text, plus short error codes for advance handling. The resource group is formed
 * by appending the code to a prefix. For example, Weway is looked up under
 * PR_Salary_Advance_TypeWeway, and Internal under PR_Salary_Advance_TypeInternal.
 */
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
#region Namespace{
namespace GARRERIA.HRMBusiness.PR
{
	#region Salary_Advance_Type
	public class Salary_Advance_Type
	{
		public Salary_Advance_Type()
		{
		    
		}

        #region Public Variable
        public static string Advance_Weway = "Weway";
        public static string Advance_Internal = "Internal";
        #endregion Public Variable

        #region GetListSalary_Advance_Type
        /// <summary>
        /// Lấy danh sách loại ứng lương
        /// </summary>
        /// <param name="garreRiaMain"></param>
        /// <returns></returns>
        public static List<ItemCombobox> GetListSalary_Advance_Type(GARRERIAMain garreRiaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Advance_Weway,garreRiaMain.ResourceManager.GetLocalizedText("PR_Salary_Advance_Type" + Advance_Weway, "Advance_Weway")),
                new ItemCombobox(Advance_Internal,garreRiaMain.ResourceManager.GetLocalizedText("PR_Salary_Advance_Type" + Advance_Internal, "Advance_Internal"))
            };
        }
        #endregion GetListSalary_Advance_Type

    }
	#endregion Salary_Advance_Type

    #region ErrorAdvanceNum

    public partial class ErrorAdvanceNum
    {
        public ErrorAdvanceNum()
        {

        }

        #region Public Variable
        /// <summary>
        /// The unchecked cast lets each int literal narrow to short by keeping only its low 16
        /// bits, so the stored value is not the literal as written.
        /// </summary>
        public static short No_APIWeway = unchecked((short)-2147483642);
        public static short No_CompanyCode = unchecked((short)-2147483638);
        #endregion Public Variable
    }
    #endregion ErrorAdvanceNum
}
#endregion Namespace}
