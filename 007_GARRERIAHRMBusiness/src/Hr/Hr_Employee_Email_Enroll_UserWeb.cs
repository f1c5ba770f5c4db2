/*
 * Holds an employee's web login and email enrollment values: employee id, web key, web password,
 * email password and remaining email. LoadData reads the row for EMPLOYEE_ID and decrypts WEB_PASS
 * in memory. The parameterless UpdateData encrypts WEB_PASS in place and, when
 * IS_LOAD_FROM_JSONDATA is set, saves the object through Json_Data under FR_KEY_JSON. The
 * transactional UpdateData copies the first row's values into Hr_Employee_Other and
 * Hr_Employee_Infor. CheckBusinessRules rejects ids containing any of a fixed set of characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Email_Enroll_UserWeb : ObjectBase
    {
         /// <summary>
         /// When true, the parameterless UpdateData stores this object through Json_Data under
         /// FR_KEY_JSON with Step_ID.
         /// </summary>
         public bool IS_LOAD_FROM_JSONDATA = false;
        public int Step_ID=0;
        public string EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// Stays empty until the first JSON save assigns a new Guid string; while it is non-empty,
        /// LoadData does not query.
        /// </summary>
        public string FR_KEY_JSON = string.Empty;
        public Hr_Employee_Email_Enroll_UserWeb(GARRERIAMain ftsmain)
            : base(ftsmain, TableViewName.XTABLE_HR_EMPLOYEE_EMAIL_ENROLL_USER_WEB)
        {
            // This runs before a caller can set EMPLOYEE_ID, so the query filters on an empty id.
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Employee_Email_Enroll_UserWeb(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TableViewName.XTABLE_HR_EMPLOYEE_EMAIL_ENROLL_USER_WEB)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public Hr_Employee_Email_Enroll_UserWeb(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, TableViewName.XTABLE_HR_EMPLOYEE_EMAIL_ENROLL_USER_WEB)
        {
            this.LoadFields();
        }

        public Hr_Employee_Email_Enroll_UserWeb(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, TableViewName.XTABLE_HR_EMPLOYEE_EMAIL_ENROLL_USER_WEB)
        {
            this.LoadFields();
        }


        /// <summary>
        /// Each field is flagged as the key only when its name equals IdField.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>()
            {
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.EMPLOYEE_ID, System.Data.DbType.String, Field.EMPLOYEE_ID == this.IdField),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.WEB_KEY, System.Data.DbType.String, Field.WEB_KEY == this.IdField),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.WEB_PASS, System.Data.DbType.String, Field.WEB_PASS == this.IdField),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.EMAIL_PASS, System.Data.DbType.String, Field.EMAIL_PASS == this.IdField),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.EMAIL_REMAIN, System.Data.DbType.String, Field.EMAIL_REMAIN == this.IdField)
                
            };

        }

        public override void SetRole()
        {
            // When the flag is false, mMIRORIAFunction is not assigned here.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_OTHER;
            }
           
        }

        public override void LoadEmptyData()
        {
            string SqlCmd = string.Empty;            
            // Selecting literals with no FROM returns a single row of empty strings with the same
            // columns LoadData reads, so a blank record can be edited.
            SqlCmd += "Select '' AS  " + Field.EMPLOYEE_ID +" , '' as " + Field.EMAIL_PASS +",'' as " + Field.WEB_KEY +" , '' as " + Field.EMAIL_REMAIN +"," ;
            SqlCmd += "'' as " + Field.WEB_PASS;
            this.LoadDataByCommand(this.GARRERIAMain.DbMain.GetSqlStringCommand(SqlCmd));
        }

        public override void LoadData()
        {
            string SqlCmd = string.Empty;
            
            // A non-empty key means the data comes from the JSON store, so nothing is read from
            // the table.
            if (FR_KEY_JSON == string.Empty)
            {

                SqlCmd += "SELECT " + Field.EMPLOYEE_ID + "," + Field.WEB_KEY + "," + Field.EMAIL_PASS + "," + Field.EMAIL_REMAIN + ", " + Field.WEB_PASS;
                SqlCmd += " from  HR_EMPLOYEE_EMAIL_ENROLL_USER_WEB where " + Field.EMPLOYEE_ID + "  =@employee_iD " ;
             
                var db = this.GARRERIAMain.DbMain.GetSqlStringCommand(SqlCmd);
                this.GARRERIAMain.DbMain.AddInParameter(db, "@employee_iD", DbType.String, this.EMPLOYEE_ID);
                this.LoadDataByCommand(db);

                foreach(DataRow dr in this.DataSet.Tables[this.TableName].Rows)
                {
                    // Passwords are stored encrypted; they are decrypted here so the loaded row
                    // holds plain text.
                    dr[Field.WEB_PASS] = Functions.Decrypt(dr[Field.WEB_PASS].ToString());

                }
                // Accepting changes keeps the decrypted rows in the Unchanged state, so decryption
                // is not reported as an edit.
                this.DataSet.Tables[this.TableName].AcceptChanges();

                // With no matching row, EMPLOYEE_ID keeps its previous value.
                if (this.DataTable.Rows.Count>0)
                {
                    EMPLOYEE_ID= this.DataTable.Rows[0][Field.EMPLOYEE_ID].ToString();
                }
            }
           
            
        }

        /// <summary>
        /// Reverses the in-memory encryption that the parameterless UpdateData applies to WEB_PASS.
        /// </summary>
        public void DecryptWebPass()
        {
            foreach(DataRow dr in this.DataSet.Tables[this.TableName].Rows)
            {
                dr[Field.WEB_PASS] = Functions.Decrypt(dr[Field.WEB_PASS].ToString());
            }
            this.DataSet.Tables[this.TableName].AcceptChanges();
        }   
        public override void UpdateData()
        {
            foreach (DataRow dr in this.DataSet.Tables[this.TableName].Rows)
            {
                // This overwrites the row values without accepting changes, so the table holds
                // encrypted text until DecryptWebPass runs.
                dr[Field.WEB_PASS] = Functions.Encrypt(dr[Field.WEB_PASS].ToString());
            }
            Json_Data datajson=new Json_Data(GARRERIAMain);

            if (IS_LOAD_FROM_JSONDATA)
            {

                // The first save creates the key and adds a new JSON entry; later saves with that
                // key update the existing entry.
                if (FR_KEY_JSON == string.Empty)
                {
                    FR_KEY_JSON = System.Guid.NewGuid().ToString();
                    // Step_ID is passed as text, and the same key is passed both as a string and
                    // as a parsed Guid.
                    datajson.AddToTable(this, Step_ID.ToString(), FR_KEY_JSON,Guid.Parse(FR_KEY_JSON));
                }
                else
                {
                    datajson.UpdateJsonDataFromObjectBase(this, FR_KEY_JSON,Step_ID);
                }

            }
            
        }

        public override void UpdateData(System.Data.Common.DbTransaction tran)
        {
            // Only row 0 is used, so an empty table throws here.
            this.EMPLOYEE_ID = this.DataTable.Rows[0][Field.EMPLOYEE_ID].ToString();
            var objemployeeother = new HR.Hr_Employee_Other(GARRERIAMain, EMPLOYEE_ID);
            objemployeeother.SetValue(Field.EMAIL_REMAIN, this.DataTable.Rows[0][Field.EMAIL_REMAIN]);
            objemployeeother.SetValue(Field.EMAIL_PASS, this.DataTable.Rows[0][Field.EMAIL_PASS]);
            // The password is encrypted before storage because the row holds it decrypted after
            // LoadData.
            objemployeeother.SetValue(Field.WEB_PASS, Functions.Encrypt(this.DataTable.Rows[0][Field.WEB_PASS].ToString()));

            var objempinfor = new HR.Hr_Employee_Infor(GARRERIAMain, EMPLOYEE_ID);
            objempinfor.SetValue(Field.WEB_KEY, this.DataTable.Rows[0][Field.WEB_KEY]);
            // Both updates share the caller's transaction, so they commit or roll back together.
            objemployeeother.UpdateData(tran);
            objempinfor.UpdateData(tran);

        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The index is 1-based and counts deleted rows too, so the reported number matches the
            // row's position; for example, the third row is reported as 3 even if the second row
            // was deleted.
            int rowIndex = 1;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    string id = row[this.IdField].ToString();
                    if (id.Contains("{invalid-char-1}") || id.Contains("{invalid-char-2}") || id.Contains("{invalid-char-3}") || id.Contains("{invalid-char-4}") || id.Contains("{invalid-char-5}"))
                    {
                        // The first offending row stops the check, so later rows are not examined.
                        throw new GARRERIAException(null, "{invalid-id-message}", this.TableName, this.IdField, rowIndex, "");
                    }
                }
                rowIndex++;


            }

        }

       

    }
}
