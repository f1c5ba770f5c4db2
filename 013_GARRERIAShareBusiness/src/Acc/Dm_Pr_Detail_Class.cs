/*
 * Defines a data object on ObjectBase for the Dm_Pr_Detail_Class table, with seven string fields
 * and no lookup tables of its own. The three constructors share one pattern: pass the table name,
 * and in one case a caller's DataSet, to the base, optionally call LoadData, then always call
 * LoadFields. SetRole picks its permission from one of two security schemes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Pr_Detail_Class : ObjectBase
    {
        public Dm_Pr_Detail_Class(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Detail_Class")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// LoadData runs only when isempty is true, and LoadFields runs either way.
        /// </summary>
        public Dm_Pr_Detail_Class(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Detail_Class")
        {
            if (isempty == true)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        public Dm_Pr_Detail_Class(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pr_Detail_Class")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list in a fixed order, every entry a string with the last
        /// GetFieldInfo argument false. Unlike the allowance and credit limit objects, no
        /// ExcludedFieldList is set here.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            /* 0 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdProductCode.Instance, DbType.String, false));

            /* 1 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdDetail.Instance, DbType.String, false));

            /* 2 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdCode.Instance, DbType.String, false));

            /* 3 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdClass.Instance, DbType.String, false));

            /* 4 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdResult.Instance, DbType.String, false));

            /* 5 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdBlock.Instance, DbType.String, false));

            /* 6 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdSpace.Instance, DbType.String, false));
        }

        public override void SetRole()
        {
            // When GARRERIAMain.IsCheckSecurityNew is true, the CRUD entry from
            // MIRORIAFunctionCollection goes to mMIRORIAFunction. Otherwise GARRERIAFunction gets
            // DM_PR_DETAIL_CLASS. Each call sets exactly one of the two fields.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_DETAIL_CLASS;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_PR_DETAIL_CLASS;
            }
        }
    }
}
