/*
 * Declares the columns of the employee KPI summary table by overriding LoadFields on this
 * ObjectBase-derived partial class. Each column name is passed through Crypto.Encrypt and handed,
 * with TableName and a DbType, to the shared GARRERIAMain.FieldManager. The FieldInfo it returns
 * is appended to FieldCollection in source order. The same call also sets ExcludedFieldList, so
 * both members are filled together whenever LoadFields runs.
 */
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Summary : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Builds 34 entries: 27 Boolean, 4 Int64 (Id, EmployeeId, DepartmentId, Active), one Date
        /// (StampDate) and two String (LoginName, StampTime); the list order follows the order of
        /// the Add calls below.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields a second time rebuilds
            // the collection instead of appending 34 more entries to it.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // The name is encrypted before the lookup, so GetFieldInfo receives the encrypted form
            // of "Id" rather than the plain name; every field below follows the same pattern.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("Id"), System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("EmployeeId"), System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("KpiByEmp"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("KpiByDepartment"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("DepartmentId"), System.Data.DbType.Int64, true));
            // StampDateTime is registered here with DbType.Boolean and is also named in
            // ExcludedFieldList at the end of the method.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("StampDateTime"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("FollowUpPeriod"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolMonth"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolQuarter"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolHalfYear"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolYear"), System.Data.DbType.Boolean, true));

            // The next twelve Boolean flags follow calendar order from BoolJan to BoolDec, so
            // reordering them changes their positions in FieldCollection.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolJan"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolFeb"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolMar"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolApr"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolMay"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolJun"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolJul"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolAug"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolSep"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolOct"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolNov"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolDec"), System.Data.DbType.Boolean, true));

            // Four Boolean flags BoolQ1 to BoolQ4, added after the month flags and before BoolS1
            // and BoolS2.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolQ1"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolQ2"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolQ3"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolQ4"), System.Data.DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolS1"), System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolS2"), System.Data.DbType.Boolean, true));

            // BoolY is a separate column from BoolYear registered above; both are Boolean.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("BoolY"), System.Data.DbType.Boolean, true));

            // Active is registered as Int64, not Boolean, unlike the flag columns before it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("Active"), System.Data.DbType.Int64, true));
            // LoginName and StampTime use the GetFieldInfo overload without the trailing true
            // argument, unlike the other 32 fields in this list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("LoginName"), System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("StampDate"), System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Tools.Crypto.Encrypt("StampTime"), System.Data.DbType.String));
            // The exclusion list is encrypted as a single comma-joined string rather than name by
            // name, so a name added to it must go inside this string before it is encrypted.
            ExcludedFieldList = GARRERIA.Tools.Crypto.Encrypt("ID,StampDateTime");
        }
    }
}
