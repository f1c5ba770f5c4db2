/*
 * Keeps the table that links positions to uniforms, together with the lookup tables its editor
 * needs: uniforms, workplace organisations, uniform sizes and uniform groups, all held in one
 * shared DataSet. Check_Uniform looks up a uniform and stores its height, height difference and
 * size in instance fields. AddNew later reads those fields to seed each new row, so call
 * Check_Uniform first. CheckBusinessRules copies the table's schema onto a table keyed by
 * organization and position, to catch duplicate pairs and missing or non-positive values before
 * saving.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.Uniform
{
    public class Dm_Uniform_Position : ObjectBase
    {
        /// <summary>
        /// Written only by Check_Uniform and read by AddNew. Values stay in place for every later
        /// AddNew call until the next lookup replaces them.
        /// </summary>
        int uniform_height_from = 0;
        /// <summary>
        /// Holds the uniform's Difference_Height value, not a height bound: AddNew writes it into
        /// the Difference_Height column.
        /// </summary>
        int uniform_height_to = 0;
        /// <summary>
        /// Written into the Uniform_Size column of new rows.
        /// </summary>
        decimal uniform_size = 0;
        string organization_id = string.Empty;

        /// <summary>
        /// Loads rows and lookups first, then defines the fields.
        /// </summary>
        public Dm_Uniform_Position(GARRERIAMain ftsmain)
            : base(ftsmain, TableNamesUniform.Uniform_Position)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the database load, so only the field definitions exist and the data
        /// table is not filled here.
        /// </summary>
        public Dm_Uniform_Position(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TableNamesUniform.Uniform_Position)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already filled; nothing is loaded from the database.
        /// </summary>
        public Dm_Uniform_Position(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, TableNamesUniform.Uniform_Position)
        {
            LoadFields();
        }

        public Dm_Uniform_Position(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, TableNamesUniform.Uniform_Position)
        {
            LoadFields();
        }

        public string Organization_id
        {
            get { return organization_id; }
            set { organization_id = value; }
        }
        #region "Nạp trường (fields)"

        /// <summary>
        /// Rebuilds the field list on each call, so a second call replaces the previous definitions
        /// instead of adding to them.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Organization_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Position_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Uniform_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Uniform_Height, DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Uniform_Price, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Uniform_Group_Code, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Uniform_Size, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Uniform_Shoes_Size, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Difference_Height, DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Shoe_Price, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Full_Uniform_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Full_Shoe_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Description, DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNamesUniform_Position.Shoe_Size, DbType.String, true));

            // Names the three id columns, in lowercase and separated by commas, as this object's
            // excluded fields.
            ExcludedFieldList = "organization_id,position_id,uniform_id";
        }
        #endregion

        #region "Nạp dữ liệu (Data)"

        public override void LoadData()
        {
            string sql = "eHRM_Get_Uniform_Position";
            // Clearing the existing rows first keeps a reload from adding the same rows on top of
            // the old ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The stored procedure name goes through GetSqlStringCommand, just as literal SQL does
            // elsewhere in this class.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookups are loaded after the main rows, so the editor has both once loading ends.
            LoadOtherDm();
        }


        public override void LoadEmptyData()
        {
            // Uses a plain select of the whole table in place of the procedure that LoadData
            // calls.
            string strSql = "SELECT * FROM " + TableName;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        //Nạp dữ liệu cho tất cả data module
        public override void LoadOtherDm()
        {

            // Each lookup block runs only when its table is not yet in the DataSet, so repeated
            // calls skip tables already present; RefreshDm reloads three of them unconditionally.
            if (DataSet.Tables.IndexOf(TableNamesUniform.Dm_Uniform) < 0)
            {
                string sql = string.Empty;

                sql = "eHRM_get_Uniform_id";
                DbCommand cmd1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                // Xóa trước khi nạp
                if (DataSet.Tables[TableNamesUniform.Dm_Uniform] != null)
                {
                    DataSet.Tables[TableNamesUniform.Dm_Uniform].Clear();
                }

                // Fills the uniform lookup, which Check_Uniform later searches by key.
                GARRERIAMain.DbMain.LoadDataSet(cmd1, DataSet, TableNamesUniform.Dm_Uniform);

                // The first uniform row decides the organization; with no uniform rows, the id
                // stays empty.
                string organization_id = string.Empty;
                if (DataSet.Tables[TableNamesUniform.Dm_Uniform].Rows.Count > 0)
                {
                    organization_id = DataSet.Tables[TableNamesUniform.Dm_Uniform].Rows[0][FieldNamesUniform_Position.Organization_id].ToString();
                }

                sql = StringTool.GetStringBeforeWord(ResourcesQuery.Get_Dm_Uniform_Size_Position_List, organization_id, "/*additional*/");
                cmd1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.LoadDataSet(cmd1, DataSet, TableNamesUniform.Dm_Uniform);

                sql = ResourcesQuery.Get_Dm_Uniform_Group_List;
                cmd1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.LoadDataSet(cmd1, DataSet, TableNamesUniform.Dm_Uniform);
            }
            // Organisations are keyed by organization id and sorted by order_num.
            if (DataSet.Tables.IndexOf(TableNames.Dm_Workplace_Organise) < 0)
            {
                DataTable TableWorkplase_Organise = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.Dm_Workplace_Organise,
                FieldNamesWorkplace_Organise.Organization_ID, DataTool.AddStringWithQuoteMarks("order_num"));
            }

            // Sizes are keyed by organization id here, while RefreshDm loads the same table keyed
            // by the quoted Uniform_size name.
            if (DataSet.Tables.IndexOf(TableNamesUniform.Dm_Uniform_Size_Position) < 0)
            {
                DataTable table_Size = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNamesUniform.Dm_Uniform_Size_Position, FieldNamesUniform_Size_Position.Organization_id, DataTool.AddStringWithQuoteMarks("order_num"));

            }

            if (DataSet.Tables.IndexOf(TableNamesUniform.Dm_Uniform_Group) < 0)
            {
                DataTable table_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNamesUniform.Dm_Uniform_Group, FieldNamesUniform_Position.Uniform_Group_Code, DataTool.AddStringWithQuoteMarks("order_num"));

            }
        }

        /// <summary>
        /// Reloads the size, organisation and group lookups without checking whether they exist,
        /// but not the uniform list. The organisation table is loaded here with its name field
        /// rather than its id field.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable table_UniFormSize = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNamesUniform.Dm_Uniform_Size_Position, DataTool.AddStringWithQuoteMarks("Uniform_size"), DataTool.AddStringWithQuoteMarks("order_num"));
            DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.Dm_Workplace_Organise,
                FieldNames.Organization_Name, DataTool.AddStringWithQuoteMarks("order_num"));
            DataTable Table_UniformGroup = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNamesUniform.Dm_Uniform_Group, FieldNamesUniform_Position.Uniform_Group_Code, DataTool.AddStringWithQuoteMarks("order_num"));
        }

        #endregion

        /// <summary>
        /// No role-based restrictions are applied.
        /// </summary>
        public override void SetRole()
        {

        }
        #region "Sao chép (copy)"

        public override DataRow CopyRecord(DataRow row)
        {
            DataRow newrow = base.CopyRecord(row);

            // Carries the position id over to the copy explicitly after the base copy is made.
            newrow[FieldNamesUniform_Position.Position_Id] = row[FieldNamesUniform_Position.Position_Id];

            return newrow;
        }

        #endregion

        #region "Thêm dòng (add new)"

        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();

            // Position starts empty. Height, size and difference come from the last Check_Uniform
            // call: zeros if it found nothing, or if it was never called on this object.
            newrow[FieldNamesUniform_Position.Position_Id] = "";
            newrow[FieldNamesUniform_Position.Uniform_Height] = uniform_height_from;
            newrow[FieldNamesUniform_Position.Uniform_Size] = uniform_size;
            newrow[FieldNamesUniform_Position.Difference_Height] = uniform_height_to;

            return newrow;
        }

        #endregion

        public bool Check_Uniform(string Uniform_Id)
        {
            // Rows.Find needs a primary key on the uniform table; without one it throws. All three
            // fields are reset before the search, so a miss leaves zeros rather than the previous
            // uniform's values.
            DataRow row = DataSet.Tables[TableNamesUniform.Dm_Uniform].Rows.Find(Uniform_Id);
            uniform_height_from = 0;
            uniform_height_to = 0;
            uniform_size = 0;
            if (row != null)
            {
                // Example: a uniform row with height 160, difference 10 and size 2 sets the fields
                // to 160, 10 and 2 and returns true. A DBNull in any of these columns makes
                // Convert throw.
                uniform_height_from = Convert.ToInt32(row[FieldNamesUniform_Position.Uniform_Height]);
                uniform_height_to = Convert.ToInt32(row[FieldNamesUniform_Position.Difference_Height]);
                uniform_size = Convert.ToDecimal(row[FieldNamesUniform_Position.Uniform_Size]);
                return true;
            }
            else
            {
                return false;
            }
        }

        #region "Kiểm tra quy tắc nghiệp vụ (Business rules)"

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int rownum = 1;

            // Copy keeps the columns; the cleared copy then gets a key on organization plus
            // position, so importing a second row with the same pair fails.
            DataTable tabletocheck = DataTable.Copy();
            //Add new table
            tabletocheck.TableName = TableNamesUniform.Uniform_Position;
            tabletocheck.Clear();
            tabletocheck.PrimaryKey = new DataColumn[] { tabletocheck.Columns[FieldNamesUniform_Position.Organization_id], tabletocheck.Columns[FieldNamesUniform_Position.Position_Id] };

            // rownum counts every row, deleted ones too, so a reported number is the row's 1-based
            // place in DataTable.Rows. If rows 1 and 3 share a pair, row 3 fails and is reported
            // as 3.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        tabletocheck.ImportRow(row);
                    }
                    catch
                    {
                        // Any import failure is reported as a duplicate position, including
                        // failures not caused by a repeated key.
                        throw new GARRERIAException(null, MessageLibHRM.DuplicateRecord, TableName, FieldNamesUniform_Position.Position_Id, rownum);
                    }
                    //Kiem tra thong tin bat buoc nhap
                    //Check field empty
                    if (row[FieldNamesUniform_Position.Organization_id].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, MessageLibHRM.InvalidPositionID, TableName, FieldNamesUniform_Position.Organization_id, rownum);
                    }

                    // Height must be a positive whole number; zero, the AddNew default when no
                    // uniform was found, fails here.
                    if (Convert.ToInt32(row[FieldNamesUniform_Position.Uniform_Height]) <= 0)
                    {
                        throw new GARRERIAException(null, MessageLibHRM.InvalidMinHeight, TableName, FieldNamesUniform_Position.Uniform_Height, rownum);
                    }
                    // The height difference must also be positive; zero is rejected the same way.
                    if (Convert.ToInt32(row[FieldNamesUniform_Position.Difference_Height]) <= 0)
                    {
                        throw new GARRERIAException(null, MessageLibHRM.InvalidMaxpHeight, TableName, FieldNamesUniform_Position.Difference_Height, rownum);
                    }
                }
                rownum += 1;
            }
        }

        #endregion
    }
}
