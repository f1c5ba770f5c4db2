using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.HR
{
	/// <summary>
	/// Default HR values. The static fields are fixed codes; the methods read the configured
	/// defaults from SystemVars.
	/// </summary>
	public class Hr_Default_Values
	{
		public Hr_Default_Values()
		{

		}

		public static string EMPLOYEE_STATUS = "WORKING";
		public static string PROBATIONARY_CONTRACT = "NONE";
		public static string DF_ORGANIZATION = "ORGANIZATION01";
		public static string DF_POSITION = "POSITION01";
		/// <summary>
		/// Lấy giá trị hệ thống trạng thái lao động
		/// </summary>
		public static string GetEmployee_Status_Default(GARRERIAMain ftsmain)
		{
			string strDefault = string.Empty;
			// The key must exist in SystemVars with a non-null value, otherwise ToString throws
			// instead of falling back to EMPLOYEE_STATUS.
			return ftsmain.SystemVars["default_employee_status_key"].ToString();
		}


		/// <summary>
		/// Lấy giá trị hệ thống loại hợp đồng
		/// </summary>
		public static string GetEmployee_Contract_Default(GARRERIAMain ftsmain)
		{
			string strDefault = string.Empty;
			return ftsmain.SystemVars["default_employee_contract_key"].ToString();
		}
		/// <summary>
		/// Lấy mã đơn vị mặc định
		/// </summary>
		public static string GetOrganization_Default(GARRERIAMain ftsmain)
		{
			string strDefault = string.Empty;
			return ftsmain.SystemVars["default_org_key"].ToString();
		}

		/// <summary>
		/// Lấy mã vị trí
		/// </summary>
		public static string GetPosition_Default(GARRERIAMain ftsmain)
		{
			string strDefault = string.Empty;

			return ftsmain.SystemVars["default_position_key"].ToString();
		}

		/// <summary>
		/// Lấy trình độ chuyên môn
		/// </summary>
		public static string GetLevel_Default(GARRERIAMain ftsmain)
		{
			string strDefault = string.Empty;

			return ftsmain.SystemVars["default_level_key"].ToString();
		}

		/// <summary>
		/// Lấy địa chỉ thường trú
		/// </summary>
		public static string GetPermanent_Adresss(GARRERIAMain ftsmain)
		{
			string strDefault = string.Empty;

			// Despite the method name, this returns the default permanent province key.
			return ftsmain.SystemVars["default_permanent_province_key"].ToString();
		}

		public static string GetCareer_Default(GARRERIAMain ftsmain)
		{
			string strDefault = string.Empty;

			return ftsmain.SystemVars["default_education_career_key"].ToString();
		}
	}
}
