/*
 * Business object for the HR_TRAINING_COURSE_SM table, built on ObjectBase with the table name
 * passed to the base constructor. Each constructor registers the column list through LoadFields
 * and loads data through LoadData, and the second constructor can skip the data load. Three static
 * course-type codes feed a combobox list with localized labels. LoadOtherDm adds an employee
 * lookup table to the shared DataSet, and SetRole picks the permission to check depending on a
 * security flag.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

//<code_user_defined_using>

//</code_user_defined_using>

namespace GARRERIA.HRMBusiness.Recruitment
{
    /// <summary> 
    /// Class Hr_Training_Course_Sm. 
    /// </summary> 
    public class Hr_Training_Course_Sm : GARRERIA.Base.Classes.ObjectBase
    {
        //<code_user_defined_propeties>

        //</code_user_defined_propeties>

        #region Constructor
        /// <summary> 
        /// Constructor Hr_Training_Course_Sm. 
        /// </summary>
        public Hr_Training_Course_Sm(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "HR_TRAINING_COURSE_SM")
        {
            // This constructor builds the column list first and then loads data; the other
            // constructor calls these two in the opposite order.
            LoadFields();
            LoadData();

            //<code_user_defined>

            //</code_user_defined>
        }


        /// <summary> 
        /// Constructor Hr_Training_Course_Sm. 
        /// </summary>
        /// <param name = "ftsmain">Is system object</param>
        /// <param name = "isempty">Is have data</param>
        public Hr_Training_Course_Sm(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_TRAINING_COURSE_SM")
        {
            // When isempty is true, LoadData is skipped, so the object starts without loaded data,
            // but the field list is still registered either way.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion//Constructor


        #region Public function

        /// <summary>
        /// Each code serves as the item key in GetListCourseType and is also passed there as the
        /// second argument of the label lookup.
        /// </summary>
        public static string ONE_TIME = "ONE_TIME";
        public static string EVERY_YEAR = "EVERY_YEAR";
        public static string OLD_SUBLEADER = "OLD_SUBLEADER";

        /// <summary> 
        /// Init fields of object. 
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again resets the fields
            // instead of appending duplicates; AUTO_STT is the only field that passes true as the
            // last argument.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTO_STT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COURSE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COURSE_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEACHER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COURSE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOPIC", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLACE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG", DbType.String, false));
            // ID and the three plan columns are typed Decimal, while the remaining ids such as
            // DEPARTMENT_ID, TEACHER_ID and EMPLOYEE_ID are typed String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_YEAR_ID", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_MONTH_ID", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_ID", DbType.Decimal, false));
        }

        /// <summary>Get Course type key and name</summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetListCourseType(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            // Builds a new list on every call with the three items in a fixed order; each label is
            // looked up under the code plus "_lbl", so EVERY_YEAR uses key EVERY_YEAR_lbl with
            // EVERY_YEAR as the second argument.
            return new List<GARRERIA.Base.Classes.ItemCombobox>() {
                new GARRERIA.Base.Classes.ItemCombobox(ONE_TIME,garreRiaMain.ResourceManager.GetLocalizedText("ONE_TIME_lbl",ONE_TIME)),
                new GARRERIA.Base.Classes.ItemCombobox(EVERY_YEAR,garreRiaMain.ResourceManager.GetLocalizedText("EVERY_YEAR_lbl",EVERY_YEAR)),
                new GARRERIA.Base.Classes.ItemCombobox(OLD_SUBLEADER,garreRiaMain.ResourceManager.GetLocalizedText("OLD_SUBLEADER_lbl",OLD_SUBLEADER)),
            };
        }


        /// <summary>Load other datasource </summary>
        public override void LoadOtherDm()
        {
            // The lookup by table name keeps DM_EMPLOYEE from being loaded a second time into the
            // same DataSet when this method runs again.
            if (DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0)
            {
                // Only the EMPLOYEE_ID and EMPLOYEE_NAME columns are fetched, for rows matching
                // ACTIVE=1.
                DataTable dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EMPLOYEE", "EMPLOYEE_ID,EMPLOYEE_NAME", "ACTIVE=1");
            }
        }

        ///<summary>Set role for data execute</summary>
        public override void SetRole()
        {
            // The flag chooses between two permission schemes, and each call sets only one of
            // mMIRORIAFunction or GARRERIAFunction.
            if (GARRERIAMain.IsCheckSecurityNew) {
                        this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_TRAINING_COURSE_SM;
            } else {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_TRAINING_COURSE_SM;
            }
        }
        #endregion//Public function

        //<code_user_defined>

        //</code_user_defined>
    }
}
