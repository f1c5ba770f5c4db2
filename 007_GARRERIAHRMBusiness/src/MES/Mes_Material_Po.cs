/*
 * Loads material-to-PO-detail records and pivots them into a per-material grid whose columns are
 * position codes. The constructor may call LoadData, which reads the table's "Main" source into
 * the shared DataSet with optional filters. The lookup tables come from LoadOtherDm.
 * CreateDataTableTmp first syncs stored grid column settings with a model table. It then builds
 * DataTableTmp, with one row per Material_Id and Po_Detail_Attr_Key pair and one text column per
 * distinct Position_Code. It uses modelAddTmpMaterial and CopyValue to create and merge rows, so
 * LoadFields and LoadData must have run before it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.MES
{
    /// <summary>
    /// Business object bound to TableName_Defined.Mes_Material_Po; DataSet, DataTable,
    /// FieldCollection and IdField come from ObjectBase.
    /// </summary>
    public class Mes_Material_Po : ObjectBase
    {
        /// <summary>
        /// Chooses the branch taken in LoadData; the query built and run is the same in both
        /// branches.
        /// </summary>
        public Boolean isView;
        /// <summary>
        /// Pivoted copy of DataTable built by CreateDataTableTmp; it is also added to DataSet under
        /// TableNameTmp.
        /// </summary>
        public DataTable DataTableTmp;
        public DateTime DayStart = DateTime.Now, DayEnd = DateTime.Now;
        /// <summary>
        /// Filter values for LoadData: an empty string means no filter, and any other value must
        /// parse as a GUID or Guid.Parse throws FormatException.
        /// </summary>
        public String Po_Detail_Key = String.Empty;
        public String Po_Detail_Attr_Key = String.Empty;
        public String Plan_No = String.Empty;
        /// <summary>
        /// Filter inlined into the SQL text; quotes are doubled and spaces removed, so "AB 12"
        /// matches 'AB12'.
        /// </summary>
        public String Material_Id = string.Empty;
        public string TableNameTmp = "";
        /// <summary>
        /// Field initializers run before this body, so the LoadData call here sees isView false and
        /// empty filters and loads every row.
        /// </summary>
        public Mes_Material_Po(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, TableName_Defined.Mes_Material_Po, NoDanhMuc)
        {
            // With isEmpty true, no rows are read here and the caller must load data itself.
            if (!isEmpty)
            {
                LoadData();
            }
            // LoadFields runs after LoadData, and FieldCollection must be filled before CopyValue
            // can run during CreateDataTableTmp.
            LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch; CopyValue walks this list in order when merging
        /// rows, so the fields listed here decide which columns are copied.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Position_Key, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Po_Detail_Key, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Po_Detail_Attr_Key, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.User_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Menu_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Operator_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Is_Active, DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Amount, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Apply_Unit, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Material_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Material_Name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.In_Out_Mode, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Name_Field.Plan_No, DbType.String, true));

            // Comma-separated column names handed to the base class as excluded.
            ExcludedFieldList = "Material_Po_Key,Tag,Tag_Desc,Item_Code";
        }

        /// <summary>
        /// Each lookup table is loaded into the shared DataSet at most once, because IndexOf
        /// returns -1 only when no table of that name exists yet.
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup table is loaded at all.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Hr_Material_Info") < 0)
                {
                    DataTable tblTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Material_Info", "Material_Info_Key", Name_Field.Material_Id);
                }
                if (DataSet.Tables.IndexOf("Hr_Fty_Plan") < 0)
                {
                    DataTable tblTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Fty_Plan", "Fty_Plan_Key", "Plan_No");
                }
                // This lookup uses raw SQL instead of LoadLocalizedTable; ISNULL treats a null
                // Is_Active as 0, so only rows flagged active are kept, sorted by Po_Name.
                if (DataSet.Tables.IndexOf("View_Mes_Po_Detail") < 0)
                {
                    string sql_Org = "SELECT * FROM View_Mes_Po_Detail where ISNULL(Is_Active,0) = 1 ORDER BY Po_Name ASC ";
                    DbCommand dbCmd_Org = GARRERIAMain.DbMain.GetSqlStringCommand(sql_Org);
                    GARRERIAMain.DbMain.LoadDataSet(dbCmd_Org, DataSet, "View_Mes_Po_Detail");
                }
                if (DataSet.Tables.IndexOf("Hr_Po_Detail_Attribute") < 0)
                {
                    DataTable tblTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Po_Detail_Attribute", "Po_Detail_Attr_Key", "Po_Detail_Attr_Name");
                }
                if (DataSet.Tables.IndexOf("Hr_Mold") < 0)
                {
                    DataTable tblTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Mold", "Mold_Key", "Mold_Name");
                }
                if (DataSet.Tables.IndexOf("Hr_Tool") < 0)
                {
                    DataTable tblTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Tool", "Tool_Key", "Tool_Name");
                }
                if (DataSet.Tables.IndexOf("Hr_Position") < 0)
                {
                    DataTable tblTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Position", "Position_Key", "Position_Name");
                }
                if (DataSet.Tables.IndexOf("Hr_User_Ex") < 0)
                {
                    DataTable tblTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_User_Ex", "User_Ex_Key", Name_Field.User_Name);
                }
            }
        }

        /// <summary>
        /// The condition 0 = 1 matches no row, so this gives the table's columns with zero rows
        /// before the lookups are added.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = ms.cas("SELECT * FROM ", TableName, " WHERE 0 = 1 ");
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Builds the same query shape in both branches: SELECT from TableName plus "Main", add
        /// each non-empty filter, then order by Position_Key.
        /// </summary>
        public override void LoadData()
        {
            if (isView)
            {
                // The base condition 1 = 1 lets every later filter start with AND whatever filters
                // are present.
                string sql = ms.cas("SELECT * FROM ", TableName, "Main WHERE 1 = 1 ");
                if (string.IsNullOrEmpty(Po_Detail_Key ) != true)
                {
                    // The parameter placeholders added here must be matched by the AddInParameter
                    // calls below, which test the same conditions.
                    sql = ms.cass(sql, "AND Po_Detail_Key = @Po_Detail_Key ");
                }
                if (string.IsNullOrEmpty(Po_Detail_Attr_Key) != true)
                {
                    sql = ms.cass(sql, "AND Po_Detail_Attr_Key = @Po_Detail_Attr_Key  ");
                }
                if (string.IsNullOrEmpty(Material_Id) != true)
                {
                    // Material_Id is written into the SQL as a quoted literal rather than a
                    // parameter; a value O'B becomes 'O''B'.
                    string strhh_hn_and = ms.cas("'", Material_Id.Replace("'", "''").Replace(" ", ""), "'");
                    sql = ms.ca(sql, "AND Material_Id = ", strhh_hn_and, " ");
                }
                // Position_Key order sets the row order that CreateDataTableTmp later walks.
                sql = ms.cass(sql, " ORDER BY Position_Key ASC");
                DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Guid.Parse throws on text that is not a GUID, after the SQL text has already
                // been built.
                if (string.IsNullOrEmpty(Po_Detail_Key) != true)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, Name_Field.Po_Detail_Key, DbType.Guid, Guid.Parse(Po_Detail_Key));
                }  
                if (string.IsNullOrEmpty(Po_Detail_Attr_Key) != true)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, Name_Field.Po_Detail_Attr_Key, DbType.Guid, Guid.Parse(Po_Detail_Attr_Key));
                }
                // Loads into DataSet under TableName and repoints DataTable at that table.
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                string sql = ms.cas("SELECT * FROM ", TableName, "Main WHERE 1 = 1 ");
                if (string.IsNullOrEmpty(Po_Detail_Key) != true)
                {
                    sql = ms.cass(sql, "AND Po_Detail_Key = @Po_Detail_Key ");
                }
                if (string.IsNullOrEmpty(Po_Detail_Attr_Key) != true)
                {
                    sql = ms.cass(sql, "AND Po_Detail_Attr_Key = @Po_Detail_Attr_Key  ");
                }
                if (string.IsNullOrEmpty(Material_Id) != true)
                {
                    string strhh_hn_and = ms.cas("'", Material_Id.Replace("'", "''").Replace(" ", ""), "'");
                    sql = ms.ca(sql, "AND Material_Id = ", strhh_hn_and, " ");
                }
                sql = ms.cass(sql, " ORDER BY Position_Key ASC");
                DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (string.IsNullOrEmpty(Po_Detail_Key) != true)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, Name_Field.Po_Detail_Key, DbType.Guid, Guid.Parse(Po_Detail_Key));
                }
                if (string.IsNullOrEmpty(Po_Detail_Attr_Key) != true)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, Name_Field.Po_Detail_Attr_Key, DbType.Guid, Guid.Parse(Po_Detail_Attr_Key));
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }
        /// <summary>
        /// Syncs saved column settings for the temporary grid with modelSource, then pivots
        /// DataTable into DataTableTmp. It expects DataTable to hold Position_Code, Material_Name,
        /// Plan_No, Po_Detail_Attr_Key and Fty_Plan_Detail_Key columns.
        /// </summary>
        public void CreateDataTableTmp(DataTable modelSource, string Menu_Id)
        {
            TableNameTmp = "Hr_Material_Po_Tmp";
            // Removes the previous pivot table from DataSet so a rebuild can add a fresh one under
            // the same name.
            if (DataTableTmp != null)
            {
                DataSet.Tables.Remove(DataTableTmp);
            }
            var gridinfo_config = new Sys_GridInfo_Config(GARRERIAMain, true);
            // Menu_Id has its quotes doubled before it is embedded, and a null Menu_Id becomes an
            // empty string.
            gridinfo_config.Condittion = CT.cl("User_Id = 'User_IdConfig_DM_Location' and Menu_Id = '", (Menu_Id ?? string.Empty).Replace("'", "''"), "' and Table_Name = '", TableNameTmp, "'");
            gridinfo_config.LoadData();
            DataTable dt = gridinfo_config.DataTable;
            dt.PrimaryKey = new DataColumn[] { gridinfo_config.DataTable.Columns["Grid_Info_Key"] };

            // The sync runs only when the stored row count differs from modelSource; equal counts
            // leave the stored rows as they are, even if their keys differ.
            if (gridinfo_config.DataTable.Rows.Count != modelSource.Rows.Count)
            {
                // With nothing stored yet, every modelSource row is copied over, except for the
                // config's IdField column, which keeps the key made by AddNew.
                if (gridinfo_config.DataTable.Rows.Count == 0)
                {
                    foreach (DataRow sourceRow in modelSource.Rows)
                    {
                        DataRow row = gridinfo_config.AddNew();
                        foreach (DataColumn colChild in modelSource.Columns)
                        {
                            if (!String.Equals(colChild.ColumnName, gridinfo_config.IdField))
                            {
                                row[colChild.ColumnName] = sourceRow[colChild.ColumnName];
                            }
                        }
                        row["Table_Name"] = TableNameTmp;
                    }
                }
                else
                {
                    // Stored rows whose Grid_Info_Key is absent from modelSource are marked
                    // deleted; Delete keeps them in the collection, so the foreach is not broken.
                    foreach (DataRow dr in gridinfo_config.DataTable.Rows)
                    {
                        if (modelSource.Select(string.Format("Grid_Info_Key='{0}'", dr["Grid_Info_Key"])).Length == 0)
                        {
                            dr.Delete();
                        }
                    }
                    // Rows.Find relies on the primary key set on Grid_Info_Key above; a source key
                    // not found is added as a new config row.
                    foreach (DataRow sourceRow in modelSource.Rows)
                    {
                        if (gridinfo_config.DataTable.Rows.Find(sourceRow["Grid_Info_Key"]) == null)
                        {
                            DataRow row = gridinfo_config.AddNew();
                            foreach (DataColumn colChild in modelSource.Columns)
                            {
                                if (!String.Equals(colChild.ColumnName, gridinfo_config.IdField))
                                {
                                    row[colChild.ColumnName] = sourceRow[colChild.ColumnName];
                                }
                            }
                            row["Table_Name"] = TableNameTmp;
                        }
                    }
                }
                // Writes the added and deleted config rows back to the database.
                gridinfo_config.UpdateData();
            }

            // An existing "_Config" table in DataSet is replaced with a copy of the freshly synced
            // settings.
            if (DataSet.Tables.IndexOf(TableNameTmp + "_Config") > -1)
            {
                DataSet.Tables.Remove(TableNameTmp + "_Config");
                DataTable dt11 = gridinfo_config.DataTable.Copy();
                dt11.TableName = TableNameTmp + "_Config";
                DataSet.Tables.Add(dt11);
            }
            // Clone copies DataTable's columns and constraints but no rows.
            DataTableTmp = DataTable.Clone();
            DataTableTmp.TableName = TableNameTmp;

            // This line requires a table named TableNameTmp + "_Config" in DataSet, because the
            // block above only refreshes such a table when it already exists.
            DataTable tblPosition = DataSet.Tables[TableNameTmp + "_Config"].Copy();
            int type_Id = 1;
            // Distinct position codes, in first-seen order, become the pivot columns; null and
            // empty codes are dropped on the next line.
            var grouter = DataTable.AsEnumerable().Select(x => x.Field<string>("Position_Code")).Distinct().ToList();
            int gro_his = grouter.RemoveAll(s => string.IsNullOrEmpty(s));
            // The composite key lets Rows.Find merge source rows that share a material and
            // attribute, and adding a second row with the same pair throws a ConstraintException.
            DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["Material_Id"], DataTableTmp.Columns["Po_Detail_Attr_Key"] };
            try
            {
                foreach (var positionCode in grouter)
                {
                    DataRow rowPosition_Config = tblPosition.NewRow();

                    rowPosition_Config["Position_Key"] = type_Id;
                    rowPosition_Config["Menu_Id"] = Menu_Id;
                    rowPosition_Config["Table_Name"] = TableNameTmp;
                    rowPosition_Config["User_Id"] = "User_IdConfig_DM_Location";
                    // The key is the upper-cased code; Is_Fixed below is true only when it equals
                    // the upper-cased IdField.
                    rowPosition_Config["Grid_Info_Key"] = positionCode.ToUpper();
                    rowPosition_Config["Grid_Col_Name"] = positionCode;
                    rowPosition_Config["Width"] = 120;
                    // Visible_Index is taken before the row is added, so with 3 rows already
                    // present, the new column gets index 4.
                    rowPosition_Config["Visible_Index"] = tblPosition.Rows.Count + 1;
                    rowPosition_Config["Visible"] = true;
                    rowPosition_Config["Visible_Header_Width"] = 100;
                    rowPosition_Config["Is_Show"] = false;
                    rowPosition_Config["Sort_Order"] = string.Empty;
                    rowPosition_Config["Sort_OpRation"] = string.Empty;
                    rowPosition_Config["Summary_Item"] = string.Empty;
                    rowPosition_Config["Summary_Type"] = string.Empty;
                    rowPosition_Config["Summary_Display_Text"] = string.Empty;
                    rowPosition_Config["Summary_Value_Format"] = string.Empty;
                    rowPosition_Config["Summary_Value_Format1"] = string.Empty;
                    rowPosition_Config["Summary_Value_Format2"] = string.Empty;
                    rowPosition_Config["Summary_Is_Visible"] = string.Empty;
                    rowPosition_Config["Summary_Alignment"] = string.Empty;
                    rowPosition_Config["Group_Name"] = string.Empty;
                    rowPosition_Config["Is_Fixed"] = IdField.ToUpper() == rowPosition_Config["Grid_Info_Key"].ToString();
                    rowPosition_Config["Fixed_Align"] = string.Empty;
                    rowPosition_Config["Sort_Mode"] = "";
                    tblPosition.Rows.Add(rowPosition_Config);
                    // DataColumnCollection.Contains ignores case, so a code that differs from an
                    // earlier one only in case goes to the else branch and reuses that column.
                    if (!DataTableTmp.Columns.Contains(positionCode))
                    {
                        DataColumn colPosition_Key = DataTableTmp.Columns.Add(positionCode, Type.GetType("System.String"));
                        // Each position gets a companion column named "Len" plus the code, which
                        // holds the last Fty_Plan_Detail_Key seen for that cell.
                        DataColumn colPosition_Key_Len = DataTableTmp.Columns.Add(ms.cass("Len", positionCode), Type.GetType("System.String"));
                        // For each material, only source rows at the current position are merged;
                        // with no such rows, the material adds nothing for this column.
                        DataTable.AsEnumerable().GroupBy(h => h.Field<string>("Material_Id")).ToList().ForEach(group =>
                        {
                            var grm = DataTable.AsEnumerable().Where(x => x.Field<string>("Material_Id") == group.Key && x.Field<string>("Position_Code") == positionCode);
                            if (grm.Count() > 0)
                            {
                                foreach (DataRow rowSource in grm.CopyToDataTable<DataRow>().Rows)
                                {
                                    // Looks up the pivot row by material and attribute, and a miss
                                    // creates a new row.
                                    DataRow rowTmp = DataTableTmp.Rows.Find(new object[] { group.Key, rowSource["Po_Detail_Attr_Key"] });
                                    if (rowTmp == null)
                                    {
                                        DataRow newDr11 = modelAddTmpMaterial();
                                        newDr11["Material_Id"] = group.Key;
                                        newDr11["Plan_No"] = rowSource["Plan_No"];
                                        newDr11["Position_Code"] = positionCode;
                                        newDr11[positionCode] = rowSource["Material_Name"];
                                        newDr11[ms.cass("Len", positionCode)] = rowSource["Fty_Plan_Detail_Key"];
                                        // CopyValue overwrites the other fields from the source
                                        // and adds its Amount to the row's Amount.
                                        CopyValue(rowSource, newDr11);
                                        DataTableTmp.Rows.Add(newDr11);
                                    }
                                    else
                                    {
                                        // Plan numbers are merged as a space-separated set: "P1
                                        // P2" plus "P2" gives "P1 P2", and "P1 P2" plus "P3" gives
                                        // "P1 P2 P3".
                                        string lines = rowTmp["Plan_No"].ToString() + " " + rowSource["Plan_No"];
                                        List<string> planList = lines.Split(' ').Distinct().ToList();
                                        planList.RemoveAll(s => s == "");
                                        rowTmp["Plan_No"] = string.Join(" ", planList);
                                        List<string> nameList = new List<string>() { rowTmp[positionCode].ToString() };
                                        nameList.Add(rowSource["Material_Name"].ToString());
                                        nameList.RemoveAll(s => s == "");
                                        // Material names in one cell are joined with spaces, with
                                        // duplicates and empty names dropped; two rows named Bolt
                                        // and Nut give "Bolt Nut".
                                        rowTmp[positionCode] = string.Join(" ", nameList.Distinct());
                                        // The companion column keeps only the latest source key,
                                        // not a list.
                                        rowTmp[ms.cass("Len", positionCode)] = rowSource["Fty_Plan_Detail_Key"];
                                        CopyValue(rowSource, rowTmp);
                                    }
                                }
                            }
                        });
                    }
                    else
                    {
                        // Same merge as above, applied to a column that already exists.
                        DataTable.AsEnumerable().GroupBy(h => h.Field<string>("Material_Id")).ToList().ForEach(group =>
                        {
                            var grm = DataTable.AsEnumerable().Where(x => x.Field<string>("Material_Id") == group.Key && x.Field<string>("Position_Code") == positionCode);
                            if (grm.Count() > 0)
                            {
                                foreach (DataRow rowSource in grm.CopyToDataTable<DataRow>().Rows)
                                {
                                    DataRow rowTmp = DataTableTmp.Rows.Find(new object[] { group.Key, rowSource["Po_Detail_Attr_Key"] });
                                    if (rowTmp == null)
                                    {
                                        DataRow newDr11 = modelAddTmpMaterial();
                                        newDr11["Material_Id"] = group.Key;
                                        newDr11["Plan_No"] = rowSource["Plan_No"];
                                        newDr11["Position_Code"] = positionCode;
                                        newDr11[positionCode] = rowSource["Material_Name"];
                                        newDr11[ms.cass("Len", positionCode)] = rowSource["Fty_Plan_Detail_Key"];
                                        CopyValue(rowSource, newDr11);
                                        DataTableTmp.Rows.Add(newDr11);
                                    }
                                    else
                                    {
                                        string lines = rowTmp["Plan_No"].ToString() + " " + rowSource["Plan_No"];
                                        List<string> planList = lines.Split(' ').Distinct().ToList();
                                        planList.RemoveAll(s => s == "");
                                        rowTmp["Plan_No"] = string.Join(" ", planList);
                                        // Here the merged text starts from the row's Material_Name
                                        // field and then replaces the position cell.
                                        List<string> nameList = new List<string>() { rowTmp["Material_Name"].ToString() };
                                        nameList.Add(rowSource["Material_Name"].ToString());
                                        nameList.RemoveAll(s => s == "");
                                        rowTmp[positionCode] = string.Join(" ", nameList.Distinct());
                                        rowTmp[ms.cass("Len", positionCode)] = rowSource["Fty_Plan_Detail_Key"];
                                        CopyValue(rowSource, rowTmp);
                                    }
                                }
                            }
                        });

                    }
                }
                // The built column settings are added to DataSet as Sys_GridInfo_Config only when
                // no table of that name is there yet.
                if (DataSet.Tables.IndexOf("Sys_GridInfo_Config") < 0)
                {
                    tblPosition.TableName = "Sys_GridInfo_Config";
                    DataSet.Tables.Add(tblPosition);
                }

                // DataTableTmp is added only if no table named TableNameTmp is present.
                if (DataSet.Tables.IndexOf(TableNameTmp) < 0)
                {
                    DataSet.Tables.Add(DataTableTmp);
                }   
            }
            catch (Exception)
            {
                // Any failure in the pivot is rethrown as a GARRERIAException with a fixed
                // message, and the inner exception is not attached.
                throw new GARRERIAException("Có khóa bị trùng ");
            }
        }

        /// <summary>
        /// Creates a detached row for DataTableTmp with type defaults: a new GUID, false, 0, the
        /// current time, or an empty string. Columns of other types, such as decimal, keep the
        /// table's default value.
        /// </summary>
        private DataRow modelAddTmpMaterial()
        {
            var row = DataTableTmp.NewRow();
            foreach (DataColumn col in DataTableTmp.Columns)
            {
                if (row.Table.Columns.IndexOf(col.ColumnName) >= 0)
                {
                    if (col.DataType == Type.GetType("System.Guid"))
                    {
                        row[col.ColumnName] = Guid.NewGuid();
                    }
                    else if (col.DataType == Type.GetType("System.Boolean"))
                    {
                        row[col.ColumnName] = false;
                    }
                    else if (col.DataType == Type.GetType("System.Int32"))
                    {
                        row[col.ColumnName] = 0;
                    }
                    else if (col.DataType == Type.GetType("System.DateTime"))
                    {
                        row[col.ColumnName] = DateTime.Now;
                    }
                    else if (col.DataType == Type.GetType("System.String"))
                    {
                        row[col.ColumnName] = string.Empty;
                    }
                }
            }
            return row;
        }
        /// <summary>
        /// Copies every FieldCollection field from ibRow into camRow. Position_Key and Plan_No are
        /// left alone, because Plan_No is merged by the caller.
        /// </summary>
        private void CopyValue(DataRow ibRow, DataRow camRow)
        {
            foreach (FieldInfo field in FieldCollection)
            {
                // Amount is accumulated: both values are turned to text and parsed, so 5 already
                // in camRow plus 3 from ibRow gives 8.
                if (ms.e(field.FieldName, "Amount"))
                {
                    camRow[field.FieldName] = (decimal.Parse(camRow[field.FieldName].ToString()) + decimal.Parse(ibRow[field.FieldName].ToString()));
                }
                else if (field.FieldName != "Position_Key")
                {
                    if (field.FieldName != "Plan_No")
                    {
                        // A source value whose text is empty, such as DBNull, is written as
                        // string.Empty, and any other value is copied as is.
                        camRow[field.FieldName] = string.IsNullOrEmpty(ibRow[field.FieldName].ToString()) ? string.Empty : ibRow[field.FieldName];
                    }
                }
            }
        }
    }
}
