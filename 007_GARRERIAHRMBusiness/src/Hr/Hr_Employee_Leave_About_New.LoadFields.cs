/*
 * Builds, on each call to LoadFields, this object's column metadata, a list of column names to
 * leave out, and a text form of the current local time. Each column entry comes from the shared
 * field manager, keyed by the object's TableName and a field alias name, with the database type it
 * should be read or written as. The method reads TableName and the system's local time, so both
 * must be available before it runs. It only sets the object's own members and returns nothing.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        /// <summary>
        /// Override of the ObjectBase hook that fills FieldCollection, ExcludedFieldList and upd in
        /// that order; each step reads only shared settings, not the earlier steps.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created rather than cleared, so calling LoadFields again discards the
            // previous entries instead of appending duplicates.
            FieldCollection = new List<FieldInfo>();
            // Every entry follows the same pattern: the alias enum member is turned into its name
            // string, paired with a DbType, and looked up for TableName; the last argument
            // compares the name of a listed CLR type with an empty string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Action.ToString(), DbType.Int32, typeof(HRMActionType).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Available_Date.ToString(), DbType.DateTime, typeof(DateTime).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Ben_Plan.ToString(), DbType.String, typeof(string).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Budget_Num.ToString(), DbType.String, typeof(string).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Comment.ToString(), DbType.String, typeof(string).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Create_Date.ToString(), DbType.DateTime, typeof(DateTime).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Create_User.ToString(), DbType.Int32, typeof(int).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Disapprv_Status_Susp_Time.ToString(), DbType.DateTime, typeof(DateTime).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Disapprv_Status_Susp_Usr.ToString(), DbType.Int32, typeof(int).Name != "" ));
            // Some columns are stored as String or Int32 while the compared type is a domain type
            // such as GeoCountry, HRMReasonCodeType or HRStatusType, so the DbType and that type
            // need not match.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Geo_Cd.ToString(), DbType.String, typeof(GeoCountry).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.OpenEnrollmentComplete.ToString(), DbType.Int32, typeof(int).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Paygroup.ToString(), DbType.String, typeof(string).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Process_Instance.ToString(), DbType.Int32, typeof(int).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Reason_Cd.ToString(), DbType.String, typeof(HRMReasonCodeType).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Regular_Contractor.ToString(), DbType.String, typeof(HRContractorType).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Sec_Pay_Unemployed.ToString(), DbType.String, typeof(string).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Soc_Security_Percent.ToString(), DbType.String, typeof(string).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Status.ToString(), DbType.Int32, typeof(HRStatusType).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Update_Date.ToString(), DbType.DateTime, typeof(DateTime).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Username.ToString(), DbType.String, typeof(string).Name != "" ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Work_Days.ToString(), DbType.String, typeof(string).Name != "" ));
            // Effective_Date is added last, so code that reads FieldCollection by position sees it
            // at the end, after the alphabetically ordered entries.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRAlias.Field.Effective_Date.ToString(), DbType.DateTime, typeof(DateTime).Name != "" ));
            // The names are joined with commas and the string ends with a trailing comma; some
            // names occur more than once. Update_Date, Username and Work_Days are both loaded
            // above and listed here.
            ExcludedFieldList = HRAlias.Field.Effective_Sequence.ToString()+ ","+ HRAlias.Field.SEQ_NUM.ToString()+ ","+ HRAlias.Field.Update_Date.ToString()+ ","+ HRAlias.Field.Username.ToString()+ ","+ HRAlias.Field.Work_Days.ToString()+ ","+ HRAlias.Field.NOT_USED_OLD_NOT_USED_OLD_NOT_USED_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_OLD_NOT_USED_OLD_NOT_USED_OLD.ToString()+ ","+ HRAlias.Field.SEQ_NUM.ToString()+ ","+ HRAlias.Field.SEQ_NUM.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_OLD_NOT_USED_OLD_NOT_USED_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_OLD_NOT_USED_OLD_NOT_USED_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_OLD_NOT_USED_OLD_NOT_USED_OLD.ToString()+ ","+ HRAlias.Field.NOT_USED_NOT_USED_OLD_FIELDS_OLD.ToString()+ ",";
            // upd starts as the default string form of the system local time, so its layout
            // depends on that value's ToString formatting.
            upd = ((GARRERIAMain.SystemVars.LocalTime)).ToString();
            // Every occurrence of the mapper date separator is swapped for the update separator
            // before trimming, so the trim below counts characters of the already converted text.
            upd = upd.Replace(GlobalVars.Date.MapperSeperator, GlobalVars.Date.UpdateSeperator);
            // Strings no longer than NUMBER_VAL_2 characters are left unchanged, which keeps
            // Substring from receiving a negative length.
            if (upd.Length > DataType.NUMBER_VAL_2)
            {
                // Keeps everything from index NUMBER_VAL_2 to the end: a string of length L
                // becomes its last L minus NUMBER_VAL_2 characters.
                upd = upd.Substring(DataType.NUMBER_VAL_2, upd.Length - DataType.NUMBER_VAL_2);
            }
        }
    }
}
