/*
 * Keeps one row per FORM_ID from AVN_PlatForm, the one with the highest AVN_ID, and computes a
 * VERSION_ID for each from AVN_ID and FORM_ID. Every load, full or empty, ends in LoadOtherDm,
 * which adds an AVN_UnNotifyForm table to the same DataSet if it is missing. AddNew fills FORM_ID
 * for new rows.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.IIBusiness.AVN
{
    public  class AVN_PlatForm : ObjectBase
    {
        public AVN_PlatForm(GARRERIAMain ftsmain): base(ftsmain,"AVN_PlatForm")
        {
            this.LoadData();
            this.LoadFields();
        }
        public AVN_PlatForm(GARRERIAMain ftsmain, Boolean isempty): base(ftsmain, "AVN_PlatForm")
        {
            if (isempty==false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public AVN_PlatForm(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "AVN_PlatForm")
        {
            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORM_ID", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPANY_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AVN_NUMBER", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AVN_DATE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AVN_STATUS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VERSION_ID", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PACKAGE_DESC", DbType.String, false));
            // Only COMPANY_ID is named here, and it remains in FieldCollection too.
            this.ExcludedFieldList = "COMPANY_ID";
        }
        public override void LoadOtherDm()
        {
            // The table is added only when IndexOf reports -1, so repeated loads do not fetch it
            // again.
            if (this.DataSet.Tables.IndexOf("AVN_UnNotifyForm") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "AVN_UnNotifyForm", "TESTDATATABLE");
            }
        }
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // FORM_ID comes from MaximumNumber for this table and is set after the base class has
            // made the row.
            dr["FORM_ID"] = App.Helpers.ConditionalSelector.MaximumNumber(this.TableName, this.GARRERIAMain);
            return dr;
        }
        public override void LoadEmptyData()
        {
            // The condition 1 = 2 is false for every row, so the query returns the column layout
            // with no rows.
            string sql = "SELECT * FROM AVN_PlatForm WHERE 1 = 2";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            // VERSION_ID is computed in the query rather than read from a column. For example,
            // AVN_ID 5 and FORM_ID 20 give 0.01 * 5 * 20 = 1.00.
            String sql = "SELECT 0.01 * AVN_PlatForm.AVN_ID * AVN_PlatForm.FORM_ID AS VERSION_ID, * ";
            sql += "FROM AVN_PlatForm ";
            // The correlated subquery finds the largest AVN_ID for the outer row's FORM_ID, so
            // only that row per form passes. Two rows sharing that largest AVN_ID would both pass,
            // and rows whose AVN_ID is null never match.
            sql += "WHERE(AVN_ID = (";
            sql += "SELECT max(AVN_ID) ";
            sql += "FROM AVN_PlatForm AS AVN_PlatForm_1 ";
            sql += "WHERE(AVN_PlatForm_1.FORM_ID = AVN_PlatForm.FORM_ID))) ";
            sql += "ORDER BY AVN_PlatForm.AVN_NUMBER desc ";
            // Clears the rows from an earlier load. On the first load DataTable is still null.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            this.LoadOtherDm();
        }
    }
}
