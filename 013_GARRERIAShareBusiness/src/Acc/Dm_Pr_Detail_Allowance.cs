/*
 * Defines a data object on ObjectBase for the Dm_Pr_Detail_Allowance table. Each constructor
 * passes that table name to the base and ends by calling LoadFields. Only the DataSet constructor
 * skips LoadData and works on the caller's data as given. LoadOtherDm and RefreshDm both load a
 * localized TbCategoryType table into the same DataSet, but LoadOtherDm does so only when the
 * table is missing. SetRole assigns no permission.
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
    public class Dm_Pr_Detail_Allowance : ObjectBase
    {
        public Dm_Pr_Detail_Allowance(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Detail_Allowance")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// LoadData runs only when isempty is true. With false, the object gets its field list but
        /// no data is loaded here.
        /// </summary>
        public Dm_Pr_Detail_Allowance(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Detail_Allowance")
        {
            if (isempty == true)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        public Dm_Pr_Detail_Allowance(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pr_Detail_Allowance")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call. The numbered comments mark each
        /// field's position, so inserting or reordering entries changes those indexes. Every field
        /// is registered as DbType.String with the last argument true. FdRemark sits at index 3 and
        /// is also set as ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            /* 0 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdModulID.Instance, DbType.String, true));

            /* 1 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdCode.Instance, DbType.String, true));

            /* 2 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdName.Instance, DbType.String, true));

            /* 3 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdRemark.Instance, DbType.String, true));

            /* 4 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdAccCode.Instance, DbType.String, true));

            /* 5 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdRefNo.Instance, DbType.String, true));

            /* 6 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdIsActive.Instance, DbType.String, true));

            //---------------------------------------------------------------
            ExcludedFieldList = FdRemark.Instance;
        }

        public override void LoadOtherDm()
        {
            // Without this check, a TbCategoryType table already in the DataSet would be loaded a
            // second time. RefreshDm has no such check and reloads on every call.
            if (DataSet.Tables.IndexOf(TbCategoryType.Instance) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TbCategoryType.Instance, FdCategory.Instance, FdType.Instance);
            }
        }

        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TbCategoryType.Instance, FdCategory.Instance, FdType.Instance);
        }

        public override void SetRole()
        {
        }
    }
}
