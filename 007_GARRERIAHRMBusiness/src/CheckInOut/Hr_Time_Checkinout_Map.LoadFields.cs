/*
 * Describes the columns of the check-in/out table named by TableName for the ObjectBase machinery.
 * LoadFields asks GARRERIAMain.FieldManager for one FieldInfo per column name, passing the
 * column's DbType and a boolean flag, and collects them in FieldCollection in declaration order.
 * It then records two column names, __STATUS and VALIDATEFLAG, in ExcludedFieldList, and these
 * have no FieldInfo entry. The class is partial, so the rest of its members live in other parts.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        #region [Methods]
        /// <summary>
        /// Overrides the ObjectBase hook. Every call starts from a new list, so calling it again
        /// rebuilds FieldCollection instead of appending a second copy of each column.
        /// </summary>
        public override void LoadFields()
        {
            // The list is created before any Add. If GARRERIAMain is not a GARRERIAMainBase, the
            // cast below throws InvalidCastException on the first Add and this list stays empty.
            FieldCollection = new List<FieldInfo>();

            // The double-underscore columns come first. The boolean argument is true for only
            // three columns in this list: __UTCID, __IsUpload and CHECKINOUT_ID. Every other
            // column passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__UTCID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__IsUpload", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__MAKERID", DbType.String, false));
            // Creation, revision, check and authorisation each store their date and their time as
            // two separate DateTime columns, for example __DATECREATED paired with __TIMECREATED.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__DATECREATED", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__TIMECREATED", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__LOCALEID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__INPUTTERID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__INPUTTERMAC", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__REVUSER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__REVTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__REVREASON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__REVMAC", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__CHECKERID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__DATECHECKED", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__TIMECHECKED", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__AUTHID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__DATEAUTH", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__TIMEAUTH", DbType.DateTime, false));
            // The table's own columns start here. Numeric columns such as AUTHSTATUS and
            // CHECKIN_OUT are declared as DbType.Decimal rather than an integer type, so values
            // read through these FieldInfo entries are decimal-typed.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECKTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTHSTATUS", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECKIN_OUT", DbType.Decimal, false));
            // CHECKINOUT_ID is the one Int64 column and, apart from __UTCID and __IsUpload, the
            // only one registered with the flag set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECKINOUT_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEVICEREADINGTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEEID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FINGERPRINTID", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MACHINENO", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OLDNEW", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROCESSTIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SAFESCORE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SENSORID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMEZONE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERNAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERIFY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKCODE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SENSORNO", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPERATUREVALUE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISMASKED", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOBILE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYNCSTAMP", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIDEID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTH_TYPE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTH_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEVICEID", DbType.String, false));
            // __SOURCEFORM and __SOURCEID are added last, after the table columns, so they sit at
            // the end of FieldCollection even though they share the double-underscore prefix of
            // the columns at the top.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__SOURCEFORM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "__SOURCEID", DbType.String, false));

            // ExcludedFieldList is one comma-separated string, not a list, holding two names:
            // __STATUS and VALIDATEFLAG. Neither name is registered in FieldCollection above.
            // Adding another exclusion means appending ",NAME" to this string.
            ExcludedFieldList = "__STATUS,VALIDATEFLAG";
        }
        #endregion
    }
}
