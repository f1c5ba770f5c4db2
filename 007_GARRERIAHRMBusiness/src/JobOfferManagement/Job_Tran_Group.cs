/*
 * Defines the fixed set of job transaction group codes and builds an in-memory lookup table that
 * pairs each code with localized display text. Instances are bound to the table name
 * "Job_Tran_Group" through the base constructor, then load their data (unless created empty) and
 * always build their field list. The static Load method needs no instance and takes its rows only
 * from the code constants below, not from stored data. LoadFields declares the columns the base
 * class works with when saving and deleting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Group : ObjectBase
    {
        /// <summary>
        /// Runs LoadData before LoadFields, so a normally constructed instance has both its data
        /// and its field metadata ready.
        /// </summary>
        public Job_Tran_Group(GARRERIAMain ftsmain) : base(ftsmain, "Job_Tran_Group")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// if you need create an empty data, you can use this constructor with "true" parameter
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty">create an empty data</param>
        public Job_Tran_Group(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Job_Tran_Group")
        {
            // When isempty is true only the data load is skipped; LoadFields below still runs, so
            // an empty instance keeps the same field list as a loaded one.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Each group code's value equals its own name and serves as both the primary key in the
        /// Load table and the suffix of its resource key. SALARY, QS_TEST and WORKFLOW are const,
        /// so only they can be used as switch case labels or attribute arguments; the others are
        /// static fields read at run time.
        /// </summary>
        public static string CHECKIN = "CHECKIN";
        public static string ASSET = "ASSET";
        public static string EVALUATION = "EVALUATION";
        public static string HR_INFO = "HR_INFO";
        public static string JOB = "JOB";
        public static string LAND = "LAND";
        public static string LEAVE = "LEAVE";
        public static string LEAVE_ABOUT = "LEAVE_ABOUT";
        public static string LEAVE_HOURS = "LEAVE_HOURS";
        public static string LEAVE_PRIORITY = "LEAVE_PRIORITY";
        public static string OVERTIME = "OVERTIME";
        public static string RECRUITMENT = "RECRUITMENT";
        public static string HR_TRAINING = "HR_TRAINING";
        public static string REQUEST = "REQUEST";
        public const string SALARY = "SALARY";
        public static string VEHICLE = "VEHICLE";
        public static string HR_INFO_TEMP = "HR_INFO_TEMP";
        public static string HR_TRAVEL_BUSSINESS = "HR_TRAVEL_BUSSINESS";
        public static string CRM_CONTRACT = "CRM_CONTRACT";
        public static string NEWS = "NEWS";
        public static string DOCUMENTS = "DOCUMENTS";
        public static string TIMESHEET = "TIMESHEET";
        public static string DEPARTMENT = "DEPARTMENT";
        public const string QS_TEST = "QS_TEST";
        public static string OFM = "OFM";
        public static string MES = "MES";
        public static string PRIORITY = "PRIORITY";
        public static string DG = "DG";
        public const string WORKFLOW = "WORKFLOW";
        public static string FACTORY = "FACTORY";
        public static string INTERNAL_REQUEST = "INTERNAL_REQUEST";
        public static string MESSAGE_TEMPLATE = "MESSAGE_TEMPLATE";

        /// <summary>
        /// Get the data which is already set primary key
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <returns></returns>
        public static DataTable Load(GARRERIAMain garreriaMain)
        {
            // The table name is also the prefix of every resource key built below, so renaming the
            // table changes which localized texts are found.
            DataTable dt = new DataTable("Job_Tran_Group");
            // Only these two columns exist in the returned table, while LoadFields registers these
            // two plus three more.
            dt.Columns.Add(_GroupCode, typeof(string));
            dt.Columns.Add(_GroupName, typeof(string));
            // Each row holds the code and the text returned by GetLocalizedText for a key made of
            // the table name, DOT and the code, with the code itself passed as the second
            // argument; for CHECKIN the key is "Job_Tran_Group" joined by DOT to "CHECKIN". A new
            // group code needs both a constant above and a row here, or it will not appear in the
            // table.
            dt.Rows.Add(new object[] { CHECKIN, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + CHECKIN, CHECKIN) });
            dt.Rows.Add(new object[] { ASSET, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + ASSET, ASSET) });
            dt.Rows.Add(new object[] { EVALUATION, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + EVALUATION, EVALUATION) });
            dt.Rows.Add(new object[] { HR_INFO, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + HR_INFO, HR_INFO) });
            dt.Rows.Add(new object[] { JOB, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + JOB, JOB) });
            dt.Rows.Add(new object[] { LAND, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + LAND, LAND) });
            dt.Rows.Add(new object[] { LEAVE, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + LEAVE, LEAVE) });
            dt.Rows.Add(new object[] { LEAVE_ABOUT, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + LEAVE_ABOUT, LEAVE_ABOUT) });
            dt.Rows.Add(new object[] { LEAVE_HOURS, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + LEAVE_HOURS, LEAVE_HOURS) });
            dt.Rows.Add(new object[] { LEAVE_PRIORITY, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + LEAVE_PRIORITY, LEAVE_PRIORITY) });
            dt.Rows.Add(new object[] { OVERTIME, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + OVERTIME, OVERTIME) });
            dt.Rows.Add(new object[] { RECRUITMENT, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + RECRUITMENT, RECRUITMENT) });
            dt.Rows.Add(new object[] { HR_TRAINING, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + HR_TRAINING, HR_TRAINING) });
            dt.Rows.Add(new object[] { REQUEST, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + REQUEST, REQUEST) });
            dt.Rows.Add(new object[] { SALARY, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + SALARY, SALARY) });
            dt.Rows.Add(new object[] { VEHICLE, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + VEHICLE, VEHICLE) });
            dt.Rows.Add(new object[] { HR_INFO_TEMP, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + HR_INFO_TEMP, HR_INFO_TEMP) });
            dt.Rows.Add(new object[] { HR_TRAVEL_BUSSINESS, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + HR_TRAVEL_BUSSINESS, HR_TRAVEL_BUSSINESS) });
            dt.Rows.Add(new object[] { CRM_CONTRACT, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + CRM_CONTRACT, CRM_CONTRACT) });
            dt.Rows.Add(new object[] { NEWS, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + NEWS, NEWS) });
            dt.Rows.Add(new object[] { DOCUMENTS, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + DOCUMENTS, DOCUMENTS) });
            dt.Rows.Add(new object[] { TIMESHEET, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + TIMESHEET, TIMESHEET) });
            dt.Rows.Add(new object[] { DEPARTMENT, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + DEPARTMENT, DEPARTMENT) });
            dt.Rows.Add(new object[] { QS_TEST, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + QS_TEST, QS_TEST) });
            dt.Rows.Add(new object[] { OFM, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + OFM, OFM) });
            // Rows are added in this listed order, not declaration order (DG before MES, PRIORITY
            // near the end), and anything bound to the table shows them in this order.
            dt.Rows.Add(new object[] { DG, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + DG, DG) });
            dt.Rows.Add(new object[] { MES, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + MES, MES) });
            dt.Rows.Add(new object[] { WORKFLOW, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + WORKFLOW, WORKFLOW) });
            dt.Rows.Add(new object[] { FACTORY, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + FACTORY, FACTORY) });
            dt.Rows.Add(new object[] { INTERNAL_REQUEST, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + INTERNAL_REQUEST, INTERNAL_REQUEST) });
            dt.Rows.Add(new object[] { PRIORITY, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + PRIORITY, PRIORITY) });
            dt.Rows.Add(new object[] { MESSAGE_TEMPLATE, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + DOT + MESSAGE_TEMPLATE, MESSAGE_TEMPLATE) });
            // Marks every added row as Unchanged, so the returned table reports no pending inserts
            // to code that checks row state or calls GetChanges.
            dt.AcceptChanges();
            // The key is set after all rows are added; if two rows shared a code, setting it would
            // throw a ConstraintException, and with it in place lookups by code through Rows.Find
            // work.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[_GroupCode] };
            return dt;
        }

        /// <summary>
        /// Set the field list for the system using save and delete
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is created on each call, so calling LoadFields again replaces the field
            // set instead of appending duplicates.
            FieldCollection = new List<FieldInfo>();

            // Fields are registered through the field manager with their column name and DbType:
            // the group code and name as strings, the update date as DateTime, and update user and
            // language as strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _GroupCode, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _GroupName, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _UpdateDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _UpdateUser, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _User_Lang, DbType.String, false));
        }
    }
}
