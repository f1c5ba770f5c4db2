/*
 * Wraps the EVALUATION_DEGREE_OF_DELAY table as an ObjectBase data object and offers a static
 * lookup of a degree's name by its id. The first two constructors query the database through
 * LoadData, and the second does so only when isempty is false. The last two bind to a DataSet the
 * caller supplies and do not query. Every constructor then runs LoadFields to register the seven
 * column types, and SetRole ties the object to its CRUD permission.
 */
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Dm_Degree_Of_Delay : Base.Classes.ObjectBase
    {
        public Dm_Degree_Of_Delay(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "EVALUATION_DEGREE_OF_DELAY")
        {   
            // Rows are loaded here before LoadFields builds FieldCollection, so this LoadData call
            // runs with whatever field state the base constructor left.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the database query and leaves only the field
        /// registrations.
        /// </summary>
        public Dm_Degree_Of_Delay(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            :base(ftsmain, "EVALUATION_DEGREE_OF_DELAY")
        {
            if (!isempty)
                LoadData();

            LoadFields();
            
        }

        public Dm_Degree_Of_Delay(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "EVALUATION_DEGREE_OF_DELAY")
        {
            LoadFields();
        }

        public Dm_Degree_Of_Delay(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "EVALUATION_DEGREE_OF_DELAY")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEGREE_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEGREE_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATOR", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_EDITOR", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_EDITED_DATE", System.Data.DbType.DateTime));
        }

        public override void SetRole()
        {
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_DEGREE_OF_DELAY;
        }

        /// <summary>
        /// Returns DEGREE_NAME from the first row whose DEGREE_ID equals education_id. It returns
        /// an empty string when education_id is empty or no row matches, and a null education_id
        /// throws on the Length check.
        /// </summary>
        public static string GetDegree_Name(Base.Systems.GARRERIAMain garreriaMain, string education_id)
        {
            if(education_id.Length>0)
            {
                // The id is bound as a named parameter built by BuildParameterName rather than
                // concatenated into the SQL text.
                string sql = "SELECT * FROM EVALUATION_DEGREE_OF_DELAY WHERE DEGREE_ID = " + garreriaMain.BuildParameterName("DEGREE_ID");
                System.Data.Common.DbCommand objDMCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(objDMCommand, "DEGREE_ID", System.Data.DbType.String, education_id);
                System.Data.DataTable dtB = garreriaMain.DbMain.LoadDataTable(objDMCommand, "EVALUATION_DEGREE_OF_DELAY");
                if(dtB.Rows.Count>0)
                {
                    return dtB.Rows[0]["DEGREE_NAME"].ToString();
                }    
            }    
            return "";
        }
    }
}
