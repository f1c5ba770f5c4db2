/*
 * Supplies an in-memory lookup table of eight object type codes, each row holding the code under
 * CODE and its localized text under TEN. The codes come from ResourceConstant through static
 * fields, and getDmObjectType turns them into rows without any database access.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
	public static class Dm_Object_Type
	{
		public static string TAN_DUOC = ResourceConstant.T_N_D_C;
		public static string DONG_DUOC = ResourceConstant.__NG_D_C;
		public static string MY_PHAM = ResourceConstant.M__PH_M;
		public static string TP_CHUC_NANG = ResourceConstant.TH_C_PH_M_CH_C_N_NG;
		public static string NGUYEN_LIEU = ResourceConstant.NGUY_N_LI_U;
		public static string TA_DUOC = ResourceConstant.T__D_C;
		public static string THUC_PHAM = ResourceConstant.TH_C_PH_M;
        /// <summary>
        /// KHAC is read from the same ResourceConstant.KH_C as KHAC in the document type list, so
        /// both lists share that code value.
        /// </summary>
        public static string KHAC = ResourceConstant.KH_C;
		
		/// <summary>
		/// garreriaMain must supply a ResourceManager. The table name and column names come from
		/// ResourceConstant, so consumers should look up columns through CODE and TEN rather than
		/// literal strings.
		/// </summary>
		public static DataTable getDmObjectType(GARRERIAMain garreriaMain) 
        {
			DataTable dt = new DataTable();
			dt.TableName = ResourceConstant.__I_T__NG;
			
			dt.Columns.Add(ResourceConstant.CODE, typeof(System.String));			
			dt.Columns.Add(ResourceConstant.TEN, typeof(System.String));
			
			// Row order matches the field listing, from TAN_DUOC to KHAC. Each localization key is
			// NID_HRM_DM_OBJECT_TYPE_CLASS, then OBJECTCODE_DELIMITER, then the code.
			dt.Rows.Add(TAN_DUOC, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_OBJECT_TYPE_CLASS + ResourceConstant.OBJECTCODE_DELIMITER  +  TAN_DUOC, TAN_DUOC));
			dt.Rows.Add(DONG_DUOC, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_OBJECT_TYPE_CLASS +  ResourceConstant.OBJECTCODE_DELIMITER + DONG_DUOC, DONG_DUOC));
			dt.Rows.Add(MY_PHAM, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_OBJECT_TYPE_CLASS   + ResourceConstant.OBJECTCODE_DELIMITER + MY_PHAM, MY_PHAM));
			dt.Rows.Add(TP_CHUC_NANG, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_OBJECT_TYPE_CLASS +  ResourceConstant.OBJECTCODE_DELIMITER +  TP_CHUC_NANG, TP_CHUC_NANG));
			dt.Rows.Add(NGUYEN_LIEU, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_OBJECT_TYPE_CLASS  + ResourceConstant.OBJECTCODE_DELIMITER +  NGUYEN_LIEU, NGUYEN_LIEU));
			dt.Rows.Add(TA_DUOC, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_OBJECT_TYPE_CLASS +  ResourceConstant.OBJECTCODE_DELIMITER + TA_DUOC, TA_DUOC));
			dt.Rows.Add(THUC_PHAM, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_OBJECT_TYPE_CLASS  + ResourceConstant.OBJECTCODE_DELIMITER +  THUC_PHAM, THUC_PHAM));
            dt.Rows.Add(KHAC, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_OBJECT_TYPE_CLASS + ResourceConstant.OBJECTCODE_DELIMITER + KHAC, KHAC));
            return dt;
		}
    }
}
