/*
 * Loads and describes the rows of one table on top of ObjectBase, filling the shared DataSet under
 * TableName. Constructors decide whether rows are read at once, and each builds the column list
 * through LoadFields. The load methods query only rows whose Delete_Flag is 'N'. LoadData and
 * LoadDataByID then call LoadOtherDm to add lookup tables to the same DataSet, which is skipped
 * when NoDanhmuc is set. LoadData splices filter text into the SQL, while LoadDataByID and
 * LoadDataByFrkey bind their key as a parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Plan_Import_Tech : ObjectBase
    {
        public string Pr_Org_Id = string.Empty;
		public string Start_Date = string.Empty;
		/// <summary>
		/// Reads rows at construction, then builds the column list.
		/// </summary>
		public Dg_Plan_Import_Tech(GARRERIAMain ftsmain) : base(ftsmain,"Dg_Plan_Import_Tech")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are read and only the column list is built.
        /// </summary>
        public Dg_Plan_Import_Tech(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dg_Plan_Import_Tech")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// nodanhmuc goes to the base constructor; LoadOtherDm adds no lookup tables when NoDanhmuc
        /// is true.
        /// </summary>
        public Dg_Plan_Import_Tech(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Dg_Plan_Import_Tech", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields() 
        {
            // A new list is made on each call, so calling LoadFields again replaces the entries
            // instead of adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_Id", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Media_Tech_Id", DbType.String, false));
			// Date columns are registered as DbType.DateTime and all others as DbType.String, each
			// with false as the last argument.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cancel_Start_Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cancel_End_Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Delete_Flag", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_No", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Org_Id", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_User", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Side_Id", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Paid_Media", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            ExcludedFieldList = "";
        }
        
        public override void LoadData()
        {
            // Every variant of the query starts from this filter, so rows with any Delete_Flag
            // other than 'N' are never loaded.
            string sqlcmd = DataUtil.StringFormat("Select * from {0} where {1}='N'",TableName, "Delete_Flag");
            // With Condittion set to Status='A' and the organization filter on, the text becomes
            // Select * from {TableName} where Delete_Flag='N' and Status='A' and
            // {GetOrganizationFilter()}.
            if (this.Condittion.Length > 0)
            {
                if (this.IsOrganizationFilter)
                {
                    sqlcmd = DataUtil.StringFormat("{0} and {1} and {2}", sqlcmd, this.Condittion, this.GetOrganizationFilter());
                }
                else
                {
                    // Without the organization filter, two fragments are ANDed instead, one from
                    // IdManager for the user's organization and one from OrgManager for the user's
                    // organization and user id.
                    sqlcmd = DataUtil.StringFormat("{0} and {1} and {2} and {3}", sqlcmd, this.Condittion, this.GARRERIAMain.IdManager.GetData(this.TableName, GARRERIAMain.UserInfo.OrganizationID), GARRERIAMain.OrgManager.GetOrgsOfUserByID(this.TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
                }
            }
            else
            {
                if (this.IsOrganizationFilter)
                {
                    sqlcmd = DataUtil.StringFormat("{0} and {1}", sqlcmd, this.GetOrganizationFilter());
                }
                else
                {
                    sqlcmd = DataUtil.StringFormat("{0} and {1} and {2}", sqlcmd, this.GARRERIAMain.IdManager.GetData(this.TableName, GARRERIAMain.UserInfo.OrganizationID), GARRERIAMain.OrgManager.GetOrgsOfUserByID(this.TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
                }
            }
            // Rows are sorted by IdField only when it is non-empty; otherwise the database order
            // stands.
            if (this.IdField.Length > 0)
            {
                sqlcmd = DataUtil.StringFormat("{0} order by {1}", sqlcmd, this.IdField);
            }
            // Clears earlier rows so the fill below doesn't leave rows from a previous load in the
            // table.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), DataSet, TableName);
            // Lookup tables are added before RefreshDm runs on the loaded data.
            LoadOtherDm();
            this.RefreshDm();
        }
        public override void LoadEmptyData()
        {
            // The condition 0=1 matches nothing, so the table gets its columns but no rows, which
            // suits entering new records.
            string sqlcmd = DataUtil.StringFormat("Select * from {0} where 0=1", TableName, "Delete_Flag");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // The id is bound as a parameter named after IdField rather than written into the SQL
            // text.
            string sqlcmd = DataUtil.StringFormat("Select * from {0} where {1}={2} and {3}='N'", TableName, IdField, GARRERIAMain.BuildParameterName(IdField), "Delete_Flag");
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd); 
            // The id is typed with IdFieldType, so idvalue must be convertible to that type.
            GARRERIAMain.DbMain.AddInParameter(dcmd, this.IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dcmd, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Selects the rows whose Plan_Id equals the Fr_Key parameter, that is, the child rows
            // of one plan.
            string sqlcmd = DataUtil.StringFormat("Select * from {0} where {1}={2} and {3}='N'", TableName, "Plan_Id", GARRERIAMain.BuildParameterName("Fr_Key"), "Delete_Flag");
            // The Org_Id sort applies only when an earlier load left a table with that column;
            // Clear removes rows but keeps columns, so on a first call the rows come unsorted.
            if (this.DataTable != null)
            {
                if (this.DataTable.Columns.IndexOf("Org_Id") >= 0)
                {
                    sqlcmd = DataUtil.StringFormat("{0} order by {1}", sqlcmd, "Org_Id");
                }
            }
            DbCommand dcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);
            // fr_key is converted with ToString, so a null key throws before any query runs.
            GARRERIAMain.DbMain.AddInParameter(dcmd, "Fr_Key", DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dcmd, DataSet, TableName);
            // Unlike LoadDataByID, this path doesn't call LoadOtherDm.
            this.DataTable = DataSet.Tables[TableName];
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet doesn't already hold one by that
            // name, so repeated loads reuse tables added earlier.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Media_Side") < 0)
                {
                    // LoadLocalizedTable takes the DataSet, the lookup table name and two column
                    // names for it.
                    DataTable dhang =  GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Media_Side", "Description", "Media_Id");
                }
                if (DataSet.Tables.IndexOf("Media_Manager") < 0)
                {
                    DataTable dlops =  GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Media_Manager", "Code", "Media_Id");
                }
                if (DataSet.Tables.IndexOf("Media_Tech") < 0)
                {
                    DataTable debuyer =  GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Media_Tech", "Description", "Media_Tech_Id");
                }
                if (DataSet.Tables.IndexOf("Plan_Tech") < 0)
                {
                    DataTable dexporter =  GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Plan_Tech", "Description", "Media_Id");
                }
                if (DataSet.Tables.IndexOf("Media_Brand") < 0)
                {
                    DataTable dpaketgrup =  GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Media_Brand", "Description", "Media_Id");
                }
                if (DataSet.Tables.IndexOf("Plan") < 0)
                {
                    DataTable dplanning =  GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Plan", "Description", "Media_Id");
                }
            }
        }
    }
}
