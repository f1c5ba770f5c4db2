/*
 * Defines a data object on ObjectBase for the Dm_Pr_Detail_Credit_Limit table, with six string
 * fields and a localized TbCategoryType lookup table loaded into the same DataSet. The plain
 * constructor calls LoadData first, the bool constructor does so only for true, and the DataSet
 * constructor uses the caller's data as given. All three end with LoadFields. LoadOtherDm adds the
 * lookup table once, while RefreshDm loads it again on every call.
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
    public partial class Dm_Pr_Detail_Credit_Limit : ObjectBase
    {
        public Dm_Pr_Detail_Credit_Limit(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Detail_Credit_Limit")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Pr_Detail_Credit_Limit(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Detail_Credit_Limit")
        {
            if (isempty == true)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        public Dm_Pr_Detail_Credit_Limit(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pr_Detail_Credit_Limit")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Builds a new list in which FdRemark is the last field, at index 5, and is also named in
        /// ExcludedFieldList. Every field is a string with the last argument true.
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
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdRefNo.Instance, DbType.String, true));

            /* 4 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdIsActive.Instance, DbType.String, true));

            /* 5 */
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FdRemark.Instance, DbType.String, true));

            //---------------------------------------------------------------
            ExcludedFieldList = FdRemark.Instance;
        }

        public override void LoadOtherDm()
        {
            // Skips the load when TbCategoryType is already in the DataSet, so repeated calls do
            // not load it twice.
            if (DataSet.Tables.IndexOf(TbCategoryType.Instance) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TbCategoryType.Instance, FdCategory.Instance, FdTypeCode.Instance);
            }
        }

        public override void RefreshDm()
        {
            // LoadOtherDm passes FdCategory.Instance as the third argument, but here it is a
            // string read from StringTable with id 208620. The table is loaded with no existence
            // check.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TbCategoryType.Instance, StringTable.GetString(208620), FdTypeCode.Instance);
        }

        /// <summary>
        /// Left empty, so no permission function is set here.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
