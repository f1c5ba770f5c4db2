/*
 * Stores an employee's identity documents (identity card, passport, work permit) in the
 * HR_EMPLOYEE_IDENTITY table, one row per employee, document type and number. The three public key
 * fields feed LoadData's parameterized query, while LoadCondition reloads by explicit values and
 * replaces DataTable. AddInfoId takes a flat employee row and, for each document number that is
 * filled in, reloads the matching record, updates it or adds a new one, then calls UpdateData.
 * Each of those reloads discards whatever DataTable held before, so pending edits must be saved
 * first.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Gives the base class the table name and its field list, and adds the document-specific load
    /// and save logic.
    /// </summary>
    public class Hr_Employee_Identity : ObjectBase
    {
        #region Members
        /// <summary>
        /// EMPLOYEE_ID, TYPE_IDENTITY and ID_NUMBER together identify one record; LoadData reads
        /// all three.
        /// </summary>
        public string EMPLOYEE_ID;
        public string TYPE_IDENTITY;
        public string ID_NUMBER;
        #endregion

        #region Constructor
        /// <summary>
        /// When isempty is false, the record is loaded at construction using the current key
        /// fields. LoadFields runs in both cases, so FieldCollection is always built.
        /// </summary>
        public Hr_Employee_Identity(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_EMPLOYEE_IDENTITY")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        #endregion


        #region Public Function

        #region Issue Data
        /// <summary>
        /// Rebuilds FieldCollection from scratch with twelve column descriptors fetched from the
        /// shared FieldManager. Each descriptor carries its DbType and the IsCheckSecurityNew flag,
        /// so descriptors are fetched per the current security mode.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_IDENTITY", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID_NUMBER", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DETAIL", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            // WORK_FROM, WORK_UNTIL and ISSUE_DATE are DateTime. The _STR and place columns are
            // strings.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_FROM", DbType.DateTime, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_UNTIL", DbType.DateTime, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_FROM_STR", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_UNTIL_STR", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISSUE_PLACE", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISSUE_PLACE_NAME", DbType.String, this.GARRERIAMain.IsCheckSecurityNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISSUE_DATE", DbType.DateTime, this.GARRERIAMain.IsCheckSecurityNew));
        }

        /// <summary>
        /// Selects the row or rows whose three key columns equal the public key fields. The values
        /// are sent as command parameters, so the fields must hold the wanted key before the call.
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = "";
            sqlCommand = @"SELECT * FROM HR_EMPLOYEE_IDENTITY WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND TYPE_IDENTITY = @TYPE_IDENTITY AND ID_NUMBER = @ID_NUMBER";

            // Emptying the old table first keeps rows from an earlier load from mixing with the
            // new result, because LoadDataSet fills the same DataSet table by name.
            if (this.DataTable != null)
                this.DataTable.Clear();
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, this.EMPLOYEE_ID);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TYPE_IDENTITY", DbType.String, this.TYPE_IDENTITY);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ID_NUMBER", DbType.String, this.ID_NUMBER);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Re-points DataTable at the DataSet's table of the same name, so later edits act on
            // the freshly filled rows.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// With the new security mode, the legacy function code is set to the no-permission value
        /// and the method returns early, so GARRERIAFunction is left unchanged. Otherwise the
        /// record is tied to the HR employee-info function.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)//New security
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
                return;
            }
            this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO;
        }

        /// <summary>
        /// Loads by explicit values rather than by the key fields. The condition text comes from an
        /// alternating column, operator and value array joined by BuildConditionCommandStatement
        /// and placed into the WHERE clause.
        /// </summary>
        public void LoadCondition(string employee_id, string type_identity, string id_number)
        {
            string filterCondition = this.GARRERIAMain.DbMain.BuildConditionCommandStatement(new object[] { "EMPLOYEE_ID", " = ", employee_id, " AND ", "TYPE_IDENTITY", " = ", type_identity, " AND ", "ID_NUMBER", " = ", id_number });
            string sqlCommand = "";
            sqlCommand = String.Format(@"SELECT * FROM HR_EMPLOYEE_IDENTITY WHERE {0}", filterCondition);
            if (this.DataTable != null)
                this.DataTable.Clear();
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // LoadDataTable returns a new table that replaces DataTable. Unlike LoadData, it does
            // not go through this.DataSet.
            this.DataTable = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.TableName);
        }

        /// <summary>
        /// Upserts up to three identity records from one source row, in this order: identity card
        /// from ID_NUMBER, passport from PASSPORT, work permit from WORK_PERMIT_NUMBER. A block is
        /// skipped when its number is empty or DBNull, since DBNull.ToString() gives an empty
        /// string. Each block saves on its own, so a failure in a later block leaves earlier saves
        /// in place.
        /// </summary>
        public void AddInfoId(DataRow row)
        {
            if (row["ID_NUMBER"].ToString() != string.Empty)
            {
                // Reloads only the record with this employee, the identity type and this number,
                // so Find below searches a table already narrowed to that key.
                this.LoadCondition(row["EMPLOYEE_ID"].ToString(), Hr_Employee_Identity_Type.IDENTITY, row["ID_NUMBER"].ToString());
                // Rows.Find needs a primary key on the table. The key must be set again after
                // every LoadCondition because each call gives a new table.
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"], this.DataTable.Columns["TYPE_IDENTITY"], this.DataTable.Columns["ID_NUMBER"] };
                // A null result means no stored record has this triple, so a new row is added.
                // Otherwise the found row is overwritten in place.
                DataRow findRow = this.DataTable.Rows.Find(new object[] { row["EMPLOYEE_ID"], Hr_Employee_Identity_Type.IDENTITY, row["ID_NUMBER"] });
                if (findRow == null)
                {
                    DataRow newrow = this.AddNew();
                    newrow["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                    newrow["TYPE_IDENTITY"] = Hr_Employee_Identity_Type.IDENTITY;
                    newrow["ID_NUMBER"] = row["ID_NUMBER"];
                    newrow["ISSUE_PLACE"] = row["ISSUE_DATE"];
                    // Parsing uses the current culture, so the source string must be in a form it
                    // accepts. The stored date is 15 years later than the parsed one, e.g.
                    // 2010-03-01 becomes 2025-03-01. An empty source date leaves ISSUE_DATE unset
                    // on a new row and unchanged on an existing one.
                    if (row["ISSUE_DATE"].ToString() != string.Empty)
                    {
                        newrow["ISSUE_DATE"] = Convert.ToDateTime(row["ISSUE_DATE"].ToString()).AddYears(15);
                    }
                    newrow["ISSUE_PLACE_NAME"] = row["ISSUE_PLACE_NAME"];
                    // Only the identity-card record copies the work period. The passport and
                    // work-permit blocks clear both dates.
                    newrow["WORK_FROM"] = row["WORK_FROM"];
                    newrow["WORK_UNTIL"] = row["WORK_UNTIL"];
                    newrow["DETAIL"] = string.Empty;
                    newrow["WORK_FROM_STR"] = DateTime.Today; //set today's date for it to make sure it is not null
                    newrow.EndEdit();
                }
                else
                {
                    // Writing the key columns again leaves them the same, because Find matched on
                    // these exact values.
                    findRow["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                    findRow["TYPE_IDENTITY"] = Hr_Employee_Identity_Type.IDENTITY;
                    findRow["ID_NUMBER"] = row["ID_NUMBER"];
                    findRow["ISSUE_PLACE"] = row["ISSUE_DATE"];
                    if (row["ISSUE_DATE"].ToString() != string.Empty)
                    {
                        findRow["ISSUE_DATE"] = Convert.ToDateTime(row["ISSUE_DATE"].ToString()).AddYears(15);
                    }
                    findRow["ISSUE_PLACE_NAME"] = row["ISSUE_PLACE_NAME"];
                    findRow["WORK_FROM"] = row["WORK_FROM"];
                    findRow["WORK_UNTIL"] = row["WORK_UNTIL"];
                    findRow["DETAIL"] = string.Empty;
                    findRow["WORK_FROM_STR"] = DateTime.Today; //set today's date for it to make sure it is not null
                    findRow.EndEdit();
                }
                // Saves this document before the next block calls LoadCondition and replaces
                // DataTable.
                this.UpdateData();
            }
            // Passport rows take place, validity date, issuer and detail from the PASSPORT_
            // columns as they are, with no date parsing or shift.
            if (row["PASSPORT"].ToString() != string.Empty)
            {
                this.LoadCondition(row["EMPLOYEE_ID"].ToString(), Hr_Employee_Identity_Type.PASSPORT, row["PASSPORT"].ToString());
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"], this.DataTable.Columns["TYPE_IDENTITY"], this.DataTable.Columns["ID_NUMBER"] };
                DataRow findRow = this.DataTable.Rows.Find(new object[] { row["EMPLOYEE_ID"], Hr_Employee_Identity_Type.PASSPORT, row["PASSPORT"] });
                if (findRow == null)
                {
                    DataRow newrow = this.AddNew();
                    newrow["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                    newrow["TYPE_IDENTITY"] = Hr_Employee_Identity_Type.PASSPORT;
                    newrow["ID_NUMBER"] = row["PASSPORT"];
                    newrow["ISSUE_PLACE"] = row["PASSPORT_ADDRESS"];
                    // PASSPORT_UNTIL is stored as ISSUE_DATE unchanged.
                    newrow["ISSUE_DATE"] = row["PASSPORT_UNTIL"];
                    newrow["ISSUE_PLACE_NAME"] = row["PASSPORT_ISSUED"];
                    // Passports carry no work period, so both dates are stored as database nulls.
                    newrow["WORK_FROM"] = DBNull.Value;
                    newrow["WORK_UNTIL"] = DBNull.Value;
                    // Only the passport block copies a detail text. The other two blocks write an
                    // empty string.
                    newrow["DETAIL"] = row["PASSPORT_DETAIL"];
                    newrow["WORK_FROM_STR"] = DateTime.Today; //set today's date for it to make sure it is not null
                    newrow.EndEdit();
                }
                else
                {
                    findRow["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                    findRow["TYPE_IDENTITY"] = Hr_Employee_Identity_Type.PASSPORT;
                    findRow["ID_NUMBER"] = row["PASSPORT"];
                    findRow["ISSUE_PLACE"] = row["PASSPORT_ADDRESS"];
                    findRow["ISSUE_DATE"] = row["PASSPORT_UNTIL"];
                    findRow["ISSUE_PLACE_NAME"] = row["PASSPORT_ISSUED"];
                    findRow["WORK_FROM"] = DBNull.Value;
                    findRow["WORK_UNTIL"] = DBNull.Value;
                    findRow["DETAIL"] = row["PASSPORT_DETAIL"];
                    findRow["WORK_FROM_STR"] = DateTime.Today; //set today's date for it to make sure it is not null
                    findRow.EndEdit();
                }
                // Saves the passport record before the work-permit block reloads the table.
                this.UpdateData();
            }
            // Work-permit rows map the WORK_PERMIT_ columns the same way as the passport block,
            // except DETAIL is left empty.
            if (row["WORK_PERMIT_NUMBER"].ToString() != string.Empty)
            {
                this.LoadCondition(row["EMPLOYEE_ID"].ToString(), Hr_Employee_Identity_Type.WORK_PERMIT, row["WORK_PERMIT_NUMBER"].ToString());
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"], this.DataTable.Columns["TYPE_IDENTITY"], this.DataTable.Columns["ID_NUMBER"] };
                DataRow findRow = this.DataTable.Rows.Find(new object[] { row["EMPLOYEE_ID"], Hr_Employee_Identity_Type.WORK_PERMIT, row["WORK_PERMIT_NUMBER"] });
                if (findRow == null)
                {
                    DataRow newrow = this.AddNew();
                    newrow["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                    newrow["TYPE_IDENTITY"] = Hr_Employee_Identity_Type.WORK_PERMIT;
                    newrow["ID_NUMBER"] = row["WORK_PERMIT_NUMBER"];
                    newrow["ISSUE_PLACE"] = row["WORK_PERMIT_ADDRESS"];
                    // WORK_PERMIT_UNTIL goes into ISSUE_DATE as it is, like the passport's
                    // validity date.
                    newrow["ISSUE_DATE"] = row["WORK_PERMIT_UNTIL"];
                    newrow["ISSUE_PLACE_NAME"] = row["WORK_PERMIT_ISSUED"];
                    newrow["WORK_FROM"] = DBNull.Value;
                    newrow["WORK_UNTIL"] = DBNull.Value;
                    newrow["DETAIL"] = string.Empty;
                    newrow["WORK_FROM_STR"] = DateTime.Today; //set today's date for it to make sure it is not null
                    newrow.EndEdit();
                }
                else
                {
                    findRow["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                    findRow["TYPE_IDENTITY"] = Hr_Employee_Identity_Type.WORK_PERMIT;
                    findRow["ID_NUMBER"] = row["WORK_PERMIT_NUMBER"];
                    findRow["ISSUE_PLACE"] = row["WORK_PERMIT_ADDRESS"];
                    findRow["ISSUE_DATE"] = row["WORK_PERMIT_UNTIL"];
                    findRow["ISSUE_PLACE_NAME"] = row["WORK_PERMIT_ISSUED"];
                    findRow["WORK_FROM"] = DBNull.Value;
                    findRow["WORK_UNTIL"] = DBNull.Value;
                    findRow["DETAIL"] = string.Empty;
                    findRow["WORK_FROM_STR"] = DateTime.Today; //set today's date for it to make sure it is not null
                    findRow.EndEdit();
                }
                // Last save. After it, DataTable holds only the work-permit query result, or the
                // result of the last block that ran.
                this.UpdateData();
            }
        }
        #endregion
        #endregion
    }
}
