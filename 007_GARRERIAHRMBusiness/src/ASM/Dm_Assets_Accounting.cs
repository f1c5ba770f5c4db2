/*
 * Wraps dm_Assets_Accounting through ObjectBase, listing its RateCategory, Code, Note, KHCB,
 * IsCommon and LastUpdate columns and tying the object to the CRUD_DM_ASSETS_ACCOUNTING function
 * code. Both constructors build the field list before any rows are read, and only the isempty
 * overload can skip reading them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Chứa phương thức tương tác với bảng dm_Assets_Accounting
    /// </summary>
    public class Dm_Assets_Accounting : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// This overload always reads rows; use the one taking isempty to get an object that has
        /// its fields but no data.
        /// </summary>
        public Dm_Assets_Accounting(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_Assets_Accounting")
        {
            this.LoadFields();
            this.LoadData();
        }

        public Dm_Assets_Accounting(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_Assets_Accounting")
        {
            this.LoadFields();

            if (!isempty)
            {
                LoadData();
            }
        }
        #endregion

        #region LoadFields
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // RateCategory is described to the field manager as Decimal, KHCB as Int32 and
            // IsCommon as Boolean, while the text columns use String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RateCategory", DbType.Decimal, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KHCB", DbType.Int32, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsCommon", DbType.Boolean, "" != string.Empty));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastUpdate", DbType.DateTime, "" != string.Empty));
            // The excluded field list is set to empty here, so no column is named in it, unlike
            // the catalog class, which puts ParentID there.
            ExcludedFieldList = "";
        }

        #endregion

        #region Function
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ASSETS_ACCOUNTING;
        }
        #endregion
    }
}
