/*
 * Loads and checks an employee's emergency-contact rows in the Hr_Employee_Emergency_Contact_Temp
 * table, using the ObjectBase framework. Most constructors store the employee ID and then call
 * LoadFields, which registers each column with its DbType. They then call LoadData, which fills
 * the table of that name in the DataSet. One constructor loads through LoadDataByFrkey with a Guid
 * instead. The employee filter and its parameter depend on the Condittion text set in the base
 * class. CheckBusinessRules can reject an empty contact list before the base rules run.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using static GARRERIA.HRMBusiness.EVALUATION.SqlStringExtensions;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Emergency contact information of an employee
    /// </summary>
    public class Hr_Employee_Emergency_Contact_Temp_Web : ObjectBase
    {
        #region dinh nghia cac bien truyen

        public string pEmployee_ID = string.Empty;

        #endregion

        #region Constructor

        public Hr_Employee_Emergency_Contact_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Emergency_Contact_Temp")
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// The key is turned into a Guid through ToString. A value that does not parse as a Guid
        /// throws when the object is built. pEmployee_ID stays empty here.
        /// </summary>
        public Hr_Employee_Emergency_Contact_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, object pr_key)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Emergency_Contact_Temp")
        {
            LoadFields();
            LoadDataByFrkey(new Guid(pr_key.ToString()));
        }

        public Hr_Employee_Emergency_Contact_Temp_Web(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Employee_Emergency_Contact_Temp")
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isemty is true, nothing is loaded and only the fields are registered. When it is
        /// false, LoadData runs before LoadFields, with pEmployee_ID still empty.
        /// </summary>
        public Hr_Employee_Emergency_Contact_Temp_Web(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, "Hr_Employee_Emergency_Contact_Temp")
        {
            if (!isemty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        #region Load Data

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // The last argument, true != false, evaluates to true, and every field in this list
            // passes the same value.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_ID", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Employee_Virtual", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emergency_Fullname", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contact_Dependents", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contact_Birth_Date", DbType.DateTime, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contact_Birth_Date_Lunar", DbType.DateTime, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Title_ID", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Home_Phone", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mobile", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Office_Phone", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fax", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Email", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Yahoo_Skype", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nationality_ID", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Province_ID", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "District_ID", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ward_ID", DbType.String, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sorting", DbType.Int32, true != false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Deactive", DbType.Boolean, true != false));
        }

        public override void LoadData()
        {
            String strSql = @"SELECT *
                            FROM  
                             Hr_Employee_Emergency_Contact_Temp WITH (NOLOCK) ";
            // string.Contains is case-sensitive, so a condition written as "WHERE" does not match
            // and the employee clause is not added.
            if (Condittion.Contains("where"))
            {
                // Every non-null string contains the empty string, so only the outer "where" test
                // decides whether the clause is added.
                if (Condittion.Contains(""))
                {
                    strSql = strSql.AddWhere("(Employee_ID = @pEmployee_ID))", Condittion);
                }
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The parameter is bound only if the clause was added. Otherwise the SELECT runs with
            // no employee filter and no parameter.
            if (strSql.Contains("@pEmployee_ID"))
                GARRERIAMain.DbMain.AddInParameter(cmd, "@pEmployee_ID", DbType.String, pEmployee_ID);
            // Clearing the existing table first removes rows from any earlier load before
            // LoadDataSet fills the same table again.
            if (DataSet.Tables[TableName] != null)
            { DataSet.Tables[TableName].Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable now refers to the DataSet's table, so CheckBusinessRules and other base
            // logic work on these loaded rows.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is missing, so the ward lookup is loaded into this
            // DataSet only once.
            if (DataSet.Tables.IndexOf("Ha_Ward_Management") < 0)
            {
                DataTable dmwardid = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ha_Ward_Management", "Ward_ID", "Ward_Name_VN");
            }
        }

        #endregion

        #region Check

        public override void CheckBusinessRules()
        {
            // For the JALLALIA customer at least one emergency contact is required; an empty table
            // fails with FTH0198 before the base rules run.
            if (GARRERIAMain.Customer == CustomerList.JALLALIA)
            {
                // An empty filter with CurrentRows counts the rows that are not deleted. For
                // example, one added row plus one deleted row gives a length of 1 and passes,
                // while all rows deleted gives 0 and throws.
                if (DataTable.Select("", "", DataViewRowState.CurrentRows).Length == 0)
                {
                    throw new GARRERIAException("FTH0198");

                }
            }
            base.CheckBusinessRules();
        }

        #endregion
    }
}
