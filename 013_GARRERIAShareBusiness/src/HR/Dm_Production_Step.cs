/*
 * Wraps the "dm_production_step" table in an ObjectBase data object. Each constructor either loads
 * rows itself through LoadData or uses a DataSet passed in, and every constructor then builds the
 * column layout with LoadFields. LoadOtherDm and RefreshDm add the localized
 * "fv_Dm_Production_Step_Group" lookup table to the same DataSet. SetRole picks the permission
 * entry that matches the active security mode.
 */
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Production_Step : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Production_Step(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "dm_production_step")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, which gives an object with a field layout but no
        /// loaded rows. Passing false behaves like the single-argument constructor.
        /// </summary>
        public Dm_Production_Step(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_production_step")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Production_Step(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "dm_production_step")
        { LoadFields(); }

        public Dm_Production_Step(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_production_step")
        { LoadFields(); }
        #region Layout
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // Every column, including the descriptions and both rates, is registered through
            // AddPKAllowEdit. The last argument is 1 only for Active and 0 for all the others.
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Code", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Description", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Description_sh", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Description_fn", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Description_th", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Rate", System.Data.DbType.Decimal, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Rate2", System.Data.DbType.Decimal, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Active", System.Data.DbType.String, 1);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "GroupID", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "ItemID", System.Data.DbType.String, 0);
            // ItemID is registered in FieldCollection above and is also the only column named in
            // ExcludedFieldList.
            ExcludedFieldList = "ItemID";

        }
        #endregion
        public override void LoadOtherDm()
        {
            // The lookup is loaded only when the DataSet has no table of that name, so repeated
            // calls skip it. RefreshDm makes the same load call without this check.
            if (DataSet.Tables.IndexOf("fv_Dm_Production_Step_Group") < 0)
            {
                System.Data.DataTable FvDm_Production_Step_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "fv_Dm_Production_Step_Group", "fv_Dm_Production_Step_Group", "");
            }
        }

        public override void RefreshDm()
        {
            System.Data.DataTable FvDm_Production_Step_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "fv_Dm_Production_Step_Group", "fv_Dm_Production_Step_Group", "");

        }

        public override void SetRole()
        {
            // Only one of the two permission fields is set. The new security scheme uses the CRUD
            // entry, and the older scheme uses the function entry.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_PRODUCTION_STEP;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_PRODUCTION_STEP;
            }
        }


    }

}
