/*
 * Builds a fixed, two-column lookup table of document type codes, with display text for each code
 * resolved through the resource manager. The six codes are static fields read from
 * ResourceConstant, and getDmDocumentType emits one row for each in declaration order, without any
 * database access.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
	public static class Dm_Document_Type
	{
		/// <summary>
		/// Each code is both the CODE cell of its row and the suffix of its localization key, so
		/// changing a code also changes which text is looked up.
		/// </summary>
		public static string CONG_VAN = ResourceConstant.CONG_VAN;
		public static string HO_SO = ResourceConstant.H_S_T_I_LI_U_T_;
		public static string QUYET_DINH = ResourceConstant.QUY_T_NH;
        public static string BIEU_MAU = ResourceConstant.BI_U_M_U;
        public static string TCCS = ResourceConstant.TI_U_CHU_N_C_S;
        public static string KHAC = ResourceConstant.KH_C;

        static Dm_Document_Type()
        {
		}
		
		public static DataTable getDmDocumentType(GARRERIAMain garreriaMain) 
        {
			DataTable dt = new DataTable();
			dt.TableName = ResourceConstant.LO_I_V_N_B_N;
			
			dt.Columns.Add(ResourceConstant.CODE, typeof(System.String));			
			dt.Columns.Add(ResourceConstant.TEN, typeof(System.String));
			
			// Each key is the class id, then OBJECTCODE_DELIMITER, then the code, and the code is
			// also passed as the second argument. A new table is built on every call, so a caller
			// can change its copy without affecting other callers.
			dt.Rows.Add(CONG_VAN, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_DOCUMENT_TYPE_CLASS + ResourceConstant.OBJECTCODE_DELIMITER + CONG_VAN, CONG_VAN));
            dt.Rows.Add(HO_SO, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_DOCUMENT_TYPE_CLASS + ResourceConstant.OBJECTCODE_DELIMITER + HO_SO, HO_SO));
			dt.Rows.Add(QUYET_DINH, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_DOCUMENT_TYPE_CLASS + ResourceConstant.OBJECTCODE_DELIMITER +  QUYET_DINH, QUYET_DINH));
            dt.Rows.Add(BIEU_MAU, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_DOCUMENT_TYPE_CLASS + ResourceConstant.OBJECTCODE_DELIMITER + BIEU_MAU, BIEU_MAU));
            dt.Rows.Add(TCCS, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_DOCUMENT_TYPE_CLASS + ResourceConstant.OBJECTCODE_DELIMITER + TCCS, TCCS));
            dt.Rows.Add(KHAC, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_DOCUMENT_TYPE_CLASS + ResourceConstant.OBJECTCODE_DELIMITER + KHAC, KHAC));            
            return dt;
		}

    }
}
