/*
 * Builds a gross-profit summary per organization. It reuses the parent report's calculation and
 * regroups the temporary table by ORGANIZATION_ID over its quantity and amount columns. It then
 * adds each organization's name, looked up in DM_ORGANIZATION.
 */
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;


namespace GARRERIA.AccReport.Sale
{
	[Serializable]
	public class Rpt_SumGrossProfitGR : Rpt_DetailGrossProfitGR
	{
		public Rpt_SumGrossProfitGR(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) {}
		public override void CalculateReport()
		{
			base.CalculateReport();
			DataRow dr = null;
			Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
				"ORGANIZATION_ID",
				"QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,DELIVERY_AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,VAT_TAX_AMOUNT_EXTRA,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_EXTRA,DISCOUNT_AMOUNT_ORIG,COG_AMOUNT,COG_AMOUNT_EXTRA,COG_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,FIXED_AMOUNT,TRANSPORT_COST");
			DataTable DMDoiTuong = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
			DataColumn cORGANIZATION_NAME = new DataColumn("ORGANIZATION_NAME", System.Type.GetType("System.String"));
			// Add throws DuplicateNameException if the table already has an ORGANIZATION_NAME
			// column.
			DataSet.Tables[Template_Table_Tmp].Columns.Add(cORGANIZATION_NAME);
			foreach(DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				// Rows with a blank organization are skipped and keep a null name.
				if (row["ORGANIZATION_ID"].ToString().Trim() != String.Empty)
				{
					// Rows.Find searches the definition table by its primary key, so that table
					// needs one; an id that is not found gives an empty name.
					dr = DMDoiTuong.Rows.Find(row["ORGANIZATION_ID"]);
					if(dr != null)
					{
						row["ORGANIZATION_NAME"] = dr["ORGANIZATION_NAME"];
					}
					else
					{
						row["ORGANIZATION_NAME"] = String.Empty;
					}
				}
			}
			// Marks the filled names as unchanged.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		}
		
	}
}
