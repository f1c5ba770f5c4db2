/*
 * Keeps the maintenance rows tied to an asset in the shared DataSet. It declares the table's
 * columns, then loads rows one of three ways: by a free-form Condittion, by the Assets_No value,
 * or as an empty table that only carries the columns. It also supplies lookup tables for
 * maintenance types, departments and assets. AddNewFromCompoment uses the asset lookup table to
 * turn component rows into new maintenance rows, so LoadOtherDm or LoadEmptyData must have added
 * that table first.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;


namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_Assets_Component_Maintain : ObjectBase
    {
        /// <summary>
        /// Used by LoadData only when no Condittion applies. The field initializer leaves it empty,
        /// so the load inside a constructor cannot filter by it; assign it, then call LoadData
        /// again.
        /// </summary>
        public string Assets_No = string.Empty;
        /// <summary>
        /// LoadFields runs first, so ExcludedFieldList and the field list are set before LoadData
        /// builds its select.
        /// </summary>
        public As_Assets_Component_Maintain(GARRERIAMain ftsmain) : base(ftsmain, GARRERIA.HRMBusiness.GlobalVars.DM_AS_ASSETS_COMPONENT_MAINTAIN)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing isempty as true skips the query entirely, leaving the caller to load or fill the
        /// table.
        /// </summary>
        public As_Assets_Component_Maintain(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, GARRERIA.HRMBusiness.GlobalVars.DM_AS_ASSETS_COMPONENT_MAINTAIN)
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }

        public override void LoadFields()
        {
            // Every column is declared as DbType.String, including the two ID-named ones.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Maintain_Type_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_No", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Maintain_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Maintain_Name", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Code_Old", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Develop_Applications", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Develop_Instructions", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Maintain_Note", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DataTableId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Maintain_Type_ID", DbType.String),
            };

            // Nothing is excluded, so the Condittion query in LoadData asks for every field listed
            // above.
            ExcludedFieldList = "";
        }

        public void AddNewFromCompoment(DataTable as_Asset_Compoment_Dt)
        {
            if (as_Asset_Compoment_Dt != null)
            {
                if (as_Asset_Compoment_Dt.Rows.Count > 0)
                { 
                    // Rows.Find on this table needs a primary key, so Assets_Code becomes the key
                    // when none is set; without this table in the DataSet the lookup below cannot
                    // run.
                    if (DataSet.Tables.IndexOf("As_Assets_Maintain") > -1)
                    { 
                        if (DataSet.Tables["As_Assets_Maintain"].PrimaryKey.Length==0)
                        { 
                            DataSet.Tables["As_Assets_Maintain"].PrimaryKey = new DataColumn[1] { DataSet.Tables["As_Assets_Maintain"].Columns["Assets_Code"] };
                        }
                    }
                     
                    foreach (DataRow Maintain_Row in as_Asset_Compoment_Dt.Rows)
                    {
                        // Skips a component whose Maintain_Code already has a row, so calling this
                        // twice with the same components adds no duplicates.
                        if (DataTable.Select(string.Format("Maintain_Code = '{0}'", Maintain_Row["Maintain_Code"])).Length == 0)
                        {
                            // Only components with Status -2 become new rows; Convert.ToInt16
                            // throws when Status is DBNull or not a number.
                            if (Convert.ToInt16(Maintain_Row["Status"]) == -2)
                            {
                                DataRow row = AddNew();
                                row["Assets_No"] = Maintain_Row["Assets_No"];
                                row["Maintain_Code"] = Maintain_Row["Maintain_Code"];
                                
                               // Looks the component's Assets_Code up in the asset table; when
                               // nothing matches, the new row keeps only Assets_No and
                               // Maintain_Code.
                               DataRow as_assetRow = DataSet.Tables["As_Assets_Maintain"].Rows.Find(Maintain_Row["Assets_Code"]);
                                if (as_assetRow!=null)
                                {
                                    row["Assets_Code"] = as_assetRow["Assets_Code"];
                                    // Assets_Name is not a declared field, so it is copied only
                                    // when both tables actually carry that column.
                                    if (row.Table.Columns.Contains("Assets_Name") && as_assetRow.Table.Columns.Contains("Assets_Name"))
                                        row["Assets_Name"] = as_assetRow["Assets_Name"];
                                    row["Group_Code"] = as_assetRow["Group_Code"];
                                    row["Group_Code_Old"] = as_assetRow["Group_Code_Old"];
                                }
                                
                                row.EndEdit();
                            }
                        }
                    }
                  }
            }
        }


        /// <summary>
        /// Each lookup table is built only when the DataSet lacks it, so repeated calls keep the
        /// copies already loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("As_Maintain_Type") == -1)
            {
                DataTable asmaintaintype_Dt = new DataTable();
                asmaintaintype_Dt.TableName = "As_Maintain_Type";
                DataColumn Code = asmaintaintype_Dt.Columns.Add("Maintain_Type_Code", typeof(string));
                DataColumn Name = asmaintaintype_Dt.Columns.Add("Maintain_Type_Name", typeof(string));
                // The three maintenance types are fixed in code as code and display-name pairs,
                // not read from the database.
                DataRow AsAmaintaintype_Row_1 = asmaintaintype_Dt.Rows.Add(new object[] { "SC", "Sửa chữa" });
                DataRow AsAmaintaintype_Row_2 = asmaintaintype_Dt.Rows.Add(new object[] { "BD", "Bảo dưỡng" });
                DataRow AsAmaintaintype_Row_3 = asmaintaintype_Dt.Rows.Add(new object[] { "HC", "Hiệu chỉnh" });
                // AcceptChanges marks the built rows as unchanged rather than added; the key on
                // Maintain_Type_Code then allows lookup by code.
                asmaintaintype_Dt.AcceptChanges();
                asmaintaintype_Dt.PrimaryKey = new DataColumn[1] { asmaintaintype_Dt.Columns["Maintain_Type_Code"] };
                DataSet.Tables.Add(asmaintaintype_Dt);
            }
            if (DataSet.Tables.IndexOf("Co_Department") == -1)
            {
                // Department codes and names come through the table manager, which is handed the
                // shared DataSet; the returned table is not used here.
                DataTable codepartment_Ref_Dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Co_Department", "Department_Code", "Department_Name");
            }

            if (DataSet.Tables.IndexOf("As_Assets_Maintain") == -1)
            {
                // Assets_Code serves as both the key and the display column; AddNewFromCompoment
                // later sets it as this table's primary key.
                DataTable course_Ref_Dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Assets_Maintain", "Assets_Code", "Assets_Code");
            }
        }

        public override void LoadData()
        {

            string TblName = "";
            // A Condittion equal to "AND 0=1" under CasEqual counts as no condition. For example,
            // Condittion "AND 0=1" with Assets_No "A01" takes the Assets_No path below.
            if (Condittion.Length > 0 && !Condittion.CasEqual("AND 0=1"))
            {
                TblName = string.Format("Select {0} from {1}", GetFieldListWithoutExclude("", ExcludedFieldList), TableName);
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // In multi-organization mode, users whose OrganizationID is not the supervisor
                    // key get the organization filter joined on with AND; the supervisor sees
                    // every row matching Condittion.
                    if (!GARRERIAMain.UserInfo.OrganizationID.CasEqual(GlobalVars.SUPERVISORKEY))
                    {
                        TblName = string.Format("{0} where {1} AND {2}", TblName, Condittion, GetOrganizationFilter());
                    }
                    else
                        TblName = string.Format("{0} where {1}", TblName, Condittion);

                }
                else
                {
                    TblName = string.Format("{0} where {1}", TblName, Condittion);
                }

                System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(TblName);


                // Empties the current rows before the reload fills the same table name; the other
                // two paths do the same.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                if (Assets_No.Length > 0)
                {
                    // Assets_No is passed as a command parameter instead of being formatted into
                    // the SQL text.
                    TblName = string.Format("Select {0} from {1} where {2}=@Assets_No", GetFieldListWithoutExclude(""), TableName, GARRERIAMain.BuildParameterName(GlobalVars.C_SQL_ASSETS_CODE));
                    var dbCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(TblName);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand2, GlobalVars.C_SQL_ASSETS_CODE, DbType.String, Assets_No);
                    if (DataTable != null)
                        DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand2, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
                else
                {
                    // "where 0=1" returns no rows but still gives the table its columns, so new
                    // rows can be added to it.
                    TblName = string.Format("Select {0} from {1} where 0=1", GetFieldListWithoutExclude(""), TableName);
                    var dbCommand3 = GARRERIAMain.DbMain.GetSqlStringCommand(TblName);
                    if (DataTable != null)
                        DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand3, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }

            }
        }

        public override void LoadEmptyData()
        {
            // Selects from TableNameOrig but stores the result under TableName, and does not clear
            // the current table first.
            string TblName = string.Format("Select {0} from {1} where 0=1", GetFieldListWithoutExclude(""), TableNameOrig);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(TblName), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, this also loads the lookup tables, so an empty form still has
            // maintenance types, departments and assets available.
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Binds the object to its own CRUD permission entry.
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_AS_ASSETS_COMPONENT_MAINTAIN;
        }
    }
}
