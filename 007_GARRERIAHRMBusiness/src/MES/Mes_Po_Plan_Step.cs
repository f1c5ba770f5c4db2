/*
 * Reads rows of the plan-step table into a shared DataSet and adds lookup tables next to them in
 * that same DataSet. The public filter fields at the bottom of the class steer LoadData, which
 * picks one of three query modes and appends WHERE conditions to match. The constructor calls
 * LoadData before any caller can set those fields, so it always runs with their initial values.
 * LoadFields registers column metadata after loading. LoadEmptyData and LoadDataByIDList fill the
 * same named table, the first with schema only and the second by key list.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Po_Plan_Step : ObjectBase
    {
        /// <summary>
        /// When isEmpty is false the constructor loads with every filter at its initial value:
        /// Type_Data is empty, isFinish is false, BarCode is empty and DayStart is year 1. That
        /// path in LoadData therefore returns only rows whose Po_no is null or empty.
        /// </summary>
        public Mes_Po_Plan_Step(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, IdKeys.Mes_Po_Plan_Step, NoDanhMuc)
        {
            // With isEmpty true nothing is queried here, and LoadEmptyData is not called either,
            // so the caller must fill the table itself.
            if (!isEmpty)
            {
                LoadData();
            }
            // Runs after any load, so FieldCollection is built the same way whether or not data
            // was fetched.
            LoadFields();
        }
        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, looking up each column of this table
        /// in FieldManager with its DbType; the order of the Add calls is the order of the list.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column2", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column5", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column6", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Po_no", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column8", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column11", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column12", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column13", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column14", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column16", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column17", DbType.String, true));
            // column18 is registered as Int16 and DateStart as DateTime; every other column here
            // is registered as a string.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column18", DbType.Int16, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateStart", DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column20", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column21", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column22", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column23", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column24", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column25", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column26", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column27", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column28", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column29", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column30", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column31", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column32", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column33", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column34", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Color_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Size_Id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column35", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column36", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column37", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column38", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column39", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column40", DbType.String, true));
            // The comma-separated names match this class's filter members (dayStart, dayEnd,
            // isPinNumber, isDelete_Plan, isFinish) plus idKey and warehouse_id.
            this.ExcludedFieldList = "dayStart,dayEnd,isPinNumber,isDelete_Plan,idKey,isFinish,warehouse_id";
        }

        /// <summary>
        /// Lookup tables are loaded only when NoDanhmuc is false. Each one is added only when the
        /// DataSet has no table of that name yet, so repeated calls do not try to add a second
        /// table with the same name, which DataSet.Tables.Add rejects.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                //lốp dữ liệu các tùy chọn(Neu cần)
                if (this.DataSet.Tables.IndexOf("Mes_Po_Plan") < 0)
                {
                    DataTable dtPoPlan = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Po_Plan", "PO_No", "EID");
                }

                if (this.DataSet.Tables.IndexOf("Pr_Item") < 0)
                {
                    DataTable dtStyle = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Item", "Pr_Item.Id", "Name");
                }

                if (this.DataSet.Tables.IndexOf("Mes_Po_Detail_Color") < 0)
                {
                    DataTable dtPo = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Po_Detail_Color", "Pr_Key", "Color_Id");
                }

                if (this.DataSet.Tables.IndexOf("Mes_Po_Detail_Size") < 0)
                {
                    DataTable dtPoSizeColor = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Po_Detail_Size", "Pr_Key", "EID");
                }

                if (this.DataSet.Tables.IndexOf("Mes_Gzx") < 0)
                {
                    DataTable dtGzx = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Gzx", "Pr_Item_Step.Id", "EID");
                }
                if (this.DataSet.Tables.IndexOf("Mes_Tz_Cq") < 0)
                {
                    DataTable dtTzCq = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Tz_Cq", "EID", "Name");
                }

                if (this.DataSet.Tables.IndexOf("Mes_Gzx_Step") < 0)
                {
                    DataTable dtGzxStep = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Gzx_Step", "Pr_Key", "EID");
                }

                // Unlike the other lookups, this table is built on every call, before the name
                // check, and is added only if its TableName is not already present.
                DataTable dtTypePlanStep = Mes_Status.Dm_Type_Plan_Step(GARRERIAMain);
                if (this.DataSet.Tables.IndexOf(dtTypePlanStep.TableName) < 0)
                {
                    this.DataSet.Tables.Add(dtTypePlanStep);
                }
                // The check uses a literal name, so it finds the table only if the one returned by
                // Dm_Item_Step carries that exact name.
                if (this.DataSet.Tables.IndexOf("Dm_Item_Step") < 0)
                {
                    this.DataSet.Tables.Add(Mes_Status.Dm_Item_Step(GARRERIAMain));
                }
            }
        }
        /// <summary>
        /// The key -1 is used so the query returns the table's columns with no rows, giving an
        /// empty table with the right schema before the lookup tables are attached.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = SQLString.GetTableFromSchema(IdKeys.Mes_Po_Plan_Step, this.TableName, "WHERE IDKEY = N'-1'");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Exactly one of three modes applies, in priority order: Type_Data equal to "Request",
        /// then isFinish, then the general search. All filter values are read from the public
        /// fields, so set them before calling.
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = SQLString.GetTableFromSchema(IdKeys.Mes_Po_Plan_Step, this.TableName, "WHERE 1=1");
            if (Type_Data.ObjectEquals("Request"))
            {
                // The exact match binds @EID to Plan_No. When Plan_No is empty this asks for EID =
                // '', and when it is set a LIKE on the same parameter is also appended.
                sqlCommand = sqlCommand.AddString("AND EID = @EID");
                if (!Plan_No.ObjectEquals(string.Empty))
                {
                    sqlCommand = sqlCommand.AddString("And EID Like '%' + @EID + '%'");
                }
            }
            else if (isFinish)
            {
                // Restricts finished-step rows to the organizations in the user's
                // ListPrOrganizationID, joined into the IN list by PopulateString.
                sqlCommand = sqlCommand.AddString("AND Warehouse_Id IN(" + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID) + ")");
                if (!this.BarCode.ObjectEquals(string.Empty))
                {
                    // A barcode takes precedence over the Po_no and employee filters; single
                    // quotes are doubled so the value stays inside the SQL literal.
                    sqlCommand = sqlCommand.AddString("And BarCode = '" + this.BarCode.Replace("'", "''") + "'");
                }
                else
                {
                    // With Po_No empty the pattern becomes '%%', which matches every non-null
                    // Po_no, so only the warehouse limit still applies.
                    sqlCommand = sqlCommand.AddString("AND Po_no LIKE '%' + @Po_no + '%'");
                    if (!Employee_Id.ObjectEquals(string.Empty))
                    {
                        sqlCommand = sqlCommand.AddString("AND Employee_Id LIKE '%' + @Employee_Id + '%'");
                    }
                }
            }
            else
            {
                if (!this.BarCode.ObjectEquals(string.Empty))
                {
                    sqlCommand = sqlCommand.AddString("And BarCode = '" + this.BarCode.Replace("'", "''") + "'");
                }
                else
                {
                    // The date range applies only when both bounds are on or after 2000-01-01. The
                    // default DateTime is year 1, so if either bound is left unset there is no
                    // date filter.
                    if (DayStart >= new DateTime(2000, 1, 1))
                    {
                        if (DayEnd >= new DateTime(2000, 1, 1))
                        {
                            // Built with string.Concat instead of AddString, so the leading spaces
                            // in the fragments provide the separation.
                            string[] strArrayPara2 = new string[] { sqlCommand, " AND DateStart BETWEEN ", Functions.ParseDate(this.DayStart), " AND ", Functions.ParseDate(this.DayEnd) };
                            sqlCommand = string.Concat(strArrayPara2);
                        }
                    }
                    // Step, color, item, size and plan filters are applied only when Po_No or
                    // Employee_Id is given. For example, setting only Color_Id falls through to
                    // the empty-Po_no branch and ignores the color.
                    if (!Po_No.ObjectEquals(string.Empty) || !Employee_Id.ObjectEquals(string.Empty))
                    {
                        if (!Po_No.ObjectEquals(string.Empty))
                        {
                            sqlCommand = sqlCommand.AddString("And Po_No Like '%" + Po_No.Replace("'", "''") + "%'");
                        }
                        if (!Employee_Id.ObjectEquals(string.Empty))
                        {
                            sqlCommand = sqlCommand.AddString("And Employee_Id Like '%" + Employee_Id.Replace("'", "''") + "%'");
                        }
                        if (!Step_Id.ObjectEquals(string.Empty))
                        {
                            sqlCommand = sqlCommand.AddString("And Step_Id Like '%" + Step_Id.Replace("'", "''") + "%'");
                        }
                        if (!Color_Id.ObjectEquals(string.Empty))
                        {
                            sqlCommand = sqlCommand.AddString("And Color_Id = @Color_Id");
                        }
                        if (!Item_Id.ObjectEquals(string.Empty))
                        {
                            sqlCommand = sqlCommand.AddString("And Item_Id = @Item_Id");
                        }
                        if (!Item_Size_Id.ObjectEquals(string.Empty))
                        {
                            sqlCommand = sqlCommand.AddString("And Item_Size_Id = @Item_Size_Id");
                        }
                        if (!Plan_No.ObjectEquals(string.Empty))
                        {
                            sqlCommand = sqlCommand.AddString("And EID Like '%' + @EID + '%'");
                        }
                    }
                    else
                    {
                        // With no PO and no employee, the general search lists only steps not yet
                        // tied to a purchase order.
                        sqlCommand = sqlCommand.AddString(" AND (Po_no IS NULL OR Po_no = '')");
                    }
                }
                // The status filter applies in this mode whether or not a barcode was given.
                if (!Status_Id.ObjectEquals(string.Empty))
                {
                    sqlCommand = sqlCommand.AddString("And Status_Id = @Status_Id");
                }
            }
            // Every parameter is added whether or not the built SQL refers to it; Plan_No is the
            // value bound to @EID and Date_Finished the value bound to @DateStart.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Po_no", DbType.String, this.Po_No);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Color_Id", DbType.String, this.Color_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Item_Id", DbType.String, this.Item_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Item_Size_Id", DbType.String, this.Item_Size_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Employee_Id", DbType.String, this.Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DateStart", DbType.DateTime, this.Date_Finished);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Status_Id", DbType.String, this.Status_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@EID", DbType.String, this.Plan_No);
            // LoadDataSet fills the table named TableName inside the shared DataSet, and DataTable
            // is then pointed at that table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads the rows whose IDKEY is in the list, binding one named parameter per key instead
        /// of splicing values into the SQL.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            // lisIdKey must not be null. Commas and semicolons both separate keys, and empty
            // pieces are dropped; for example "'A1', 'B2';" yields "'A1'" and " 'B2'".
            string[] ids = lisIdKey.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            string[] names = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
                names[i] = "@lisIdKey" + i;
            string sqlCommand = SQLString.GetTableFromSchema(IdKeys.Mes_Po_Plan_Step, this.TableName, string.Format("WHERE IDKEY IN ({0})", string.Join(",", names)));
            // Clearing first makes the result replace earlier rows instead of being merged into
            // them by LoadDataSet.
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            for (int i = 0; i < ids.Length; i++)
                GARRERIAMain.DbMain.AddInParameter(cmd, names[i], DbType.String, ids[i].Trim().Trim('\''));
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Adds no checks of its own; only the base class rules run.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        public bool isPinNumber;
        public bool isDelete_Plan;
        public bool isFinish;
        /// <summary>
        /// These fields are inputs to LoadData and do nothing until it is called again after they
        /// are set.
        /// </summary>
        public string Po_No = string.Empty;
        public string Step_Id = string.Empty;
        public string Color_Id = string.Empty;
        public string Style_Id = string.Empty;
        public string Pr_Key_Detail = string.Empty;
        public string Item_Id = string.Empty;
        public string Item_Size_Id = string.Empty;
        public string Employee_Id = string.Empty;
        public string Status_Id = string.Empty;
        public string Plan_No = string.Empty;
        public string BarCode = string.Empty;
        /// <summary>
        /// Only the exact value "Request" selects the EID lookup mode in LoadData.
        /// </summary>
        public string Type_Data = string.Empty;
        /// <summary>
        /// Left unset these are DateTime.MinValue, which is below the 2000-01-01 threshold, so the
        /// date range is skipped.
        /// </summary>
        public DateTime DayStart;
        public DateTime DayEnd;
        public DateTime Date_Finished = DateTime.Now;
    }
}
