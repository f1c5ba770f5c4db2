/*
 * Keeps each contract's list of signers and their signing order in the
 * Ixvilia_Hr_Signature_Histories table, with rows grouped by Fr_Key. UpdateHistory rebuilds that
 * list from a template's roles inside the caller's transaction, and it refuses if any existing row
 * is already signed or cancelled. AddNew gives every new row a Not_Sign status and an empty sign
 * date. Check_Index_Sign tells whether an employee is the next signer, and LoadDataOther loads the
 * other parties' rows. Ixvilia_RoleEcontract holds the role names that link template roles to
 * employees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using GARRERIA.Base.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    public class Ixvilia_Hr_Signature_Histories : ObjectBase
    {
        /// <summary>
        /// When isempty is true, LoadData is skipped, so the object starts with no rows and only
        /// its field list is set up.
        /// </summary>
        public Ixvilia_Hr_Signature_Histories(GARRERIAMain garreRiaMain, bool isempty) : base(garreRiaMain, "Ixvilia_Hr_Signature_Histories")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_guid", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Key", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sign_Date", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sign_Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sign_Date", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Index_Sign", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Template_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_Date", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.Int32, true));
            ExcludedFieldList = "Pr_Key";
        }
        /// <summary>
        /// Replaces every history row for FrKey with one new row per role in the template, numbered
        /// in template order, then saves the changes with tran.
        /// </summary>
        public void UpdateHistory(object FrKey, string Template_Id, string Employee_Id, DbTransaction tran)
        {
            try
            {
                int i = 0;
                Ixvilia_Template ixvilia_Template = new Ixvilia_Template(GARRERIAMain, true);
                // Only the first roleInfo entry of the template response is used.
                var roles = ixvilia_Template.Get_Template(Template_Id)["data"]["roleInfo"][0]["roles"];
                LoadDataByFrkey(FrKey);
                // Any Signed or Cancel_Sign row throws before UpdateData runs, so the stored rows
                // stay as they were, even if earlier rows were already deleted in memory.
                foreach (DataRow item in DataTable.Rows)
                {
                    if (item["Sign_Status"].ToString() == SignStatus.Signed)
                    {
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("99_Ky_Roi", "The contract has already been signed."));
                    }
                    if (item["Sign_Status"].ToString() == SignStatus.Cancel_Sign)
                    {
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("99_Huy_Ky", "The contract signing has been cancelled."));
                    }

                    DataRow[] dataRows = DataTable.Select(string.Format("sys_guid = '{0}'", item["sys_guid"]));
                    DeleteRow(dataRows[0]);
                }

                // For example, roles [Employer, Staff] give Index_Sign 0 to the Employer row,
                // which takes its employeeId from the template, and Index_Sign 1 to the Staff row,
                // which takes the Employee_Id argument.
                foreach (JToken jrow in roles.Children())
                {
                    DataRow row = AddNew();

                    // A role that matches neither name leaves Employee_Id unset on its row.
                    if (jrow["role"].ToString() == Ixvilia_RoleEcontract.Employer)
                    {
                        row["Employee_Id"] = jrow["employeeId"];
                    }
                    else if(jrow["role"].ToString() == Ixvilia_RoleEcontract.Staff)
                    {
                        row["Employee_Id"] = Employee_Id;
                    }
                    
                    row["Template_Id"] = jrow["role"];
                    row["Index_Sign"] = i;
                    row["Fr_Key"] = FrKey;

                    i++;
                }
                
                // Deletions and inserts go through the caller's transaction, so committing or
                // rolling back is left to the caller.
                UpdateData(tran);
            }
            catch (GARRERIAException ex)
            {
                // The rethrown exception carries only the ExceptionID of the caught one.
                throw new GARRERIAException(ex.ExceptionID);
            }
            catch (Exception ex)
            {
                // Only the message is kept when the exception is rethrown.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns true when Employee_Id owns a row for Fr_Key that is not Signed and whose
        /// Index_Sign is the lowest among that contract's Not_Sign rows. For example, with index 0
        /// Signed, index 1 Not_Sign for A and index 2 Not_Sign for B, the result is true for A and
        /// false for B.
        /// </summary>
        public bool Check_Index_Sign(string Employee_Id, object Fr_Key)
        {
            string[] sqls = new string[8];
            // The status values are written into the SQL text as literals, while Fr_Key and
            // Employee_Id are passed as bound parameters.
            sqls[0] = "SELECT * FROM Ixvilia_Hr_Signature_Histories WHERE Sign_Status <> ";
            sqls[1] = SignStatus.Signed;
            sqls[2] = " AND Fr_Key = ";
            sqls[3] = GARRERIAMain.BuildParameterName("Fr_Key");
            // The subquery is tied to the outer row's Fr_Key. If no row is Not_Sign, MIN gives
            // NULL, nothing matches and the method returns false.
            sqls[4] = " AND Index_Sign = (SELECT MIN(h.Index_Sign) FROM Ixvilia_Hr_Signature_Histories h " +
                "WHERE h.Fr_Key = Ixvilia_Hr_Signature_Histories.Fr_Key AND h.Sign_Status = ";
            sqls[5] = SignStatus.Not_Sign;
            sqls[6] = ") AND Employee_Id = ";
            sqls[7] = GARRERIAMain.BuildParameterName("Employee_Id");

            string sql = string.Concat(sqls);
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "Fr_Key", DbType.Int32, Fr_Key);
            GARRERIAMain.DbMain.AddInParameter(command, "Employee_Id", DbType.String, Employee_Id);
            
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(command, "Ixvilia_Hr_Signature_Histories");
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Loads the rows for Fr_Key that belong to anyone other than Employee_Id_Sign. Under SQL's
        /// &lt;&gt; rule, rows whose Employee_Id is NULL are left out as well.
        /// </summary>
        public void LoadDataOther(object Fr_Key, string Employee_Id_Sign)
        {
            string sql1 = "SELECT * " +
                "FROM Ixvilia_Hr_Signature_Histories " +
                "WHERE Fr_Key = " + GARRERIAMain.BuildParameterName("Fr_Key") +
                " AND Employee_Id <> " + GARRERIAMain.BuildParameterName("Employee_Id");

            DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
            GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Fr_Key", DbType.Int32, Fr_Key);
            GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Employee_Id", DbType.String, Employee_Id_Sign);

            // The table is cleared first so that rows from an earlier load are replaced, not added
            // to.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// New rows are stamped with local time, have no sign date and start as Not_Sign. EndEdit
        /// commits these defaults to the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["Created_Date"] =  DateTime.Now;
            row["Modified_Date"] = DateTime.Now;
            row["Sign_Date"] = DBNull.Value;
            row["Sign_Status"] = SignStatus.Not_Sign;
            row.EndEdit();
            return row;
        }
    }
    /// <summary>
    /// Holds the role strings that UpdateHistory compares with each template role to decide where a
    /// row's Employee_Id comes from.
    /// </summary>
    public class Ixvilia_RoleEcontract
    {
        public Ixvilia_RoleEcontract()
        {
        }
        public static string Employer = "Employer";
        public static string Staff = "Staff";
    }
}
