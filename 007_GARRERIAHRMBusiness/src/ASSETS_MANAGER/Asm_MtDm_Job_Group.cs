/*
 * Declares the column list for a job-group table, keyed by Group_id, with links to a job and a
 * type by their ids. It overrides only LoadFields, so reading rows and lookup tables is left to
 * what ObjectBase provides. The constructors differ only in whether data is loaded, in what order,
 * and whether NoDanhmuc is passed to the base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_MtDm_Job_Group : ObjectBase
    {
        #region Members
        public string Assets_no;
        public string Assets_Type;
        #endregion
        #region Constructor
        /// <summary>
        /// Here the field list is built before any data is read, the reverse of the two- and
        /// three-argument forms.
        /// </summary>
        public Asm_MtDm_Job_Group(GARRERIAMain ftsmain)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job_Group)
        {
            this.IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public Asm_MtDm_Job_Group(GARRERIAMain ftsmain, bool isEmpty)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job_Group)
        {
            this.IsCheckId = true;
            // The records are loaded before the field list is built, and only when isEmpty is
            // false.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Only this overload forwards NoDanhmuc to the base constructor.
        /// </summary>
        public Asm_MtDm_Job_Group(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            :
            base(ftsmain, NameTable.Asm_MtDm_Job_Group, NoDanhmuc)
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
            #region Khai bao cac field cua bang Asm_MtDm_Job_Group
            this.FieldCollection = new List<FieldInfo>();

            // Group_id is the only column registered with true as the last argument. Unlike the
            // job table, no ExcludedFieldList is set here.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Group_id, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Group_name, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Job_id, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Group_remark, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Type_id, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.System_id, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Code, DbType.String, false));
            #endregion
        }

        #endregion

    }
}
