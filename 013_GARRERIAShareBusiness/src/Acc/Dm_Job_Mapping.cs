/*
 * Looks up a job id in the Dm_Job_Mapping table by an exact combination of organization, OP, item
 * class, item, item status and the two Prdetail codes, and looks up a vehicle's Pd_Departmentid in
 * SYS_Vehicle. The class binds ObjectBase to the Dm_Job_Mapping table. Each constructor ends by
 * calling LoadFields to declare the column list, and LoadData runs only when the caller does not
 * ask for an empty object. The static GetJob overloads ignore instance state and query
 * ftsmain.DbMain directly, returning an empty string when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Job_Mapping : ObjectBase
    {
        public Dm_Job_Mapping(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Job_Mapping")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Job_Mapping(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Job_Mapping")
        {
            // Passing true for isempty skips LoadData, so the object carries only the field
            // definitions and no rows.
            if (isempty == false)
            {
                LoadData();
            }

            LoadFields();
        }

        public Dm_Job_Mapping(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dm_Job_Mapping", nodanhmuc)
        {
            if (isempty == false)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// The supplied DataSet goes to the base, so no LoadData call is made here.
        /// </summary>
        public Dm_Job_Mapping(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Job_Mapping")
        {
            LoadFields();
        }
        #region Form Design Auto Code
        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the entries
            // rather than appending duplicates.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organizationid", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_OP", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Itemclass", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Item", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Itemstatus", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Prdetail", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Prdetailclass", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Crt_Date", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Crt_User", DbType.String, false));
        }

        public override void SetRole()
        {
        }

        public override void LoadOtherDm(string tablename)
        {
        }
        #endregion

        #region Custom Code
        /// <summary>
        /// Null arguments and the omitted optional Prdetail codes all become empty strings. Because
        /// SQL equality never matches NULL, GetJob(m, "O", "P", "C", "I", "S") finds only rows
        /// whose Dm_Prdetailclass and Dm_Prdetail are stored as '' and not NULL.
        /// </summary>
        public static string GetJob(GARRERIAMain ftsmain, string organizationid, string itemopid, string itemclassid, string itemid, string itemstatusid, string prdetailclassid = "", string prdetailid = "")
        {
            Database db = ftsmain.DbMain;
            var dbopenmaint = ftsmain.DbMain;

            // All seven columns must match exactly, and the leading 1 = 1 has no effect on the
            // result.
            var xxsql = "SELECT Job_Id FROM Dm_Job_Mapping WHERE 1 = 1 AND Organizationid = @Organizationid AND Dm_OP = @Dm_OP AND Dm_Itemclass = @Dm_Itemclass AND Dm_Item = @Dm_Item AND Dm_Itemstatus = @Dm_Itemstatus AND Dm_Prdetailclass = @Dm_Prdetailclass AND Dm_Prdetail = @Dm_Prdetail ";
            DbCommand cmd = dbopenmaint.GetSqlStringCommand(xxsql);
            db.AddInParameter(cmd, "@Organizationid", DbType.String, organizationid ?? string.Empty);
            db.AddInParameter(cmd, "@Dm_OP", DbType.String, itemopid ?? string.Empty);
            db.AddInParameter(cmd, "@Dm_Itemclass", DbType.String, itemclassid ?? string.Empty);
            db.AddInParameter(cmd, "@Dm_Item", DbType.String, itemid ?? string.Empty);
            db.AddInParameter(cmd, "@Dm_Itemstatus", DbType.String, itemstatusid ?? string.Empty);
            db.AddInParameter(cmd, "@Dm_Prdetailclass", DbType.String, prdetailclassid ?? string.Empty);
            db.AddInParameter(cmd, "@Dm_Prdetail", DbType.String, prdetailid ?? string.Empty);

            // ExecuteScalar returns the first column of the first row. With no ORDER BY, which row
            // wins is undefined when several mappings match.
            var jobid = db.ExecuteScalar(cmd);

            // ExecuteScalar gives null when no row matches and DBNull when Job_Id is NULL. Both
            // cases return an empty string, so callers cannot tell them apart.
            if (jobid != null && jobid != DBNull.Value)
                return jobid.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Despite the name and the jobid variable, this overload returns the vehicle's
        /// Pd_Departmentid from SYS_Vehicle, not a value from Dm_Job_Mapping.
        /// </summary>
        public static string GetJob(GARRERIAMain ftsmain, string vehicleid)
        {
            var xxsql = "SELECT Pd_Departmentid FROM SYS_Vehicle WHERE 1 = 1 AND Vehicleid = @Vehicleid ";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(xxsql);
            ftsmain.DbMain.AddInParameter(cmd, "@Vehicleid", DbType.String, vehicleid ?? string.Empty);

            var jobid = ftsmain.DbMain.ExecuteScalar(cmd);

            // An unknown vehicle and a NULL department both yield an empty string.
            if (jobid != null && jobid != DBNull.Value)
                return jobid.ToString();
            else
                return string.Empty;
        }
        #endregion
    }
}
