/*
 * Keeps per-employee, per-day output rows of PR_ITEM_OUTPUT for one organization and one
 * timekeeping type, loading them through a stored procedure filtered by a date range and checking
 * employee ids on added and edited rows. Callers set DayStart, DayEnd, PrOrganizationId and
 * TimeKeepingType and then call LoadData; constructors that load do so before these can be set, so
 * that first load runs with today's date and empty ids. LoadEmptyData sets a 16-column composite
 * key and pulls the EMPLOYEE lookup and two DM_T tables through LoadOtherDm; CopyData and
 * AddNewData depend on that key for Rows.Find, and CheckBusinessRules depends on EMPLOYEE. New
 * rows come from AddNew, which stamps the instance's day, organization and type. Two static
 * methods resolve a configured calculation name for a type and day and can write it into
 * PR_PARAMETER_KT.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary> 
    /// Business Class: Pr_Item_Output
    /// </summary>
    public class Pr_Item_Output_Kt : ObjectBase
    {
        /// <summary>
        /// Day written into DATE_WORK by AddNew and used as the date part of the duplicate lookup
        /// in AddNewData; CopyData sets it on its helper instance. Starts as today's date.
        /// </summary>
        private DateTime mDateWork = DateTime.Today;
        /// <summary>
        /// Lower bound passed as DateFrom to the load procedure; a public field, so callers must
        /// set it before LoadData to read anything other than today.
        /// </summary>
        public DateTime DayStart = DateTime.Today;
        /// <summary>
        /// Upper bound passed as DateTo; with DayStart equal to DayEnd, as CopyData sets them, the
        /// load covers a single day.
        /// </summary>
        public DateTime DayEnd = DateTime.Today;
        /// <summary>
        /// Organization id sent to the load procedure and written into ORGANIZATION_ID of each row
        /// made by AddNew; empty until a caller sets it.
        /// </summary>
        private string mPrOrganizationId = string.Empty;
        /// <summary>
        /// Timekeeping type used as a filter by LoadData and by both DM_T queries, and written into
        /// the TimeKeepingType column of new rows.
        /// </summary>
        private string mTimeKeepingType = string.Empty;
        /// <summary>
        /// Contructor: Source
        /// </summary>
        /// <param name="ftsmain"></param>
        public Pr_Item_Output_Kt(GARRERIAMain ftsmain) : base(ftsmain, "PR_ITEM_OUTPUT")
        {
            // Loads rows before LoadFields builds the field list; at this point the dates are
            // today and the organization and type are empty, so this first load uses those values
            // and callers reload after setting the filters.
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Contructor: Source
        /// </summary>
        /// <param name="isempty"></param>
        public Pr_Item_Output_Kt(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "PR_ITEM_OUTPUT")
        {
            // With isempty true no rows are fetched and only the field mapping is built, which
            // gives CopyData a blank instance it can configure before loading.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Works on a DataSet supplied by the caller, so the loaded table lands in that set; here
        /// the field list is built before the load, the reverse of the other constructors.
        /// </summary>
        public Pr_Item_Output_Kt(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "PR_ITEM_OUTPUT")
        {
            this.LoadFields();
            this.LoadData();
        }

        #region Public Properties

        /// <summary>
        /// Auto Generate Code
        /// </summary>
        public DateTime DateWork
        {
            get
            {
                return mDateWork;
            }
            set
            {
                 mDateWork = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Setting this does not reload; LoadData must be called again for the new organization to
        /// take effect.
        /// </summary>
        public string PrOrganizationId
        {
            get
            {
                return mPrOrganizationId;
            }
            set
            {
                 mPrOrganizationId = value;
            }
        }
        /// <summary>
        /// Like PrOrganizationId, a change here only affects the next LoadData, LoadDataDM_Auto or
        /// AddNew call.
        /// </summary>
        public string TimeKeepingType
        {
            get
            {
                return mTimeKeepingType;
            }
            set
            {
                mTimeKeepingType = value;
            }
        }
        /// <summary>
        /// Mapping field to data source
        /// </summary>
        public override void LoadFields()
        {
            // Rebuilds the column-to-type map for TableName from scratch on each call; the final
            // flag is false for the five identifying columns (ID, EmployeeID, OrganizationID,
            // TimeKeepingType, DateWork) and true for every TA column.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeKeepingType", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateWork", DbType.DateTime, false));
            // TA01 starts the TA block; TA02 and TA03 are registered as Decimal and the rest up to
            // TA60 as String, with TA11 and TA12 not registered here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA01", DbType.String, true));
            //Ti le dau ra
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA02", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA03", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA04", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA05", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA06", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA07", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA08", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA09", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA10", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA13", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA14", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA15", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA16", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA17", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA18", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA19", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA20", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA21", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA22", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA23", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA24", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA25", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA26", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA27", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA28", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA29", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA30", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA31", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA32", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA33", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA34", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA35", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA36", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA37", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA38", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA39", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA40", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA41", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA42", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA43", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA44", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA45", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA46", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA47", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA48", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA49", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA50", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA51", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA52", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA53", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA54", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA55", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA56", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA57", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA58", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA59", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA60", DbType.String, true));
            ///nhóm 4 chỉ tiêu trạng thái ngày
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA62", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA63", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA64", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA65", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA73", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA74", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA75", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA76", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA77", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA78", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA79", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA80", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA81", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA82", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA83", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA84", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA85", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA86", DbType.String, true));
            // TA92 and TA94 to TA99 are Decimal, with TA93 as the one String in this run.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA92", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA93", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA94", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA95", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA96", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA97", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA98", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA99", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA31", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA25", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA26", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA27", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA28", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA29", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA60", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA61", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA62", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA63", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA64", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA65", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA66", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA67", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA68", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA69", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA70", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA71", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA72", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA73", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA74", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA75", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA76", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA77", DbType.Decimal, true));
            // So luong san pham
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA80", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA81", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA82", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA83", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA84", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA85", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA78", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA79", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA86", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA87", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA88", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA89", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA90", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA91", DbType.Decimal, true));
            // Bien dong
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA100", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA101", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA102", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA103", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA104", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA105", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA106", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA107", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA108", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA109", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA110", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA111", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA112", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA113", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA114", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA115", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA116", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA117", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA118", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA119", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA120", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA121", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA122", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA123", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA124", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA125", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA126", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA127", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA128", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA129", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA130", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA131", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA132", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA133", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA66", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA67", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA68", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA69", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA70", DbType.Decimal, true));
            // Khau tru
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA134", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA135", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA136", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA137", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA138", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA139", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA140", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA141", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA142", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA143", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA144", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA145", DbType.Decimal, true));
            // Ha khoan
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA146", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA147", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA148", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA149", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA150", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA151", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA152", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA153", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA154", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA155", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA156", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA157", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA158", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA159", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA160", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA161", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA162", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA163", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA164", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA165", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA166", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA167", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA168", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA169", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA170", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA171", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA172", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA173", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA174", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA175", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA176", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TA177", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA178", DbType.Decimal, true)); //TG hấp TP
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA179", DbType.Decimal, true)); //TG là TP
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA180", DbType.Decimal, true)); //TG là Rung
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA181", DbType.Decimal, true)); //TG Đánh pallet
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA182", DbType.Decimal, true)); //TG sấy
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA183", DbType.Decimal, true)); //TG trụ
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA184", DbType.Decimal, true)); //TG đưa hàng
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA185", DbType.Decimal, true)); //TG đưa bao
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA186", DbType.Decimal, true)); //SL Hap TP
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA187", DbType.Decimal, true)); //SL TP
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA188", DbType.Decimal, true)); //SL Rung
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA189", DbType.Decimal, true)); //SL Pallet
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA190", DbType.Decimal, true)); //SL sấy
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA191", DbType.Decimal, true)); //SL trụ
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA192", DbType.Decimal, true)); //SL đưa hàng
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA193", DbType.Decimal, true)); //SL đưa bao
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA194", DbType.Decimal, true)); //SL hap Pallet
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA195", DbType.Decimal, true)); //SL hap trụ

            //// nhóm 3 chỉ tiêu cong viec chuyen
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA196", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA197", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA198", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA199", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA200", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA201", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA202", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA203", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA204", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA205", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA206", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA207", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA208", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA209", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA210", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA211", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA212", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA213", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA274", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA275", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA276", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA277", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA278", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA279", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA280", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA281", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA282", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA283", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA284", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA285", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA286", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA287", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA288", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA289", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA290", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA291", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA292", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA293", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA294", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA295", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA296", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA297", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA298", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA299", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA300", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA301", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA302", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA303", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA304", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA305", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA306", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA307", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA308", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA309", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA310", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA311", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA312", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA313", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA314", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA315", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA316", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA317", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA318", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA319", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA320", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA321", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA322", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA323", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TA324", DbType.Decimal, true));

            // Comma-separated names with no spaces between entries, handed to the base class
            // through ExcludedFieldList.
            this.ExcludedFieldList = "REASONABLE_INCOME,SHORT_HOURS,REASONABLE_LATE,REASONABLE_EARLY";
        }
        /// <summary>
        /// Loads the EMPLOYEE lookup only when no table by that name is already in the DataSet, so
        /// a later change of organization reuses the first EMPLOYEE table; the DM_T tables are
        /// refreshed on every call.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("EMPLOYEE") < 0)
            {
                // The base organization filter is ANDed with the PR organization filter, in which
                // every occurrence of PR_ORGANIZATION_ID is renamed to ORGANIZATION_ID to match
                // EMPLOYEE's column; ID is named as the key that ChekInvalidEmployeeId later
                // searches with Rows.Find.
                DataTable dtOrg = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "EMPLOYEE", "ID", this.GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "ORGANIZATION_ID") + "");
            }
            // Runs after the EMPLOYEE check whether or not EMPLOYEE was loaded just now.
            LoadDataDM_Auto(0);
        }
        /// <summary>
        /// Fills two cached tables, PR_ITEM_OUTPUT_TMP1_DM_T1 and PR_ITEM_OUTPUT_TMP1_DM_T16, from
        /// same-named database tables for the current TimeKeepingType, keeping only rows whose
        /// employee is still current in that row's organization.
        /// </summary>
        public void LoadDataDM_Auto(int isempty)
        {
            // i takes 1 and then 16; the next step, 31, exceeds 30, so there are exactly two
            // passes, and changing the step or bound changes which suffixed tables are read.
            for (int i = 1; i <= 30; i += 15)
            {
                // {0} becomes the table suffix; an employee counts as current when
                // PR_VIEW_EMPLOYEE has the same id and PR organization and LAST_DAY_WORK is today
                // or later, since converting GETDATE to DATE drops the time. Rows come newest
                // O_SEQ_SCAN_DATA first, ties broken by employee id descending.
                string sSql1 = string.Format(@"SELECT * FROM PR_ITEM_OUTPUT_TMP1_DM_T{0} A WHERE A.TIMEKEEPING_TYPE = @TIMEKEEPING_TYPE AND EXISTS(SELECT 1 FROM [PR_VIEW_EMPLOYEE] X WHERE X.ID = A.O_EMPLOYEE_ID AND X.O_PR_ORGANIZATION_ID = A.O_PR_ORGANIZATION_ID AND X.LAST_DAY_WORK >= CONVERT(DATE,GETDATE())) ORDER BY A.O_SEQ_SCAN_DATA DESC,A.O_EMPLOYEE_ID DESC", i.ToString(), isempty);
                // A plain SQL text command, because the table name changes with i and a table name
                // cannot be passed as a parameter.
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql1);
                // The type goes in as a parameter; an empty TimeKeepingType matches only rows
                // whose TIMEKEEPING_TYPE is an empty string, and never rows where it is NULL.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TIMEKEEPING_TYPE", DbType.String, TimeKeepingType);
                // The indexer returns null when no table of that name exists yet; otherwise the
                // earlier rows are cleared so the table holds only this fill.
                if (this.DataSet.Tables["PR_ITEM_OUTPUT_TMP1_DM_T" + i.ToString()] != null)
                {
                    this.DataSet.Tables["PR_ITEM_OUTPUT_TMP1_DM_T" + i.ToString()].Clear();
                }
                // Fills under the same suffixed name checked above, so the clear and the fill
                // always address the same table.
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "PR_ITEM_OUTPUT_TMP1_DM_T" + i.ToString());
            }
        }
        /// <summary>
        /// refresh dm
        /// </summary>
        public override void RefreshDm()
        {
            // Adds nothing to the base behaviour.
            base.RefreshDm();
        }
        /// <summary>
        /// Returns true when the id exists as a key of the cached EMPLOYEE table, meaning the
        /// employee is valid, and false when it does not. Requires LoadOtherDm to have loaded
        /// EMPLOYEE with a primary key: without the table the indexer yields null and the lookup
        /// throws, and Find throws if the table has no key.
        /// </summary>
        public bool ChekInvalidEmployeeId(string employeeId)
        {
            try
            {
                if (this.DataSet.Tables["EMPLOYEE"].Rows.Find(employeeId) != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the lookup propagates to the caller; nothing is swallowed here.
                throw ex;
            }
        }
        /// <summary>        
        /// Check business rule for class
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first, so their failures surface before these employee checks.
            base.CheckBusinessRules();
            // One-based position reported in errors; it counts only rows that are not deleted,
            // unchanged ones included. Example: rows Unchanged, Deleted, then Added with an
            // unknown id give an error at index 2.
            int index = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {

                    // Only new or edited rows are checked; unchanged rows skip the checks but
                    // still advance the index.
                    if (row.RowState == DataRowState.Added
                        || row.RowState == DataRowState.Modified)
                    {
                        // ToString on DBNull yields an empty string, so both null and empty ids
                        // fail here.
                        if (row["EMPLOYEE_ID"].ToString() == string.Empty)
                            throw new GARRERIAException(
                                null, "ERROR_EMPLOYEE_ID_IS_EMPTY", TableNameOrig, "EMPLOYEE_ID", index);

                        // A new row must name an employee present in the cached EMPLOYEE table;
                        // the same error code as the empty case is used.
                        if (row.RowState == DataRowState.Added)
                        {
                            if (!ChekInvalidEmployeeId(row["EMPLOYEE_ID"].ToString()))
                            {
                                throw new GARRERIAException(
                                    null, "ERROR_EMPLOYEE_ID_IS_EMPTY", TableNameOrig, "EMPLOYEE_ID", index);
                            }
                        }
                        // An edited row is rechecked only when the id changed between two
                        // non-empty values. Example: original E1 and current E2 missing from
                        // EMPLOYEE throws; original empty and current E2 skips the lookup, as do
                        // edits to other columns.
                        if (row.RowState == DataRowState.Modified)
                        {
                            if (row["EMPLOYEE_ID"].ToString() != string.Empty
                                && row["EMPLOYEE_ID", DataRowVersion.Original].ToString() != string.Empty)
                            {
                                if (row["EMPLOYEE_ID"].ToString() != row["EMPLOYEE_ID", DataRowVersion.Original].ToString())
                                {
                                    if (!ChekInvalidEmployeeId(row["EMPLOYEE_ID"].ToString()))
                                    {
                                        throw new GARRERIAException(
                                            null, "ERROR_EMPLOYEE_ID_IS_EMPTY", TableNameOrig, "EMPLOYEE_ID", index);
                                    }
                                }
                            }
                        }
                    }

                    // Advanced inside the not-deleted branch only, so deleted rows take no
                    // position.
                    index = index + 1;
                }
            }
        }
        /// <summary>
        /// Select object from database and connect collumn to Dataset
        /// </summary>
        public override void LoadData()
        {
            // Stored procedure taking the four filters below; with DayStart equal to DayEnd the
            // result is a single day's rows.
            string sSql = "PR_ITEM_OUTPUT_DM_LIST_KT";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(sSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateFrom", DbType.DateTime, this.DayStart);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DateTo", DbType.DateTime, this.DayEnd);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PrOrganizationId", DbType.String, this.PrOrganizationId);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TimeKeepingType", DbType.String, this.TimeKeepingType);
            // DataTable is null on the first load of a new instance; on later loads it is emptied
            // first so it holds only the rows of this fill.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Rebinds DataTable to the table the fill wrote into, which on the first load did not
            // exist beforehand.
            DataTable = DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Select object from database and connect collumn to Dataset
        /// </summary>
        public override void LoadEmptyData()
        {
            // The command text is just the name; the result goes into TableName, after which the
            // composite key is set and the lookups are loaded.
            string sSql = "PR_ITEM_OUTPUT_DM_LIST_KT_EMPTY";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The key set next spans 16 columns in this order: EMPLOYEE_ID, ORGANIZATION_ID,
            // TimeKeepingType, DATE_WORK, TA01 to TA10, TA13, TA14. CopyData and AddNewData pass
            // Rows.Find exactly 16 values in that order, so changing the key means changing both
            // lookups; a DataTable primary key also makes these columns non-nullable and unique as
            // a set.
            this.DataTable = this.DataSet.Tables[this.TableName];
            /// Set Primary Keys
            this.DataTable.PrimaryKey = new DataColumn[] {
                this.DataTable.Columns["EMPLOYEE_ID"],
                this.DataTable.Columns["ORGANIZATION_ID"],
                this.DataTable.Columns["TimeKeepingType"],
                this.DataTable.Columns["DATE_WORK"],
                this.DataTable.Columns["TA01"],
                this.DataTable.Columns["TA02"],
                this.DataTable.Columns["TA03"],
                this.DataTable.Columns["TA04"],
                this.DataTable.Columns["TA05"],
                this.DataTable.Columns["TA06"],
                this.DataTable.Columns["TA07"],
                this.DataTable.Columns["TA08"],
                this.DataTable.Columns["TA09"],
                this.DataTable.Columns["TA10"],
                this.DataTable.Columns["TA13"],
                this.DataTable.Columns["TA14"],
            };

            /// Load other dataset
            this.LoadOtherDm();
        }

        /// <summary>
        /// Map and define stored procedure, which perform by an action
        /// </summary>
        public override void SetRole()
        {
            // Selects CRUD_PR_ITEM_OUTPUT_KT as the function entry held in the inherited field.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_KT;
        }

        /// <summary>
        /// Creates the row through the base, then fills three key columns from the instance's
        /// current values, so DateWork, PrOrganizationId and TimeKeepingType must be set before
        /// rows are added; EMPLOYEE_ID is left for the caller, as CopyData and AddNewData do.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // Each row added through this object takes the same day, organization and type until
            // the properties change.
            newRow["DATE_WORK"] = this.DateWork;
            newRow["ORGANIZATION_ID"] = this.PrOrganizationId;
            newRow["TimeKeepingType"] = this.TimeKeepingType;
            return newRow;
        }
        /// <summary>
        /// Adds one row to this table for each stored row of dateCopy with the same organization
        /// and type whose key is not already present. Added rows take this instance's DateWork, and
        /// of the source row's columns only EMPLOYEE_ID is copied. Returns false with the exception
        /// message on failure and true otherwise, including when the source day has no rows.
        /// </summary>
        public bool CopyData(DateTime dateCopy, ref string msg)
        {
            try
            {
                // A separate instance with isempty true, so nothing is fetched until the filters
                // below are set; its rows are only read.
                Pr_Item_Output_Kt itemOut = new Pr_Item_Output_Kt(this.GARRERIAMain, true);
                itemOut.PrOrganizationId = this.PrOrganizationId;
                itemOut.TimeKeepingType = this.TimeKeepingType;
                itemOut.DateWork = dateCopy;
                itemOut.DayStart = dateCopy;
                itemOut.DayEnd = dateCopy;
                // LoadData filters on DayStart, DayEnd, PrOrganizationId and TimeKeepingType.
                // DayStart and DayEnd are set to the source date above.
                itemOut.LoadData();
                // An empty source day is not treated as an error: msg gets a notice and the method
                // still returns true, so callers need to read msg as well as the result.
                if (itemOut.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in itemOut.DataTable.Rows)
                    {
                        // The key is built from the source row's 16 values in the order of the key
                        // set in LoadEmptyData; Find throws if this table has no primary key, and
                        // that exception ends the copy through the catch below.
                        if (this.DataTable.Rows.Find(new object[]{
                                    row["EMPLOYEE_ID"].ToString(),
                                    row["ORGANIZATION_ID"].ToString(),
                                    row["TimeKeepingType"].ToString(),
                                    row["DATE_WORK"],
                                    row["TA01"],
                                    row["TA02"],
                                    row["TA03"],
                                    row["TA04"],
                                    row["TA05"],
                                    row["TA06"],
                                    row["TA07"],
                                    row["TA08"],
                                    row["TA09"],
                                    row["TA10"],
                                    row["TA13"],
                                    row["TA14"],
                        }) == null)
                        {
                            // AddNew stamps date, organization and type; EndEdit closes the row's
                            // edit after the employee id is set.
                            DataRow newRow = this.AddNew();
                            newRow["EMPLOYEE_ID"] = row["EMPLOYEE_ID"].ToString();
                            newRow.EndEdit();
                        }

                    }
                }
                else
                {
                    msg = "Dữ liệu ngày nguồn không có gì làm sao copy";
                }

            }
            catch (Exception ex)
            {

                // Any failure, such as a missing key or a failed load, becomes msg and false; rows
                // added before the failure stay in the table.
                msg = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds a row for each employee id in a list separated by carriage returns, using this
        /// instance's DateWork, PrOrganizationId and TimeKeepingType. Returns false with the
        /// exception message on failure and true otherwise.
        /// </summary>
        public bool AddNewData(string listEmployeeId, ref string msg)
        {
            try
            {
                // Splits on the carriage return character (13) alone. Example: E1 CR E2 CR gives
                // E1, E2 and a trailing empty piece, which the check below skips.
                string[] arrEmploy = listEmployeeId.Split((char)13);
                if (arrEmploy.Length > 0)
                {
                    for (int i = 0; i < arrEmploy.Length; i++)
                    {
                        // Empty pieces come from leading, trailing or doubled separators and are
                        // ignored; other pieces are not trimmed, so a space before an id stays
                        // part of the lookup value.
                        if (arrEmploy[i] != string.Empty)
                        {
                            // A row counts as present only if it matches this employee,
                            // organization, type and DateWork with all twelve TA key columns equal
                            // to empty strings; a row for the same employee and day with any of
                            // those filled does not match, so another row is added.
                            if (this.DataTable.Rows.Find(new object[]{
                                    arrEmploy[i],
                                    this.PrOrganizationId,
                                    this.TimeKeepingType,                                   
                                    this.DateWork,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty
                            }) == null)
                            {
                                // Same setup as in CopyData: AddNew stamps the three shared
                                // columns and only EMPLOYEE_ID is set here.
                                DataRow newRow = this.AddNew();
                                newRow["EMPLOYEE_ID"] = arrEmploy[i];
                                newRow.EndEdit();
                            }
                        }
                    }
                }
                else
                {
                    // Sets a notice in msg; the method still returns true after this branch.
                    msg = "Dữ liệu danh sách thêm mới không có gì làm sao thêm mới";
                }
            }
            catch (Exception ex)
            {

                // A null list throws on Split and lands here; rows added before a failure remain
                // in the table.
                msg = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the calculation name configured for a timekeeping type and day, or a built
        /// fallback when nothing is configured. Example: type A gives the filter PR_A_COUNTING_PRO,
        /// and with no matching configuration the result is that filter followed by the day as
        /// eight digits in yyyyMMdd form.
        /// </summary>
        public static String GetFormNameCalculation(GARRERIAMain garreriaMain, string timeKeepingType, DateTime dateWork)
        {
            // Built by concatenation, so a null type yields PR__COUNTING_PRO.
            string proFilter = "PR_" + timeKeepingType + "_COUNTING_PRO";
            // First branch: a name whose DESCRIPTION appears as DEFAULT_XTRAREPORT of a
            // PR_FUNCTION row whose PR_KT_FORM_NAME is the day string. Second branch: a name for
            // the same filter under menu pr_Item_Output_d2, not tied to the day. Each branch
            // contributes at most one row.
            string queryString = @"SELECT TOP 1 [NAME] FROM [PR_CONFIG_KT] WHERE [PRO_FILTER]=@PRO_FILTER AND [MENU]='pr_Item_Output' AND [DESCRIPTION] IN(
                SELECT DEFAULT_XTRAREPORT FROM [PR_FUNCTION] WHERE PR_KT_FORM_NAME = @FORM_NAME)
                UNION ALL
                SELECT TOP 1 [NAME] FROM [PR_CONFIG_KT] WHERE [PRO_FILTER]=@PRO_FILTER AND [MENU]='pr_Item_Output_d2'";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(queryString);
            garreriaMain.DbMain.AddInParameter(dbCommand, "PRO_FILTER", DbType.String, proFilter);
            // The day is passed as an eight-digit yyyyMMdd string to match PR_KT_FORM_NAME.
            garreriaMain.DbMain.AddInParameter(dbCommand, "FORM_NAME", DbType.String, dateWork.ToString("yyyyMMdd"));
            // ExecuteScalar returns the first column of the first row of the union, or null when
            // both branches are empty; a NULL NAME comes back as DBNull, whose ToString is an
            // empty string.
            Object proNameFilter = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            if (proNameFilter != null)
                return proNameFilter.ToString();
            else
            {
                // Fallback of filter plus day, for example PR_A_COUNTING_PRO followed by the eight
                // digits; SetFormNameCalculation compares the configured name against this same
                // form.
                string strDefault = proFilter + dateWork.ToString("yyyyMMdd");
                return strDefault;
            }
        }
        /// Kiểm tra và thay đôii công thức áp dụng ngày
        public static bool SetFormNameCalculation(GARRERIAMain garreriaMain, string timeKeepingType, DateTime dateWork, ref string msg)
        {
            // Resolves the configured name as GetFormNameCalculation does and, unless it already
            // equals filter plus day, writes it into PR_PARAMETER_KT on the row whose PARA_VALUE
            // is filter plus day. Returns true when the name already matches or the update ran,
            // and false with a message when nothing is configured or on any exception.
            try
            {
                // Same filter and query as GetFormNameCalculation; the two need to stay in step,
                // since the equality check below relies on the fallback format used there.
                string proFilter = "PR_" + timeKeepingType + "_COUNTING_PRO";
                string queryString = @"SELECT TOP 1 [NAME] FROM [PR_CONFIG_KT] WHERE [PRO_FILTER]=@PRO_FILTER AND [MENU]='pr_Item_Output' AND [DESCRIPTION] IN(
                SELECT DEFAULT_XTRAREPORT FROM [PR_FUNCTION] WHERE PR_KT_FORM_NAME = @FORM_NAME)
                UNION ALL
                SELECT TOP 1 [NAME] FROM [PR_CONFIG_KT] WHERE [PRO_FILTER]=@PRO_FILTER AND [MENU]='pr_Item_Output_d2'";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(queryString);
                garreriaMain.DbMain.AddInParameter(dbCommand, "PRO_FILTER", DbType.String, proFilter);
                garreriaMain.DbMain.AddInParameter(dbCommand, "FORM_NAME", DbType.String, dateWork.ToString("yyyyMMdd"));
                Object proNameFilter = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                if (proNameFilter != null)
                {
                    // When the configured name already is filter plus day, nothing is written; msg
                    // carries a notice and the result is true.
                    if (proNameFilter.ToString() == proFilter + dateWork.ToString("yyyyMMdd"))
                    {
                        msg = "Báo cáo đã được cấu hình";
                        return true;
                    }
                    // Stores the resolved name in PARA_DESCRIPTION of the parameter row keyed by
                    // filter plus day; here the parameter named PRO_FILTER carries the resolved
                    // name, not the filter.
                    queryString = "UPDATE PR_PARAMETER_KT SET PARA_DESCRIPTION = @PRO_FILTER  WHERE PARA_VALUE = @PARA_FILTER";
                    dbCommand = garreriaMain.DbMain.GetSqlStringCommand(queryString);
                    garreriaMain.DbMain.AddInParameter(dbCommand, "PARA_FILTER", DbType.String, proFilter + dateWork.ToString("yyyyMMdd"));
                    garreriaMain.DbMain.AddInParameter(dbCommand, "PRO_FILTER", DbType.String, proNameFilter.ToString());
                    // The count of updated rows is not checked, so true is returned even when no
                    // parameter row has that PARA_VALUE.
                    int i = garreriaMain.DbMain.ExecuteNonQuery(dbCommand);
                    return true;
                }
                // Reached only when the lookup returned null, meaning neither branch found a row.
                msg = "Dữ liệu báo cáo không được cấu hình để cập nhật";
                return false;

            }
            catch (Exception ex)
            {
                // Query and update errors end here, and the message goes back through msg.
                msg = ex.Message;
                return false;
            }
        }
        #endregion
    }
}
