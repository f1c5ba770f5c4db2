/*
 * Edits which criteria apply to each position and year as a grid, then saves the ticked cells back
 * as separate rows. The criteria table E_101_028 decides the extra decimal fields in LoadFields
 * and the columns of the E_101_140_010A28_DESC grid table. LoadData first copies staging rows into
 * the header object through LoadTempData, loads lookup tables through LoadOtherDm, then pivots
 * master rows into the grid. UpdateData turns each cell holding 1 back into a header row and saves
 * through that object. LoadFields reads E_101_028, so that table must already be in DataSet when
 * it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Uniform
{
    public class Dm_Health_Criteria_Position_Temp : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Header object that collects rows from LoadTempData and UpdateData; calling its
        /// UpdateData is what saves those rows, and UpdateData replaces it with a fresh instance
        /// first.
        /// </summary>
        private Dm_Health_Criteria_Position dm_header;

        public string UniformList = string.Empty;

        public Dm_Health_Criteria_Position_Temp(GARRERIAMain garreriaMain):base(garreriaMain,"E_101_140_010A28")
        {
            dm_header = new Dm_Health_Criteria_Position(GARRERIAMain);
           
            LoadData();
            LoadFields();
        }

        public Dm_Health_Criteria_Position_Temp(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "E_101_140_010A28")
        {
            dm_header = new Dm_Health_Criteria_Position(GARRERIAMain);
            if (!isempty)
            {

                LoadData();
            }
            else
                LoadEmptyData();
            LoadFields();
        }

        /// <summary>
        /// Only creates the header and the field list; LoadFields will read E_101_028 from this
        /// object's DataSet, so that table must already be there.
        /// </summary>
        public Dm_Health_Criteria_Position_Temp(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,"E_101_140_010A28")
        {
            dm_header = new Dm_Health_Criteria_Position(GARRERIAMain);
           
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

           
            // The fixed fields come first; the per-criterion fields added below follow them in the
            // collection.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_MONEY", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"YEAR",DbType.Decimal,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.String,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_ID",DbType.String,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CRITERIA_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANGUAGE", DbType.String, true));

            // bind cột động ẩn
            string fnl_list = string.Empty;

            // Adds one decimal field per criterion, named by its CRITERIA_ID, skipping rows marked
            // deleted.
            foreach (DataRow dr in this.DataSet.Tables["E_101_028"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dr["CRITERIA_ID"].ToString(), DbType.Decimal, true));
                    fnl_list = fnl_list + "," + dr["CRITERIA_ID"].ToString();
                }
            }
            // With criteria C1 and C2, fnl_list becomes ",C1,C2" and the excluded list ",,C1,C2".
            this.ExcludedFieldList = "," + fnl_list;
        }


        public override void LoadData()
        {
            // load master temp
            LoadTempData();
            // The lookup tables must be loaded before the grid is built, because the grid's
            // criterion columns and the pivot both read E_101_028.
            LoadOtherDm();

            string sSql = string.Empty;
            // WHERE 1=0 loads the column layout of the master table but no rows.
            sSql = @"--chọn yêu cầu tuyển dụng ở kho
		             SELECT *  FROM  E_101_140_010A28
                        Where 1=0 ;
                    ;";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            if (this.DataTable != null)
            {
                this.DataTable.Clear(); // in case load lại
                if (this.DataSet.Tables.IndexOf("E_101_140_010A28_DESC") > -1)
                    this.DataSet.Tables["E_101_140_010A28_DESC"].Clear();

            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // --master
            this.DataTable = this.DataSet.Tables[this.TableName];

            // A master row is unique per position, year and criterion; the grid below folds the
            // criterion part into columns.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["POSITION_ID"], this.DataTable.Columns["YEAR"]
                , this.DataTable.Columns["CRITERIA_ID"]};

            // The grid table is built only once, so its criterion columns follow the E_101_028
            // rows present at that moment; every criterion column starts at 0.
            if (DataSet.Tables.IndexOf("E_101_140_010A28_DESC") < 0)
            {
                DataTable emp_descTable = new DataTable("E_101_140_010A28_DESC");
                emp_descTable.Columns.Add("YEAR", System.Type.GetType("System.String"));
                emp_descTable.Columns.Add("POSITION_ID", System.Type.GetType("System.String"));
                emp_descTable.Columns.Add("STEP_ID", System.Type.GetType("System.String"));
                emp_descTable.Columns.Add("UNIT_ID", System.Type.GetType("System.String"));
                emp_descTable.Columns.Add("LANGUAGE", System.Type.GetType("System.String"));

                foreach (DataRow dr1 in DataSet.Tables["E_101_028"].Rows)
                {
                    DataColumn tempField = new DataColumn(dr1["CRITERIA_ID"].ToString(), System.Type.GetType("System.Decimal"));
                    tempField.DefaultValue = 0;
                    emp_descTable.Columns.Add(tempField);
                }

                emp_descTable.PrimaryKey = new DataColumn[] { emp_descTable.Columns["POSITION_ID"], emp_descTable.Columns["YEAR"] };
                DataSet.Tables.Add(emp_descTable);
            }
            // Pivot example: master rows (P1, 2024, C1) and (P1, 2024, C2) give a single grid row
            // for P1 and 2024 with C1 = 1, C2 = 1 and every other criterion column 0.
            foreach (DataRow dr1 in DataTable.Rows)
            {
                DataRow exrow = DataSet.Tables[this.TableName + "_DESC"].Rows.Find(new object[] { dr1["POSITION_ID"], dr1["YEAR"] });

                if (exrow != null)
                {
                    exrow[dr1["CRITERIA_ID"].ToString().Trim()] = 1;

                }
                else
                {
                    DataRow insertRow = DataSet.Tables[this.TableName + "_DESC"].NewRow();
                    foreach (DataColumn drCol in DataSet.Tables[this.TableName + "_DESC"].Columns)
                    {
                        // A new grid row gets "" in string columns, a new Guid in Guid columns and
                        // 0 elsewhere, before the key fields are copied in.
                        if (drCol.DataType == System.Type.GetType("System.String"))
                            insertRow[drCol.ColumnName] = string.Empty;
                        else if (drCol.DataType == System.Type.GetType("System.Guid"))
                            insertRow[drCol.ColumnName] = System.Guid.NewGuid();
                        else
                            insertRow[drCol.ColumnName] = 0;
                    }


                    insertRow["YEAR"] = dr1["YEAR"];
                    insertRow["UNIT_ID"] = dr1["UNIT_ID"];
                    insertRow["POSITION_ID"] = dr1["POSITION_ID"];
                    insertRow["STEP_ID"] = dr1["STEP_ID"];
                    insertRow["LANGUAGE"] = dr1["LANGUAGE"];

                    // A blank CRITERIA_ID leaves the row with no ticked criterion rather than
                    // indexing a column named "".
                    if (dr1["CRITERIA_ID"].ToString().Trim() != string.Empty)
                        insertRow[dr1["CRITERIA_ID"].ToString().Trim()] = 1;


                    DataSet.Tables[this.TableName + "_DESC"].Rows.Add(insertRow);
                }
            }

            // Marks both the master table and the grid unchanged, so only later user edits count
            // as changes.
            AcceptChanges();

            LoadOtherDm();;
        }

        public override void LoadEmptyData()
        {

            string sSql = string.Empty;


            // TOP 0 returns only the column layout, giving an empty master table; no grid table is
            // built on this path.
            sSql = @"--load Bien quyet dinh duoc chon
		                                SELECT TOP 0 *
		                                FROM ["+this.TableName+@"] ;";


            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // --master
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();;



        }
        public override void SetRole()
        {
           
        }

        /// <summary>
        /// Accepting the grid too keeps it in step with the master table; the grid table must
        /// exist, or the lookup by name fails.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            this.DataSet.Tables[this.TableName + "_DESC"].AcceptChanges();
        }



        /// <summary>
        /// Copies staging rows into the header object and saves them, but only for position and
        /// year pairs that have no rows in E_101_140_010A28 yet.
        /// </summary>
        private void LoadTempData()
        {
            try
            {
                string sSql = string.Empty;

                DbCommand cmd = null;


                sSql = @"--load Thông tin cột theo tên gọi TBIEU tạm thời
		                SELECT *
		                FROM [E_101_140_010A28_TEMP] ;";


                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                if (this.DataSet.Tables.IndexOf("E_101_140_010A28_TEMP") > -1)
                    this.DataSet.Tables["E_101_140_010A28_TEMP"].Clear();



                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "E_101_140_010A28_TEMP");

                // --master
                this.DataSet.Tables["E_101_140_010A28_TEMP"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["E_101_140_010A28_TEMP"].Columns["POSITION_ID"]
                    , this.DataSet.Tables["E_101_140_010A28_TEMP"].Columns["YEAR"]};


                if (this.DataSet.Tables.IndexOf("E_101_140_010A28") > -1)
                    this.DataSet.Tables["E_101_140_010A28"].Clear();

                //load dm
                sSql = @"
                    SELECT DISTINCT A.POSITION_ID, A.YEAR FROM E_101_140_010A28 AS A;";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql); 
                
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "E_101_140_010_TEMP");

                this.DataSet.Tables["E_101_140_010_TEMP"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["E_101_140_010_TEMP"].Columns["POSITION_ID"]
                    , this.DataSet.Tables["E_101_140_010_TEMP"].Columns["YEAR"]};

                foreach (DataRow drTemp in this.DataSet.Tables["E_101_140_010A28_TEMP"].Rows)
                {


                    DataRow exRow = DataSet.Tables["E_101_140_010_TEMP"].Rows.Find(new object[]{ drTemp["POSITION_ID"]
                        ,drTemp["YEAR"]});

                    // A pair not found means it is new: a header row is added with YEAR, UNIT_ID,
                    // POSITION_ID and STEP_ID from the staging row.
                    if (exRow == null)
                    {
                        DataRow inRow = dm_header.AddNew();

                        inRow["YEAR"] = drTemp["YEAR"];
                        inRow["UNIT_ID"] = drTemp["UNIT_ID"];
                        inRow["POSITION_ID"] = drTemp["POSITION_ID"];
                        inRow["STEP_ID"] = drTemp["STEP_ID"];

                        inRow.EndEdit();

                    }
                }

                // Saves every header row added above in one call.
                dm_header.UpdateData();
            }
            catch (Exception ex)
            {

                // The error is reported to the exception manager and then rethrown, so LoadData
                // stops at this point.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                throw ex;
            } 
        }

        public string GetCriteria_Name_Short(string criteria_id)
        {
            // Rows.Find needs the CRITERIA_ID primary key that LoadOtherDm sets on E_101_028; an
            // unknown id returns an empty string.
            DataRow dr = DataSet.Tables["E_101_028"].Rows.Find(criteria_id);

            if (dr != null)
                return dr["SHORT_NAME"].ToString();
            else
                return string.Empty;

        }

        public string GetCriteria_Name(string criteria_id)
        {
            // Same lookup as GetCriteria_Name_Short, but it returns the LANGUAGE_02 column.
            DataRow dr = DataSet.Tables["E_101_028"].Rows.Find(criteria_id);

            if (dr != null)
               
                return dr["LANGUAGE_02"].ToString();
            else
                return string.Empty;

        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when missing from DataSet, so repeated calls, as in
            // LoadData, add nothing.
            if (this.DataSet.Tables.IndexOf("E_101_040") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "E_101_040", "000", "E_101_140_010A28_E_101_040");
            if (this.DataSet.Tables.IndexOf("E_101_107") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "E_101_107", "E_101_140_010A28", "E_101_140_010A28_E_101_028");

            if (this.DataSet.Tables.IndexOf("E_101_028") < 0)
            {
                // E_101_028 gets CRITERIA_ID as its key right after loading, because the name
                // getters look rows up by that key.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "E_101_028", "E_101_140_010A28", "E_101_140_010A28_E_101_028");

                // lấy key cho bảng này
                this.DataSet.Tables["E_101_028"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["E_101_028"].Columns["CRITERIA_ID"] };
            }
            if (this.DataSet.Tables.IndexOf("E_101_010") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "E_101_010", "000", "E_101_140_010A28_E_101_010");
        }

        
          /// <summary>
          /// Reloads the four lookup tables whether or not they are already in DataSet.
          /// </summary>
          public override void RefreshDm()
        {
            // dm không update dữ liệu

            DataTable dm107 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "E_101_040", "000", "E_101_140_010A28_E_101_040");

            DataTable dmemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "E_101_107", TableManagerHelper.Collection.All, "E_101_140_010A28_E_101_107");
            DataTable dmCriteria = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "E_101_028", "E_101_140_010A28", "E_101_140_010A28_E_101_028");
            
            DataTable dm107E = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "E_101_010", "000", "E_101_140_010A28_E_101_028");

        }

        public override void UpdateData()

        {
            // A fresh header instance is used, and every row it holds is marked deleted, so one
            // save both removes those rows and writes the rows rebuilt from the grid.
            this.dm_header = new Dm_Health_Criteria_Position(GARRERIAMain);

            foreach (DataRow dr in dm_header.DataTable.Rows)
                dr.Delete();


            #region [ update01]   
            foreach (DataRow dr in this.DataSet.Tables["E_101_140_010A28_DESC"].Rows)
            {
                foreach (DataRow dr2 in this.DataSet.Tables["E_101_028"].Rows)
                {
                    // For each grid row, each criterion column is checked; only a value that
                    // converts to 1 adds a header row. Example: a grid row P1, 2024 with C1 = 1
                    // and C2 = 0 gives one row (2024, P1, C1) carrying its UNIT_ID and STEP_ID.
                    if (Convert.ToInt32(dr[dr2["CRITERIA_ID"].ToString().Trim()]) == 1)
                    {
                        DataRow inrow = dm_header.AddNew();

                        inrow["YEAR"] = dr["YEAR"];
                        inrow["POSITION_ID"] = dr["POSITION_ID"];
                        inrow["CRITERIA_ID"] = dr2["CRITERIA_ID"].ToString();
                        inrow["UNIT_ID"] = dr["UNIT_ID"];
                        inrow["STEP_ID"] = dr["STEP_ID"];
                        inrow.EndEdit();
                    }
                }

            }

            #endregion

            // update master

            dm_header.UpdateData();
            // After the save the grid's edits are accepted, so the grid counts as unchanged.
            this.DataSet.Tables[this.TableName + "_DESC"].AcceptChanges();



        }

       
     

    }
}
