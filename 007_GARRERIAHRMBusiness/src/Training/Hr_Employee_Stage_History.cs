/*
 * Loads and describes one table of history records through the ObjectBase base class, taking the
 * table name, column names, SQL text and type codes from StringTable and IntTable lookups.
 * LoadFields builds the column metadata. LoadData builds a query limited to the user's
 * organizations, optionally narrowed by employee and date range, then fills the shared DataSet and
 * points DataTable at the result. Set EMPLOYEE_ID, DATE_START and DATE_END before calling
 * LoadData, because the first constructor loads at once with no employee filter and default dates.
 */
using Protected;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.Training
{
    public class Hr_Employee_Stage_History: ObjectBase
    {
        /// <summary>
        /// An empty value means LoadData adds no employee clause and binds no employee parameter.
        /// </summary>
        public string EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// Both dates stay at DateTime.MinValue until a caller sets them, and LoadData's date
        /// checks compare against them.
        /// </summary>
        public DateTime DATE_START, DATE_END;
        public Hr_Employee_Stage_History(GARRERIAMain ftsmain) : base(ftsmain, StringTable.Get(287500)) { LoadFields(); LoadData(); }
        /// <summary>
        /// When isEmpty is true no data is loaded. Unlike the other constructor, this one runs
        /// LoadData before LoadFields.
        /// </summary>
        public Hr_Employee_Stage_History(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain, StringTable.Get(287500), nodanhmuc) { if (!isEmpty) LoadData(); LoadFields(); }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each entry pairs a column name with a DbType cast from an integer code, and a flag
            // that is true when its code is nonzero.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7285), (DbType)IntTable.Get(19940), IntTable.Get(19944) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(71900), (DbType)IntTable.Get(19948), IntTable.Get(19952) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(36984), (DbType)IntTable.Get(19956), IntTable.Get(19960) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(273532), (DbType)IntTable.Get(19964), IntTable.Get(19968) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(280451), (DbType)IntTable.Get(19972), IntTable.Get(19976) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(275383), (DbType)IntTable.Get(19980), IntTable.Get(19984) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(11982), (DbType)IntTable.Get(19988), IntTable.Get(19992) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(280474), (DbType)IntTable.Get(19996), IntTable.Get(20000) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(283251), (DbType)IntTable.Get(20004), IntTable.Get(20008) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(280495), (DbType)IntTable.Get(20012), IntTable.Get(20016) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(283280), (DbType)IntTable.Get(20020), IntTable.Get(20024) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(215465), (DbType)IntTable.Get(20028), IntTable.Get(20032) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(12261), (DbType)IntTable.Get(20036), IntTable.Get(20040) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(36371), (DbType)IntTable.Get(20044), IntTable.Get(20048) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(38149), (DbType)IntTable.Get(20052), IntTable.Get(20056) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(273549), (DbType)IntTable.Get(20060), IntTable.Get(20064) != 0));

            ExcludedFieldList = StringTable.Get(283301);
        }

        public override void LoadEmptyData()
        {
            // Fills the table from a fixed query with no parameters, so the caller gets the
            // table's columns without applying any filter.
            string sql = StringTable.Get(283420);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Rows from the previous load are cleared first so they are not mixed with the new
            // ones when the same table name is filled again.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadData()
        {
            string sql = StringTable.Get(285332);
            // The organization IDs are written into the SQL text in place of a placeholder, not
            // bound as a parameter, so every query is limited to those organizations.
            sql = StringOps.Substitute(sql, StringTable.Get(287224), Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
            if (!string.IsNullOrEmpty(EMPLOYEE_ID)) sql = StringOps.Concat(sql, StringTable.Get(287293));
            // The date clause is added only when both DateOps.Compare checks pass. The checks at
            // the parameter step repeat the same test, so the SQL text and the bound parameters
            // stay matched.
            if (DateOps.Compare(DATE_START, new DateTime(IntTable.Get(20068), IntTable.Get(20072), IntTable.Get(20076))))
            {
                if (DateOps.Compare(DATE_END, new DateTime(IntTable.Get(20080), IntTable.Get(20084), IntTable.Get(20088))))
                    sql = StringOps.Concat(sql, StringTable.Get(287364));
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter name comes from the same lookup as the third column registered in
            // LoadFields.
            if (!string.IsNullOrEmpty(EMPLOYEE_ID)) GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(36984), (DbType)IntTable.Get(20092), EMPLOYEE_ID);
            if (DateOps.Compare(DATE_START, new DateTime(IntTable.Get(20096), IntTable.Get(20100), IntTable.Get(20104))))
            {
                if (DateOps.Compare(DATE_END, new DateTime(IntTable.Get(20108), IntTable.Get(20112), IntTable.Get(20116))))
                {
                    // Both dates are bound together, matching the single clause that was appended
                    // for the range.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(79346), (DbType)IntTable.Get(20120), DATE_START);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(79365), (DbType)IntTable.Get(20124), DATE_END);
                }
            }
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
