/*
 * Dm_Hr_Recruitment ties an ObjectBase to the table "dm_hr_recruitment" and uses the same four
 * constructor forms as the other HR lookup classes. LoadFields lists nine columns, and SetRole
 * assigns the MIRORIA_NOT_PERMISSION constant instead of a CRUD constant. The static
 * GetHr_Recruitment_Name runs its own parameterised query through garreriaMain.DbMain and works
 * without any instance or loaded data.
 */
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Recruitment : ObjectBase
    {
        #region Contructor
        public Dm_Hr_Recruitment(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_hr_recruitment")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true builds the field list without reading any rows.
        /// </summary>
        public Dm_Hr_Recruitment(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_hr_recruitment")
        {
            if (isempty == false)
                LoadData();
            LoadFields();

        }

        public Dm_Hr_Recruitment(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_hr_recruitment")
        {
            LoadFields();
        }

        public Dm_Hr_Recruitment(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_hr_recruitment")
        {
            LoadFields();
        }
        #endregion

        #region Override
        public override void LoadFields()
        {
            // Each (n != 0) argument below evaluates to true, so every listed column gets true
            // regardless of the number written.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_recruitment_id", DbType.String, (20 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_recruitment_name", DbType.String, (12 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_active", DbType.Byte, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_action", DbType.Byte, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_process_code", DbType.Byte, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_id", DbType.AnsiString, (2 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "updated_by", DbType.AnsiString, (50 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.AnsiString, (50 != 0)));
        }

        public override void SetRole()
        {
            // This is the only class here whose SetRole does not use a CRUD_ constant.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
        #endregion

        #region Function
        /// <summary>
        /// Xem ten da nhap
        /// </summary>
        public static string GetHr_Recruitment_Name(GARRERIAMain garreriaMain, string hr_recruitment_id)
        {
            // The id must not be null, because Length on null throws; an empty id skips the query
            // and falls through to the empty-string return.
            if (hr_recruitment_id.Length > 0)
            {
                // The id is bound as a named parameter built by BuildParameterName and is never
                // concatenated into the SQL text.
                string query = "SELECT * FROM dm_hr_recruitment WHERE hr_recruitment_id = " + garreriaMain.BuildParameterName("hr_recruitment_id");
                DbCommand cm = garreriaMain.DbMain.GetSqlStringCommand(query);
                garreriaMain.DbMain.AddInParameter(cm, "hr_recruitment_id", DbType.String, hr_recruitment_id);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(cm, "dm_hr_recruitment");
                // If several rows match, only the first one is read; for example, an id with no
                // matching row leaves Count at 0 and the method returns "".
                if (dt.Rows.Count > 0)
                {
                    // ToString on a DBNull value yields an empty string, so a null name gives the
                    // same result as a missing row.
                    return dt.Rows[0]["hr_recruitment_name"].ToString();
                }
            }
            return "";
        }

        #endregion
    }
}
