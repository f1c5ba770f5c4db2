/*
 * Maps the Dm_Pit_Personal_Doc_Type table onto the ObjectBase data layer and declares its five
 * columns as string or date fields. The constructors differ only in where rows come from: a
 * database load, no load, or a DataSet supplied by the caller.
 */
namespace GARRERIA.HRMBusiness.PIT
{
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;

    public class Dm_Pit_Personal_Doc_Type : ObjectBase
    {
        /// <summary>
        /// Loads the table's rows before registering the field list.
        /// </summary>
        public Dm_Pit_Personal_Doc_Type(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Pit_Personal_Doc_Type")
        {
            LoadData();

            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no query runs and only the field list is set up.
        /// </summary>
        public Dm_Pit_Personal_Doc_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Pit_Personal_Doc_Type")
        {
            if (!isempty) LoadData();

            LoadFields();
        }

        /// <summary>
        /// Wraps the caller's DataSet without querying, so its contents are used exactly as passed
        /// in.
        /// </summary>
        public Dm_Pit_Personal_Doc_Type(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Pit_Personal_Doc_Type")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Replaces any earlier field list rather than adding to it, so calling this again does
            // not create duplicate entries.
            FieldCollection = new List<FieldInfo> {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOC_CODE", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOC_DESC", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMP_CODE", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, true)
            };
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_MACHINES;
        }
    }
}
