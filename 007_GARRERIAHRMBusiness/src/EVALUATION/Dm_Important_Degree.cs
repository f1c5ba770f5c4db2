/*
 * Wraps the degree table, with its degree_id, degree_name, comment and audit columns, through
 * ObjectBase, registering its fields and its CRUD function. It also offers a static lookup that
 * returns an education name from a stored procedure, independent of the degree rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Mức độ quan trọng của kỹ năng
    /// </summary>
    public partial class Dm_Important_Degree : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Every constructor registers fields last. The table-only constructors load rows first
        /// unless isempty is true, while the DataSet constructors use data the caller supplies.
        /// </summary>
        public Dm_Important_Degree(GARRERIAMain ftsmain)
            : base(ftsmain, STR_TABLENAME)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Important_Degree(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, STR_TABLENAME)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Important_Degree(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, STR_TABLENAME)
        {
            LoadFields();
        }

        public Dm_Important_Degree(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, STR_TABLENAME)
        {
            LoadFields();
        }
        #endregion

        public override void LoadFields()
        {
            // The list is rebuilt on each call, and all five fields pass false as the last
            // argument.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "degree_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "degree_name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "comment", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_user", DbType.AnsiString, false));
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_IMPORTANT_DEGREE;
        }

        public static string GetEducation_Name(GARRERIAMain garreriaMain, string education_id)
        {
            // An empty id skips the database call and returns an empty string.
            if (education_id.Length > 0)
            {
                // The command text is PROSEDURE_HEADER, the procedure name, PROSEDURE_ARG and the
                // provider-specific parameter name joined together. EducationId is then bound as
                // DbType.String.
                string cmdString = garreriaMain.PROSEDURE_HEADER + "hr_lp_Dm_Education_Get_Name" + garreriaMain.PROSEDURE_ARG + garreriaMain.BuildParameterName("EducationId");
                System.Data.Common.DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(cmdString);
                garreriaMain.DbMain.AddInParameter(cmd, "EducationId", DbType.String, education_id);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, STR_TABLENAME);
                // Only the first row's EducationName is used, and a result with no rows gives an
                // empty string.
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["EducationName"].ToString();
                }
            }
            return "";
        }
    }
}
