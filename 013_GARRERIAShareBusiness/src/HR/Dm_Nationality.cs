/*
 * Maps the Dm_Nationality table onto ObjectBase and adds static lookups for nationality rows. Each
 * constructor registers the table's columns through LoadFields; the single-argument constructor
 * and the isempty false path call LoadData first, while the DataSet constructors only register
 * fields over the data they are given. SetRole picks the permission constant according to the
 * security mode on GARRERIAMain. The static helpers build a parameterized query, run it through
 * DbMain and return either the whole table, one column of the first row, or a fallback when
 * nothing matches.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Nationality : ObjectBase
    {
        public Dm_Nationality(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Nationality")
        {
            // LoadData runs before LoadFields here, the same order the isempty overload uses when
            // it loads.
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Nationality(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Nationality")
        {
            // Passing true builds the object without reading any rows, so only the field list is
            // registered.
            if(isempty == false)
            {
                this.LoadData();
            };
            this.LoadFields();

        }
        /// <summary>
        /// Rows come from the caller's DataSet, so no LoadData call is made in this overload or the
        /// next.
        /// </summary>
        public Dm_Nationality(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Nationality")
        {
            this.LoadFields();
        }
        public Dm_Nationality(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Nationality")
        {
            this.LoadFields();
        }
        ////<summary>
        /// <remarks>
        /// Name = Load fields for Dm_Nationality
        /// </remarks>
        ////</summary> 
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nationality_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nationality_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nationality_id_srl", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nationality_id_e", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nationality_id_other", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nationality_id_r", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nationality_name_r", DbType.String, false));
            // uuser and ttime are the only columns registered with true as the last argument.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "uuser", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ttime", System.Data.DbType.DateTime, true));
        }

        ////<summary>
        /// <remarks>
        /// Name = Set Role access by user
        /// </remarks>
        ////</summary> 
        public override void SetRole()
        {
            // IsCheckSecurityNew selects which of the two permission members is set; this method
            // leaves the other one unchanged.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_NATIONALITY;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_NATIONALITY;
            }
        }


        /// <summary>
        /// Returns null, not an empty table, when no row has this id, so callers must check for
        /// null before reading rows.
        /// </summary>
        public static DataTable GetNationalityName(GARRERIAMain garreriaMain, string nationality)
        {
            // The id is bound as a parameter rather than concatenated, so quotes in the input
            // cannot change the SQL text.
            string sql = @"SELECT nationality_id, nationality_name, nationality_id_srl, nationality_id_e, nationality_id_other, nationality_id_r, nationality_name_r FROM Dm_Nationality WHERE nationality_id = " + garreriaMain.BuildParameterName("nationality_id");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "nationality_id", DbType.String, nationality);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "GetNationalityName");
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
                return null;

        }

        /// <summary>
        /// Only the first matching row is read; an unknown id yields an empty string instead of
        /// null.
        /// </summary>
        public static string GetNationalityName_Other(GARRERIAMain garreriaMain, string nationality)
        {
            string sql = @"
                                        SELECT nationality_id, nationality_name, nationality_id_other
                                        FROM Dm_Nationality
                                        WHERE nationality_id = " + garreriaMain.BuildParameterName("nationality_id");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "nationality_id", DbType.String, nationality);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "GetNationalityName");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["nationality_name"].ToString();
            }
            else
                return "";

        }
        /// <summary>
        /// Reads the nationality id stored for an employee in hr_employee_personal_info; a missing
        /// employee gives an empty string, and a null column value also becomes empty through
        /// DBNull.ToString.
        /// </summary>
        public static string GetNationalityId(GARRERIAMain ftsmain, string employee_id)
        {
            string sql = @"
                                        SELECT hrl.nationality_id 
                                        FROM hr_employee_personal_info hrl
                                        WHERE hrl.employee_id = " + ftsmain.BuildParameterName("employee_id");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "GetNationalityName");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["nationality_id"].ToString();
            }
            else
                return "";

        }
    }
}
