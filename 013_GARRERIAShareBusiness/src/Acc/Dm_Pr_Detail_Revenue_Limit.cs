/*
 * Defines a data object on ObjectBase for the Dm_Pr_Detail_Revenue_Limit table, with the same six
 * string fields as the credit limit object. Each constructor ends with LoadFields, and LoadData
 * runs first except in the DataSet constructor or when the bool argument is false. A localized
 * TbCategoryType lookup table is loaded into the shared DataSet, once by LoadOtherDm and again on
 * each RefreshDm call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

using App.Messaging;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Pr_Detail_Revenue_Limit : ObjectBase
    {
        public Dm_Pr_Detail_Revenue_Limit(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Detail_Revenue_Limit")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// LoadData runs only for isempty true, and LoadFields runs in both cases.
        /// </summary>
        public Dm_Pr_Detail_Revenue_Limit(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Detail_Revenue_Limit")
        {
            if (isempty == true)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        public Dm_Pr_Detail_Revenue_Limit(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pr_Detail_Revenue_Limit")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Uses the same field order as the credit limit object, but each entry passes false as the
        /// last GetFieldInfo argument and FdRemark is not placed in ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            /* 0 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdModulID.Instance, DbType.String, false));

            /* 1 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdCode.Instance, DbType.String, false));

            /* 2 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdName.Instance, DbType.String, false));

            /* 3 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdRefNo.Instance, DbType.String, false));

            /* 4 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdIsActive.Instance, DbType.String, false));

            /* 5 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdRemark.Instance, DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // The table is loaded only if the DataSet does not already hold TbCategoryType.
            if (DataSet.Tables.IndexOf(TbCategoryType.Instance) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TbCategoryType.Instance, FdCategory.Instance, FdTypeCode.Instance);
            }
        }

        public override void RefreshDm()
        {
            // As in the credit limit object, the third argument is a string read from StringTable
            // with id 208620 rather than FdCategory.Instance. It reloads without checking whether
            // the table exists.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TbCategoryType.Instance, StringTable.GetString(208620), FdTypeCode.Instance);
        }

        /// <summary>
        /// Empty, so this object assigns no permission function.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
