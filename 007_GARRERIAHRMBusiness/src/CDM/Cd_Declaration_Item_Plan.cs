/*
 * Loads and updates the plan rows of one declaration from the Cd_Declaration_Item_Plan table,
 * filtered by Declaration_Id and, outside view mode, by an Fr_Key Guid condition, with LoadData
 * ordering by Num_Order. The filter values come from public fields, so they must be set before
 * LoadData or LoadEmptyData runs. LoadEmptyData also adds lookup tables for supervision tables, Fr
 * codes and two supervision-type lists to the same DataSet unless the base NoDanhmuc flag is set.
 * Process_NumExtant moves quantities between a plan row and its declaration item row.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.CDM
{
	public partial class Cd_Declaration_Item_Plan : ObjectBase
	{
		public string Declaration_Id = String.Empty;
		/// <summary>
		/// When true, LoadData filters by Declaration_Id only and adds no Fr_Key condition.
		/// </summary>
		public bool isView;
		public string Fr_Key = String.Empty;
		/// <summary>
		/// Either empty or text that Guid.Parse accepts; any other non-empty value makes LoadData
		/// throw a FormatException.
		/// </summary>
		public string Fr_Key_Rq = String.Empty;

		public Cd_Declaration_Item_Plan(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Cd_Declaration_Item_Plan", NoDanhMuc)
        {
            // Field initializers have already run, so a load here uses an empty Declaration_Id,
            // isView false and an empty Fr_Key_Rq, which builds the Fr_Key<>@Fr_Key query.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // Each call passes the table, the column name, a DbType and a flag that is true for
            // every string column here and false for the numeric ones; Modifed_Date uses the
            // shorter overload with no type.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Declaration_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Table_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit_Id", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit_Name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Num", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Num_Extant", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Qc", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Qc_Name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tsbj_Value", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tnkt_Value", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Num_Order", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Num_Order_Rq", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modifed_Date"));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modifed_By", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quater", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remake", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month_Of_Quarter", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervision_Type", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT_Lcd", DbType.String, true));
			ExcludedFieldList = "Il_Supervision_Table";
        }

        public override void LoadEmptyData()
        {
            // Same Declaration_Id filter as LoadData, but with no Fr_Key condition and no
            // ordering.
            string sql = string.Format("select {0} from {1} where Declaration_Id={2}", GetFieldsName(), TableName,GARRERIAConstant.AddSession("Declaration_Id"));
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Declaration_Id", DbType.String,Declaration_Id);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

			// Unlike LoadData, this path also fills the lookup tables.
			LoadOtherDm();
		}

		public override void LoadOtherDm()
        {
			if(!NoDanhmuc){
				// IndexOf returns -1 for a missing table, so each block runs when the name is
				// absent or sits at position 0, and is skipped at any later position.
				if(DataSet.Tables.IndexOf("Cd_Supervision_Table")<1)
				{
					// Supervision tables are keyed by Id with a Name column.
					DataTable dtFt_D = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Cd_Supervision_Table", "Id","Name");
				}
				if(DataSet.Tables.IndexOf("Cd_Fr_Code")<1)
				{
					// Fr codes are keyed by Code rather than Id.
					DataTable dt_Fr_Code = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Cd_Fr_Code", "Code", "Name");
				}
				if(DataSet.Tables.IndexOf("Cd_Supervision_Type_Lcd")<1)
				{
					// Built in memory from GetContGeneric instead of through TableManager, one row
					// per ItemCombobox.
					List<ItemCombobox> listSupervision_Type_Lcd = Cd_Supervision_Type.GetContGeneric(GARRERIAMain);
					DataTable dtSupervision_Type_Lcd=new DataTable();
					dtSupervision_Type_Lcd.TableName="Cd_Supervision_Type_Lcd";
					dtSupervision_Type_Lcd.Clear();
					// Columns added by name alone are string typed, so Id values are stored as
					// text here.
					DataColumn colSupervision_Type_Lcd_Id =dtSupervision_Type_Lcd.Columns.Add("Id");
					DataColumn colSupervision_Type_Lcd_Name =dtSupervision_Type_Lcd.Columns.Add("Name");
					foreach (ItemCombobox itemSupervision_Type_Lcd in listSupervision_Type_Lcd)
					{
						DataRow rowSupervision_Type_Lcd = dtSupervision_Type_Lcd.NewRow();
						rowSupervision_Type_Lcd["Id"]=itemSupervision_Type_Lcd.Id;
						rowSupervision_Type_Lcd["Name"]=itemSupervision_Type_Lcd.Name;
						dtSupervision_Type_Lcd.Rows.Add(rowSupervision_Type_Lcd);
					}
					// Added under its TableName so the IndexOf check finds it on later calls.
					DataSet.Tables.Add(dtSupervision_Type_Lcd);
				}
				if(DataSet.Tables.IndexOf("Cd_Supervision_Type")<1)
				{
					// Same construction as the Lcd table, but filled from GetTypeSupervisionAll.
					List<ItemCombobox> listSupervision_Type = Cd_Supervision_Type.GetTypeSupervisionAll(GARRERIAMain);
					DataTable dtSupervision_Type=new DataTable();
					dtSupervision_Type.TableName="Cd_Supervision_Type";
					dtSupervision_Type.Clear();
					DataColumn colSupervision_Type_Id =dtSupervision_Type.Columns.Add("Id");
					DataColumn colSupervision_Type_Name =dtSupervision_Type.Columns.Add("Name");
					foreach (ItemCombobox itemSupervision_Type in listSupervision_Type)
					{
						DataRow rowSupervision_Type = dtSupervision_Type.NewRow();
						rowSupervision_Type["Id"]=itemSupervision_Type.Id;
						rowSupervision_Type["Name"]=itemSupervision_Type.Name;
						dtSupervision_Type.Rows.Add(rowSupervision_Type);
					}
					DataSet.Tables.Add(dtSupervision_Type);
				}
			}
		}

        public override void LoadData()
        {
			string sql=string.Empty;
			// View mode returns every plan row of the declaration; edit mode adds a Fr_Key
			// condition.
			if(isView){
			    sql = string.Format("select {0} from {1} where Declaration_Id={2}", GetFieldsName(), TableName,GARRERIAConstant.AddSession("Declaration_Id"));
			}else{
				sql = string.Format("select {0} from {1} where Declaration_Id={2}", GetFieldsName(), TableName,GARRERIAConstant.AddSession("Declaration_Id"));
				// A non-empty Fr_Key_Rq keeps only rows with that key.
				if(!Fr_Key_Rq.Equals(string.Empty))
				{
					sql=sql+" and Fr_Key=@Fr_Key";
				}else{
					// With Fr_Key_Rq empty, @Fr_Key is bound to the empty Guid for this branch.
					sql=sql+" and Fr_Key<>@Fr_Key";
				}
			}
            // Appended last so it follows whichever WHERE clause was built.
            sql=sql+" Order By Num_Order";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// Added whenever Fr_Key_Rq is non-empty, view mode included.
			if(!Fr_Key_Rq.Equals(string.Empty)){
				GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key",DbType.Guid,Guid.Parse(Fr_Key_Rq));
			}else if(!isView){
				GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key",DbType.Guid,Guid.Empty);
			}
			GARRERIAMain.DbMain.AddInParameter(cmd, "Declaration_Id", DbType.String,Declaration_Id);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
		}

        /// <summary>
        /// row is a plan row and row_declaration_item its declaration item; the Num and Num_Extant
        /// values read here must not be DBNull, since Convert.ToDecimal throws on it.
        /// </summary>
        public void Process_NumExtant(DataRow row, DataRow row_declaration_item)
        {
            //Cap nhat Num_Extant trong d_supervision_table
            if (row["Supervision_Type"].ToString() == "4")
            {
                // Type 4 accumulates: item Num_Extant 10 and row Num 3 give 13, written to both
                // rows.
                row_declaration_item["Num_Extant"] = GARRERIAMath.Add(Convert.ToDecimal(row_declaration_item["Num_Extant"]), Convert.ToDecimal(row["Num"]));
                row["Num_Extant"] = row_declaration_item["Num_Extant"];
            }
            else
            {
                // Other types copy instead: item Num_Extant 10 sets the row's Num_Extant and Num
                // to 10, leaving the item row unchanged.
                row["Num_Extant"] = row_declaration_item["Num_Extant"];
                row["Num"] = row["Num_Extant"];
            }            
        }
        
        public override void CheckBusinessRules()
        {
            // No rules beyond the base checks.
            base.CheckBusinessRules();
        }
    }
}
