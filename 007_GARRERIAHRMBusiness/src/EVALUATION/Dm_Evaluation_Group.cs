/*
 * Wraps the EVALUATION_GROUP table, whose rows link a group name and description to a
 * GROUP_TYPE_ID, along with creator and editor stamps. The constructors either query the database,
 * the second only when isempty is false, or bind to a DataSet the caller supplies. Each of them
 * then registers fields through LoadFields. LoadOtherDm attaches a type list from
 * Evaluation_Type_Id to the same DataSet.
 */
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Dm_Evaluation_Group : Base.Classes.ObjectBase
    {
        public Dm_Evaluation_Group(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "EVALUATION_GROUP")
        {
            // Rows are loaded before LoadFields builds FieldCollection, the same order as the
            // isempty constructor.
            LoadData();
            LoadFields();
        }

        public Dm_Evaluation_Group(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            :base(ftsmain, "EVALUATION_GROUP")
        {
            if (!isempty)
                LoadData();

            LoadFields();
            
        }

        public Dm_Evaluation_Group(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "EVALUATION_GROUP")
        {
            LoadFields();
        }

        public Dm_Evaluation_Group(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "EVALUATION_GROUP")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // FieldCollection is rebuilt from scratch, so repeated calls give the same eight
            // entries in this order.
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_TYPE_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATOR", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_EDITOR", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_EDITED_DATE", System.Data.DbType.DateTime));
        }
        public override void LoadOtherDm()
        {
            // The type list is added only while the DataSet holds no table named
            // EVALUATION_TYPE_ID, so once that name is present later calls skip it.
            if (DataSet.Tables.IndexOf("EVALUATION_TYPE_ID") < 0)
            {
                DataSet.Tables.Add(Evaluation_Type_Id.getListItemDataTable(GARRERIAMain));
            }
        }
    }
}
