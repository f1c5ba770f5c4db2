/*
 * Wraps "fv_dm_production_step_group" in an ObjectBase data object. Apart from letter case, this
 * is the group lookup name that Dm_Production_Step loads. It uses the same constructor pattern and
 * builds a five-column layout, but it loads no extra tables and sets no permission function.
 */
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Production_Step_Group : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Production_Step_Group(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "fv_dm_production_step_group")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, only the layout is built and no rows are loaded. With isempty false,
        /// it behaves like the single-argument constructor.
        /// </summary>
        public Dm_Production_Step_Group(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "fv_dm_production_step_group")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Production_Step_Group(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "fv_dm_production_step_group")
        { LoadFields(); }

        public Dm_Production_Step_Group(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "fv_dm_production_step_group")
        { LoadFields(); }
        #region Layout
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // GroupID, Code, Description and Description_sh share their names with columns in
            // Dm_Production_Step's layout. Every field here passes 0 as the last argument.
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "GroupID", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "GroupName", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Code", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Description", System.Data.DbType.String, 0);
            GARRERIAMain.FieldManager.AddPKAllowEdit(FieldCollection, TableName, "Description_sh", System.Data.DbType.String, 0);

        }
        #endregion
        /// <summary>
        /// LoadOtherDm, RefreshDm and SetRole are overridden with empty bodies, so calling any of
        /// them leaves this object unchanged.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        public override void RefreshDm()
        {

        }

        public override void SetRole()
        {

        }


    }

}
