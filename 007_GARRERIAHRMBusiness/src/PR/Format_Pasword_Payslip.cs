/*
 * Provides the fixed codes for how a payslip password is formed and turns them into a combobox
 * list. Each entry pairs a stored code with display text looked up under the resource group
 * PR_Format_Pasword_Payslip. Callers can save the code while showing the localized label.
 */
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
#region Namespace{
namespace GARRERIA.HRMBusiness.PR
{
	#region Format_Pasword_Payslip
	public class Format_Pasword_Payslip
	{
		public Format_Pasword_Payslip()
		{
		    
		}

        #region Public Variable
        /// <summary>
        /// These codes are the values that get stored and compared. They are public static fields
        /// rather than const, so any code can reassign them, and the list built below would then
        /// carry the new values.
        /// </summary>
        public static string Format_DOB = "Dob";
        public static string Format_Indentify = "Pin";
        public static string Format_LoginPassword = "Login";
        public static string Format_LoginPassword_Other = "Login_Other";
        #endregion Public Variable

        #region GetListFormatPasswordPayslip
        /// <summary>
        /// Lấy danh sách định dạng mật khẩu phiếu lương
        /// </summary>
        /// <param name="garreRiaMain"></param>
        /// <returns></returns>
        public static List<ItemCombobox> FormatPassWordPayslip(GARRERIAMain garreRiaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Format_DOB,garreRiaMain.ResourceManager.GetLocalizedText("PR_Format_Pasword_Payslip", "Format_DOB")),
                new ItemCombobox(Format_Indentify,garreRiaMain.ResourceManager.GetLocalizedText("PR_Format_Pasword_Payslip", "Format_Indentify")),
                new ItemCombobox(Format_LoginPassword,garreRiaMain.ResourceManager.GetLocalizedText("PR_Format_Pasword_Payslip", "Format_LoginPassword")),
                new ItemCombobox(Format_LoginPassword_Other,garreRiaMain.ResourceManager.GetLocalizedText("PR_Format_Pasword_Payslip", "Format_LoginPassword_Other")),

            };
        }
        #endregion GetListFormatPasswordPayslip

    }
	#endregion Format_Pasword_Payslip
}
#endregion Namespace}
