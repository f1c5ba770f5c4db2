/*
 * Binds the hrm_super_timekeeping_type_hs table, declares its five fields, and supplies a
 * reason-type lookup built in memory rather than queried. Reason_Type builds that lookup with two
 * rows: code "8" and code "9", each with a localized caption. LoadOtherDm adds the lookup to
 * DataSet under dm_timekeeping_type_hs. The one-argument constructor always loads data; the
 * two-argument one skips loading when isempty is true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Project_Reason_Cancel : GARRERIA.Base.Classes.ObjectBase
    {
        public bool check;
        public string employee_id = string.Empty;
        public DateTime start_date = DateTime.Today;
        public DateTime end_date = DateTime.Today;
        public string job_id = string.Empty;
        public string job_id_reference = string.Empty;
        public string pr_key = string.Empty;

        public Dm_Project_Reason_Cancel(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "hrm_super_timekeeping_type_hs")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Project_Reason_Cancel(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hrm_super_timekeeping_type_hs")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Timekeeping_type_hs_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Timekeeping_type_hs_type", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Timekeeping_type_id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYSDATE", DbType.DateTime, true));
        }

        public override void LoadOtherDm()
        {
            // The check works only because GetDataTable names its table exactly
            // dm_timekeeping_type_hs; with a different name, a second call would add a duplicate
            // table.
            if (DataSet.Tables.IndexOf("dm_timekeeping_type_hs") < 0)
            {
                DataSet.Tables.Add(Reason_Type.GetDataTable(GARRERIAMain));
            }
        }
    }

    public class Reason_Type
    {
        public Reason_Type() { }

        /// <summary>
        /// The codes are strings; each is stored as a row value and also used to build the resource
        /// key, such as "_Name_8".
        /// </summary>
        public static string CancelProgress = "8";

        public static string RejectProgress = "9";

        public static DataTable GetDataTable(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            // Each call returns a new, separate table, so every caller gets its own copy.
            DataTable tSuperType = new DataTable();
            tSuperType.TableName = "dm_timekeeping_type_hs";

            DataColumn cDefault = tSuperType.Columns.Add("value", typeof(string));
            DataColumn cName = tSuperType.Columns.Add("caption", typeof(string));

            // Looks up the caption under the key "_Name_8" and falls back to the given literal
            // text when no localized entry is found.
            tSuperType.Rows.Add(new object[] { CancelProgress, garreriaMain.ResourceManager.GetLocalizedText("_Name_" + CancelProgress, "Huỷ") });

            tSuperType.Rows.Add(new object[] { RejectProgress, garreriaMain.ResourceManager.GetLocalizedText("_Name_" + RejectProgress, "Từ chối") });

            // AcceptChanges marks both rows Unchanged, so they are not treated as pending inserts.
            tSuperType.AcceptChanges();
            // The key on value allows lookups such as Rows.Find("9") and rejects a duplicate code.
            tSuperType.PrimaryKey = new DataColumn[] { tSuperType.Columns["value"] };

            return tSuperType;
        }
    }
}
