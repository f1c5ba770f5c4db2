/*
 * Describes one uniform detail record per employee for the object framework: its field list, the
 * lookup tables it needs and the function it is bound to. The constructor loads data only when
 * isempty is false and then builds the field list, so the field list exists on both paths.
 * LoadOtherDm adds the uniform, uniform role and uniform size lookups to the DataSet, skipping any
 * already present and skipping all three when NoDanhmuc is true. SetRole ties the object to the
 * CRUD function for this table.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Uniform
{
    /// <summary>
    /// Class chi tiết Hr_Uniform_Employee_Detail
    /// </summary>
    public class Hr_Uniform_Employee_Detail : ObjectBase
    {
        public string Fr_Key = string.Empty;
        public Hr_Uniform_Employee_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, Fs_Hr_Uniform_Employee_Detail.c_TableName, NoDanhmuc)
        {
            // With isempty true the data load is skipped entirely; only the field list below is
            // built.
            if (!isempty)
            {
                LoadData();
            }
            // Called on both constructor paths, after the optional LoadData, so FieldCollection is
            // not yet rebuilt while LoadData runs.
            this.LoadFields();
        }

        /// <summary>
        /// Add mảng Field
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is created on every call, so calling LoadFields again replaces the
            // fields instead of appending duplicates.
            FieldCollection = new List<FieldInfo>();
            // Each key passed to GetFieldInfo is the table name followed directly by the column
            // name with no separator, so a column X gives the key c_TableName + X.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_UNIFORM_EMPLOYEE_DETAIL_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_EMPLOYEE_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_UNIFORM_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_UNIFORM_ROLE_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_UNIFORM_SIZE_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_F_COLOR_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_F_SEX_ID.i_FIELDNAME, DbType.Int64, false));
            // QUANTITY is the only field declared as Double; every other field except DESCRIPTION
            // is Int64, so only the quantity can hold a fractional value.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_QUANTITY.i_FIELDNAME, DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_ORSTRUCTURE_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_POSITION_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_F_SUPERVISIONLEVEL_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_F_ENTRYMINUTESAVE_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_EMPLOYEE_GROUP_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_EMPLOYEE_CLASS_ID.i_FIELDNAME, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_C_HR_LOCATION_ID.i_FIELDNAME, DbType.Int64, false));
            // DESCRIPTION is the only String field; every entry passes false as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fs_Hr_Uniform_Employee_Detail.c_TableName + Fs_Hr_Uniform_Employee_Detail.i_DESCRIPTION.i_FIELDNAME, DbType.String, false));
        }

        /// <summary>
        /// Load danh mục khác
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, this method adds none of the three lookup tables.
            if (!NoDanhmuc)
            {
                // Each block checks IndexOf on its own, so a table already in the DataSet is not
                // loaded twice, and a missing size table is still loaded when the other two exist.
                if (DataSet.Tables.IndexOf(Fs_Hr_Uniform_Universal.c_TableName) < 0)
                {
                    DataTable DtHr_Uniform_Universal = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fs_Hr_Uniform_Universal.c_TableName, Fs_Hr_Uniform_Universal.i_C_HR_UNIFORM_ID.i_FIELDNAME, Fs_Hr_Uniform_Universal.i_PREFIX);
                }

                if (DataSet.Tables.IndexOf(Fs_Hr_Uniform_Role.c_TableName) < 0)
                {
                    DataTable Hr_Uniform_Role = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fs_Hr_Uniform_Role.c_TableName, Fs_Hr_Uniform_Role.i_C_HR_UNIFORM_ROLE_ID.i_FIELDNAME, Fs_Hr_Uniform_Role.i_PREFIX);
                }

                if (DataSet.Tables.IndexOf(Fs_Hr_Uniform_Size.c_TableName) < 0)
                {
                    DataTable Hr_Uniform_Size = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Fs_Hr_Uniform_Size.c_TableName, Fs_Hr_Uniform_Size.i_C_HR_UNIFORM_SIZE_ID.i_FIELDNAME, Fs_Hr_Uniform_Size.i_PREFIX);
                }
            }
        }

        /// <summary>
        /// Set vai trò
        /// </summary>
        public override void SetRole()
        {
            // Binds this object to CRUD_HR_UNIFORM_EMPLOYEE_DETAIL, replacing any function set
            // earlier.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_UNIFORM_EMPLOYEE_DETAIL;
        }
    }
}
