/*
 * Declares the column list for a job-type table keyed by Type_id, carrying a number, name, remark,
 * code and a Job_id link. Only LoadFields is overridden, so rows are read by the loading logic
 * ObjectBase supplies. The job table's own query passes this table's name when it builds its SQL.
 * The constructors choose whether the field list or the data comes first and whether data is read
 * at all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_MtDm_Job_Type : ObjectBase
    {
        #region Members
        public string Assets_no;
        public string Assets_Type;
        #endregion
        #region Constructor
        /// <summary>
        /// Fields are declared first and data follows, the reverse of the other two overloads.
        /// </summary>
        public Asm_MtDm_Job_Type(GARRERIAMain ftsmain)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job_Type)
        {
            this.IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public Asm_MtDm_Job_Type(GARRERIAMain ftsmain, bool isEmpty)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job_Type)
        {
            this.IsCheckId = true;
            // The records are loaded before the field list is built, and only when isEmpty is
            // false. When isEmpty is true, nothing is loaded.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Only this overload forwards NoDanhmuc to the base constructor.
        /// </summary>
        public Asm_MtDm_Job_Type(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job_Type, NoDanhmuc)
        {
            this.IsCheckId = true;
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        #endregion

        #region public method

        public override void LoadFields()
        {
            #region Khai bao cac field cua bang Asm_MtDm_Job_Type
            this.FieldCollection = new List<FieldInfo>();

            // Type_id alone is registered with true as the final argument, and the other seven
            // columns pass false.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Type_id, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Type_no, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Type_name, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Type_tcong, DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Type_type, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_id, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Type_remark, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Code, DbType.String, false));
            #endregion
        }

        #endregion

    }
}
