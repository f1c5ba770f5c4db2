/*
 * Describes the Dm_Hrm_Scale_Of_Civil table with four columns, using the same constructor pattern:
 * an optional LoadData followed by LoadFields. A static helper looks up one scale's name by id
 * directly from the database, without needing an instance, and returns an empty string when
 * nothing matches. SetRole picks the security function from one of two collections, depending on
 * the IsCheckSecurityNew setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Thang bac phu cap ke toan HCSN
    /// </summary>
    public class Dm_Hrm_Scale_Of_Civil : ObjectBase
    {
        /// <summary>
        /// Khoi tao Dm_Hrm_Scale_Of_Civil
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hrm_Scale_Of_Civil(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hrm_Scale_Of_Civil")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tao Dm_Hrm_Scale_Of_Civil
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Hrm_Scale_Of_Civil(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hrm_Scale_Of_Civil")
        {
            // Passing true skips LoadData and only builds the field list.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Khoi tao Dm_Hrm_Scale_Of_Civil
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Hrm_Scale_Of_Civil(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hrm_Scale_Of_Civil")
        {
            // Uses the supplied DataSet as is; no data is loaded here.
            LoadFields();
        }

        /// <summary>
        /// Khoi tao Dm_Hrm_Scale_Of_Civil
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hrm_Scale_Of_Civil(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hrm_Scale_Of_Civil")
        {
            LoadFields();
        }

        /// <summary>
        /// Load Field
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            // The id column is registered as Decimal, and GetScale_Of_Civil_Name binds its lookup
            // parameter with the same DbType.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Scale_Of_Civil_Id", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Scale_Of_Civil_Name", System.Data.DbType.String, false ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, false ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order_Value", System.Data.DbType.Decimal, false ));
        }

        /// <summary>
        /// Runs its own query through garreriaMain.DbMain instead of reading this object's DataSet,
        /// so it can be called without constructing the class.
        /// </summary>
        public static string GetScale_Of_Civil_Name(GARRERIAMain garreriaMain, string Scale_Of_Civil_Id)
        {
            // The placeholder is produced by BuildParameterName from the same bare name that
            // AddInParameter receives below, so the two refer to one parameter. The constant text
            // is appended directly before it.
            string sql = Constants.SQL.Dm_Hrm_Scale_Of_Civil.SELECT_WHERE_Scale_Of_Civil_Id + garreriaMain.BuildParameterName("Scale_Of_Civil_Id");

            DbCommand command = garreriaMain.DbMain.GetSqlStringCommand(sql);
            // The id arrives as a string but is bound as DbType.Decimal, matching the column type
            // registered in LoadFields.
            garreriaMain.DbMain.AddInParameter(command, "Scale_Of_Civil_Id", DbType.Decimal, Scale_Of_Civil_Id);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(command, "Dm_Hrm_Scale_Of_Civil");
            // When several rows match, only the first one is read.
            if(dt.Rows.Count > 0)
            {
                // DBNull.ToString returns an empty string, so a row whose name is null also yields
                // "".
                return dt.Rows[0]["Scale_Of_Civil_Name"].ToString();
            }

            // An id with no matching row returns an empty string rather than null, so callers can
            // use the result without a null check.
            return "";
        }

        public override void SetRole()
        {
            // Exactly one of the two function fields is assigned per call: the MIRORIA CRUD entry
            // when IsCheckSecurityNew is true, otherwise the GARRERIA entry.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HRM_SCALE_OF_CIVIL;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_HRM_SCALE_OF_CIVIL;
            }
        }
    }
}
