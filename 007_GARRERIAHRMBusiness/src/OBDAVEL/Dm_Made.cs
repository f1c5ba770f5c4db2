/*
 * Supplies a three-row lookup table of origin codes, each paired with text localized through the
 * resource manager, and builds it fresh on each call to getDmMade.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Resources;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
	public static class Dm_Made
	{
		public static string SXTN = ResourceConstant.SX_T_I_VI_T_NAM;
		public static string NK_CDK = ResourceConstant.CH_NH_C_H_NG;
		public static string NK_LO = ResourceConstant.L_;

        public static DataTable getDmMade(GARRERIAMain garreriaMain) 
        {
			DataTable dt = new DataTable();
			dt.TableName = ResourceConstant.NO_SA_XU_T;
			
			dt.Columns.Add(ResourceConstant.CODE, typeof(System.String));			
			dt.Columns.Add(ResourceConstant.TEN, typeof(System.String));
			
			// Rows follow the order SXTN, NK_CDK, NK_LO. Each key joins NID_HRM_DM_MADE_CLASS, the
			// delimiter and the code, and the code is also passed as the second argument.
			dt.Rows.Add(SXTN, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_MADE_CLASS  + ResourceConstant.OBJECTCODE_DELIMITER +  SXTN, SXTN));
			dt.Rows.Add(NK_CDK, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_MADE_CLASS  + ResourceConstant.OBJECTCODE_DELIMITER +  NK_CDK, NK_CDK));
			dt.Rows.Add(NK_LO, garreriaMain.ResourceManager.GetLocalizedText(ResourceConstant.NID_HRM_DM_MADE_CLASS  + ResourceConstant.OBJECTCODE_DELIMITER +  NK_LO, NK_LO));
			
			
			return dt;
		}

        static Dm_Made()
        {
		}

    }
}
