/*
 * Defines the two land stock status codes and builds a lookup table of them with localized names,
 * which Ld_Landmis adds to its DataSet.
 */
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.IIBusiness.LAND.Dm
{       
	public class Land_Status
	{        
		public Land_Status()
		{
			
		}

        #region VARIABLES
        public static string inStock = "1inStock";
        public static string outStock = "2outStock";
        #endregion
        #region METHODS
        public static DataTable DM_LAND_STATUS(GARRERIAMain ftsmain){
			DataTable table=new DataTable ();
			table.TableName ="DM_LAND_STATUS";			
			DataColumn Name=table.Columns.Add("ID",typeof(string));			
			DataColumn Value=table.Columns.Add("NAME",typeof(string));						
			
				// Each name comes from the resource key DM_LAND_STATUS. plus the code, falling
				// back to the English text given.
				table.Rows.Add(new object[]{ inStock ,ftsmain.ResourceManager.GetLocalizedText(string.Concat("DM_LAND_STATUS.", inStock), "In stock")});
				table.Rows.Add(new object[]{ outStock ,ftsmain.ResourceManager.GetLocalizedText(string.Concat("DM_LAND_STATUS.", outStock), "Out of stock")});
				
				table.AcceptChanges();
			// Keying on ID lets callers find a status row by its code.
			table.PrimaryKey=new DataColumn[]{table.Columns["ID"]};
			return table;
		}
		#endregion

	}
}
