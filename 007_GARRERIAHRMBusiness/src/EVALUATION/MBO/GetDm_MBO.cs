/*
 * Builds small lookup tables that pair a fixed MBO code with a localized display name. Each of the
 * three methods creates a new two-column DataTable, adds one row per code constant in a fixed
 * order, and fills the name by asking the main object's ResourceManager for a message key, passing
 * the code as the second argument. No state is shared between calls, so each call returns a fresh
 * table that the caller may change freely.
 */
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
    public static class GetDm_MBO
    {
        /// <summary>
        /// Plan and report kind codes; these exact strings are what GetTypeData_MBO stores in the
        /// code column, so comparisons elsewhere must match them.
        /// </summary>
        public const string PLAN = "PLAN";
        public const string REPORT = "REPORT";

        /// <summary>
        /// Scope codes used by GetTypeForm_MBO, listed from company down to individual staff.
        /// </summary>
        public const string COMPANY = "COMPANY";
        public const string DEPARTMENT = "DEPARTMENT";
        public const string STAFF = "STAFF";

        /// <summary>
        /// Difficulty codes used by GetLevel_MBO.
        /// </summary>
        public const string MBO_EASY = "MBO_EASY";
        public const string MBO_NORMAL = "MBO_NORMAL";
        public const string MBO_DIFFICULT = "MBO_DIFFICULT";

        /// <summary>
        /// Returns two rows, PLAN then REPORT; columns are named by the
        /// ResourceDefaultCaptionsTableColumns constants, so readers of this table must look values
        /// up by those same names.
        /// </summary>
        public static DataTable GetTypeData_MBO(GARRERIAMain garreRiaMain)
        {
            DataTable dt = new DataTable("TypeData_MBO");

            DataColumn FieldCode = dt.Columns.Add(ResourceDefaultCaptionsTableColumns.FieldCode);
            DataColumn FieldName = dt.Columns.Add(ResourceDefaultCaptionsTableColumns.FieldName);

            DataRow dr;
            dr = dt.NewRow();
            dr[ResourceDefaultCaptionsTableColumns.FieldCode] = PLAN;
            dr[ResourceDefaultCaptionsTableColumns.FieldName] = garreRiaMain.ResourceManager.GetLocalizedText("msgMBO_Plan", PLAN);
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[ResourceDefaultCaptionsTableColumns.FieldCode] = REPORT;
            dr[ResourceDefaultCaptionsTableColumns.FieldName] = garreRiaMain.ResourceManager.GetLocalizedText("msgMBO_Report", REPORT);
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// Returns three rows in the order COMPANY, DEPARTMENT, STAFF; its table carries the same
        /// name as the one from GetTypeData_MBO.
        /// </summary>
        public static DataTable GetTypeForm_MBO(GARRERIAMain garreRiaMain)
        {
            DataTable dt = new DataTable("TypeData_MBO");
            DataColumn FieldCode = dt.Columns.Add(ResourceDefaultCaptionsTableColumns.FieldCode);
            DataColumn FieldName = dt.Columns.Add(ResourceDefaultCaptionsTableColumns.FieldName);

            DataRow dr;
            dr = dt.NewRow();
            dr[ResourceDefaultCaptionsTableColumns.FieldCode] = COMPANY;
            dr[ResourceDefaultCaptionsTableColumns.FieldName] = garreRiaMain.ResourceManager.GetLocalizedText("msgMBO_Company", COMPANY);
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[ResourceDefaultCaptionsTableColumns.FieldCode] = DEPARTMENT;
            dr[ResourceDefaultCaptionsTableColumns.FieldName] = garreRiaMain.ResourceManager.GetLocalizedText("msgMBO_Department", DEPARTMENT);
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[ResourceDefaultCaptionsTableColumns.FieldCode] = STAFF;
            // The STAFF row takes its name from the msgMBO_Personal key rather than a key matching
            // the constant.
            dr[ResourceDefaultCaptionsTableColumns.FieldName] = garreRiaMain.ResourceManager.GetLocalizedText("msgMBO_Personal", STAFF);
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary>
        /// Returns three rows ordered from easiest to most difficult, so a row's position follows
        /// its difficulty.
        /// </summary>
        public static DataTable GetLevel_MBO(GARRERIAMain garreRiaMain)
        {
            DataTable dt = new DataTable("GetLevel_MBO");
            DataColumn FieldCode = dt.Columns.Add(ResourceDefaultCaptionsTableColumns.FieldCode);
            DataColumn FieldName = dt.Columns.Add(ResourceDefaultCaptionsTableColumns.FieldName);

            DataRow dr;
            dr = dt.NewRow();
            dr[ResourceDefaultCaptionsTableColumns.FieldCode] = MBO_EASY;
            dr[ResourceDefaultCaptionsTableColumns.FieldName] = garreRiaMain.ResourceManager.GetLocalizedText("msgMBO_Easy", MBO_EASY);
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[ResourceDefaultCaptionsTableColumns.FieldCode] = MBO_NORMAL;
            dr[ResourceDefaultCaptionsTableColumns.FieldName] = garreRiaMain.ResourceManager.GetLocalizedText("msgMBO_Normal", MBO_NORMAL);
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[ResourceDefaultCaptionsTableColumns.FieldCode] = MBO_DIFFICULT;
            dr[ResourceDefaultCaptionsTableColumns.FieldName] = garreRiaMain.ResourceManager.GetLocalizedText("msgMBO_Difficult", MBO_DIFFICULT);
            dt.Rows.Add(dr);

            return dt;
        }
    }
}
