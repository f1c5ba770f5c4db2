/*
 * Reads and describes shift-switch plan detail rows for one employee, using the data-access
 * members inherited from ObjectBase. The constructors call LoadData, unless told to start empty,
 * and then LoadFields, which lists the table's columns and their database types. LoadData builds a
 * select filtered by the public Employee_Id and Fr_Key fields, with a different query per
 * platform. LoadEmptyData instead fetches an empty-filtered result, sets a composite key and loads
 * the lookup tables. The constructor's load runs with the field defaults: empty Employee_Id and
 * Fr_Key, and the current time for both dates.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Global.Security;
using MIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunction;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Switch_Shift_Plan_Detail : ObjectBase
	{
        /// <summary>
        /// Names of the lookup tables that LoadOtherDm adds to the DataSet, each loaded only when
        /// the DataSet does not already hold it.
        /// </summary>
        private const string LookupTable1 = "LOOKUP_TABLE_1";
        private const string LookupTable2 = "LOOKUP_TABLE_2";
        private const string LookupTable3 = "LOOKUP_TABLE_3";
        private const string LookupTable4 = "LOOKUP_TABLE_4";
        private const string LookupColumn = "LOOKUP_COLUMN";
        private const string LookupColumnAlt = "LOOKUP_COLUMN_ALT";
        private const string LookupOption = "LOOKUP_OPTION";

        public bool isView = false;
        /// <summary>
        /// Day_Start and Day_End are used only by the non-web query; the web query does not filter
        /// by date.
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Fr_Key is kept as a string, and an empty value decides how LoadData filters the Fr_Key
        /// column.
        /// </summary>
        public string Fr_Key = string.Empty;

        #region Constructor
        /*
         * For Normal Screen  
         */
        public Hr_Switch_Shift_Plan_Detail(GARRERIAMain ftsmain) : base(ftsmain, FN.Hr_Switch_Shift_Plan_Detail) 
		{
            // Rows are queried before LoadFields builds the field list, so the query does not
            // depend on FieldCollection.
            LoadData();  
			LoadFields();
		}
		/*
		 * Use For Store Procedure Update
		 */
		public Hr_Switch_Shift_Plan_Detail(GARRERIAMain ftsmain, bool isempty): base(ftsmain, FN.Hr_Switch_Shift_Plan_Detail) 
		{
			// With isempty true no query runs, but the field list is still built.
			if(!isempty) 
			{
				LoadData();	
			}
			LoadFields();
		}
		/// <summary>
		/// Same as the two-argument constructor, but NoDanhMuc is forwarded to the base
		/// constructor.
		/// </summary>
		public Hr_Switch_Shift_Plan_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc): base(ftsmain, FN.Hr_Switch_Shift_Plan_Detail, NoDanhMuc) 
		{
			if(!isempty) 
			{
				LoadData();	
			}
			LoadFields();
		}
        #endregion


        //Đọc tin trường, gồm tên trường và kiểu dữ liệu tương ứng
        public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling this again does not duplicate
			// entries; entries keep the order in which they are added.
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Id, DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Day_Start, DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Day_End, DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Shift_Code, DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Shift_Code_Old, DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Employee_Id, DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Fr_Key, DbType.Int32)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Created_By, DbType.String)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Created_Date, DbType.DateTime)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.LU_By, DbType.String));  
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.LU_Date, DbType.DateTime)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Giobatdau_Ca_Moi, DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Gioketthuc_Ca_Cu, DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Total_Time_Work_Real, DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Total_Time_Work_Real_2, DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Mode, DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.mdate, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Gioketthuc_Ca_Moi_Dc, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Giobatdau_Ca_Moi_Dc, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Giobatdau_Ca_Cu_Dc, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Gioketthuc_Ca_Cu_Dc, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Is_Night_Shift, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Is_OT_Admin, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Is_OT_Group, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Pl_Code, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Detail_Id, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Shift_Remark, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FN.Group_Id, DbType.String));

            ExcludedFieldList = "Id";
		}

		//Đọc các table danh mục sử dụng trong chức năng
		public override void LoadOtherDm()
		{
			// When NoDanhmuc is set, none of the four lookup tables are loaded.
			if(!NoDanhmuc)
			{
				if(DataSet.Tables.IndexOf(LookupTable1) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, LookupTable1, LookupColumn, LookupOption);
				}
				if(DataSet.Tables.IndexOf(LookupTable2) < 0)
				{
					// The second table is loaded by LookupColumnAlt rather than LookupColumn.
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, LookupTable2, LookupColumnAlt, LookupOption);
				}
				if(DataSet.Tables.IndexOf(LookupTable3) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, LookupTable3, LookupColumn, LookupOption);
				}
				if(DataSet.Tables.IndexOf(LookupTable4) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, LookupTable4, LookupColumn, LookupOption);
				}
			}
		}
		public override void LoadEmptyData()
		{
            // Zero is used as the filter value for the employee, Fr_Key and both dates, so the
            // result carries the table's columns and no rows unless a row holds those values.
            string strsql = "SELECT * FROM " + TableName + FN.Where + "Employee_Id = 0 and Fr_Key = 0 and Day_Start = 0 and Day_End = 0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];

            // The key spans Employee_Id, Day_Start and Day_End only, so two rows with the same
            // employee and dates clash in this table even when their Fr_Key values differ.
            DataTable.PrimaryKey = new DataColumn[3] {
                                                        DataTable.Columns["Employee_Id"],
                                                        DataTable.Columns["Day_Start"],
                                                        DataTable.Columns["Day_End"],

                                                    };
            LoadOtherDm();
		}



		//Load Data Theo man hinh
        public override void LoadData()
        {
            // Existing rows are removed first so that a reload does not mix old and new results.
            DataTable.Clear();
            string strsql = string.Empty;

            DbCommand cmd = null;
            // The web branch adds no date parameters, no ORDER BY and no IS NULL clause, so an
            // empty Fr_Key leaves that column unfiltered.
            if (GARRERIAMain.IsWeb)
            {
                strsql = FN.Slpt_Hr_Switch_Shift_Plan_Detail_Select;
                if (!String.IsNullOrEmpty(Fr_Key))
                {
                    // The appended text begins with "and", so the base select must already end
                    // inside a WHERE clause.
                    strsql += " and [Fr_Key] = @Fr_Key ";
                }

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                GARRERIAMain.DbMain.AddInParameter(cmd, FN.Employee_Id, DbType.String, Employee_Id);
                
                // When Fr_Key is empty the parameter is still added as DBNull even though the
                // query text does not reference it; otherwise the string value is sent with a
                // Decimal type.
                GARRERIAMain.DbMain.AddInParameter(cmd, FN.Fr_Key, DbType.Decimal, String.IsNullOrEmpty(Fr_Key) ? (object)DBNull.Value : Fr_Key);
            }
            else {

                strsql = FN.PLTD_Hr_Switch_Shift_Plan_Detail_Select;

                if (!String.IsNullOrEmpty(Fr_Key))
                {
                    strsql += " AND [Fr_Key] = @Fr_Key ";
                }
                else {
                    // With an empty Fr_Key only rows whose Fr_Key is NULL match; for example
                    // Fr_Key "" yields " AND [Fr_Key] IS NULL " and a DBNull parameter.
                    strsql += " AND [Fr_Key] IS NULL ";
                }

                // Results are ordered by Day_Start descending, so the latest start date comes
                // first.
                strsql += FN.Order_By + FN.Day_Start + FN.Desc;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

                GARRERIAMain.DbMain.AddInParameter(cmd, FN.Employee_Id, DbType.String, Employee_Id);
                // Both date bounds come from the public fields, which default to the time the
                // object was created.
                GARRERIAMain.DbMain.AddInParameter(cmd, FN.Day_Start, DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, FN.Day_End, DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(cmd, FN.Fr_Key, DbType.Decimal, String.IsNullOrEmpty(Fr_Key) ? (object)DBNull.Value : Fr_Key);

            }

            // The result is loaded under TableName, and DataTable is pointed at that table again
            // so that later code sees the refreshed rows.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

		//Phân quyền CRUD
		public override void SetRole()
		{
            // Permissions for this screen come from the CRUD function set passed to
            // MIRORIAFunction.
            mMIRORIAFunction = new MIRORIAFunction(MIRORIAFunctionCollection.CRUD_DM_ORG_HTL);  
		}
    }
}
