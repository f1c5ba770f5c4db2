/*
 * Wraps the Hr_Candidates_Filters table as a business object built on ObjectBase. Each constructor
 * decides whether rows are queried now, taken from a caller's DataSet, or skipped, and each one
 * ends by calling LoadFields to register the column descriptions. LoadData and LoadEmptyData both
 * clear the current DataTable, run generated SQL through DbMain into the shared DataSet under
 * TableName, and then point DataTable at the table found there. LoadEmptyData then calls
 * LoadOtherDm, which adds related lookup tables such as advertising resources, census and gender
 * only when the DataSet lacks them, while RefreshDm requests ten of them again without checking.
 * The state these methods share is the inherited DataSet, DataTable, TableName and
 * FieldCollection.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    /// <summary>
    /// Every constructor passes the base the table-name constant from TableHr_Candidates_Filters,
    /// and the two constructors that take a DataSet also hand it to the base, so later loads write
    /// into that caller-owned DataSet rather than a private one.
    /// </summary>
    public class Hr_Candidates_Filters : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        ///Constructor
        ///</summary>
        public Hr_Candidates_Filters(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.TableName)
        {
            // Queries the table at once, so this constructor costs a database round trip. The
            // LoadData shown below does not call LoadOtherDm, so no lookup tables are added on
            // this path.
            this.LoadData();
            // Fields are registered on every constructor path, whether or not any rows were loaded
            // first.
            this.LoadFields();
        }

        /// <summary>
        /// Lets the caller choose whether to query: passing true produces an object with its field
        /// list but no fetched rows, and rows can be fetched later through LoadData or
        /// LoadEmptyData.
        /// </summary>
        public Hr_Candidates_Filters(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.TableName)
        {
            // Only the query is conditional. For example, isempty false runs LoadData and then
            // LoadFields, while isempty true runs LoadFields alone.
            if (!isempty)
            {
            
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Uses a caller-supplied DataSet and runs no query here. Rows must already be in that
        /// DataSet, or be loaded later with LoadData or LoadEmptyData, which write into the same
        /// DataSet.
        /// </summary>
        public Hr_Candidates_Filters(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.TableName)
        {
            // Only the field list is built, so the object is usable for field lookups even when
            // the supplied DataSet holds no table of this name yet.
            this.LoadFields();
        }

        /// <summary>
        /// The same shared-DataSet form as the constructor above, except that it also queries
        /// straight away after storing the condition.
        /// </summary>
        public Hr_Candidates_Filters(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string condition)
            : base(ftsmain, ds, GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.TableName)
        {
            // Condittion is assigned before LoadData so that it is already set when loading
            // begins.
            this.Condittion = condition;
            this.LoadData();
            // As in the other constructors, the field list is built after any loading and does not
            // depend on the rows returned.
            this.LoadFields();
        }
        /// <summary>
        /// Load Fieldcollection
        /// </summary>


        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // descriptions instead of appending duplicates. Each entry comes from
            // FieldManager.GetFieldInfo, given the table name, a column-name constant, a DbType
            // and a flag, and the list keeps the order of the Add calls.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // ENGLISH is registered as Int32, unlike the Boolean columns that make up most of the
            // list.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.ENGLISH,
                System.Data.DbType.Int32, true));
            // From here on, every column is registered as Boolean with the flag set to true,
            // except for the id and IDGUID entries noted below.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.ADVERTISING_RESOURCES,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.ATTRIBUTES,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.CENSUS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.CITIES,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.COMPANY,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.COUNTRIES,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATADELETE_DATE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATADELETE_USER,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATAINSERT_DATE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATAINSERT_USER,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATAUPDATE_DATE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATAUPDATE_USER,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATE_INTERVIEW,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATE_RECEIVED2,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DATE_RECEPTION,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DEFINED_INTERVIEW,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DEGREES,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DEPARTMENT2,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DEPARTMENTS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.DESCRIPTION,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.ESTIMATED_WAGE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.FAMILY_STATUS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.GENDER,
                System.Data.DbType.Boolean, true));
            // The id column is the only entry passed false as the last argument; every other entry
            // in this method passes true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.HR_CANDIDATES_FILTERS_ID,
                System.Data.DbType.Int32, false));
            // IDGUID is the only column registered as String.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.IDGUID,
                System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.IMAGE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.INDIVIDUAL_QUALIFICATIONS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.INTERVIEW_APPROVED,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.INTERVIEW_REJECTED,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.INTERVIEWEE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.JOB_TITLE,
                System.Data.DbType.Boolean, true));
            // Numbered variants such as JOB_TITLE1 are separate column constants, each registered
            // on its own with the same Boolean type and flag.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.JOB_TITLE1,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.LAST_DESIRED_WAGE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.LAST_WAGE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.N_CANDIDATES,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.NATIONALIDCARDNO,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.NUMBER,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.NUMBER_OF_WORKING_YEARS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.ONE_INTERVIEWEE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.ONE_INTERVIEWEE1,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.PERSONALITY_DESCRIPTION,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.PROPOSED_DATE_INTERVIEW,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.PROPOSED_DATE_INTERVIEW1,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.RECEPTION_ADDRESS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.RECEPTION_ADDRESS1,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.RECEPTION_TYPE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.RECEPTION_TYPE1,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.RECEPTOR1,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.RECEPTOR2,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.RECORDTYPE,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.REFERENCE2,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.SKILLS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.STATUS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.TOEFL,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.TOEIC,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.WORK_CONTACTS,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.WORK_EXPERIENCE,
                System.Data.DbType.Boolean, true));
            // The remaining short-named columns follow the same pattern, each registered as
            // Boolean with the flag set to true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_b,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_d,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_e,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_f,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_i,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_j,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_l,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_m,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_n,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_t,
                System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.\u0041_v,
                System.Data.DbType.Boolean, true));
            // Set after the list is built. The value comes straight from the EXCLUDED_FIELDKEY
            // constant, so each call to LoadFields overwrites any earlier value.
            this.ExcludedFieldList = GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.EXCLUDED_FIELDKEY;
        }
        /// <summary>
        /// Load Data from another table  to optimized network efficience
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each block adds one lookup table only when DataSet.Tables.IndexOf returns -1,
            // meaning no table of that name is present yet. Repeated calls, or a shared DataSet in
            // which another object already loaded the table, trigger no second load. All twelve
            // blocks pass the same HR_CONST and HR_PROC_LOAD_EMPTY_DM arguments and differ only in
            // table name. For example, if Hr_Gender is already present, only its block is skipped
            // and the other eleven still run their checks.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Advertising_Resources.TableName) < 0)
            {
                // The DataSet itself is passed in so that the loaded table can be added to it;
                // that is the table the IndexOf check looks for on later calls.
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Advertising_Resources.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            // Same check-then-load pattern for the N_Candidates lookup.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_N_Candidates.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_N_Candidates.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            // Same pattern for the working-years lookup.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Number_Of_Working_Years.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Number_Of_Working_Years.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Census.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Census.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Gender.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Gender.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            // Same pattern for the qualification record-type lookup.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Qualification_Recordtype.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Qualification_Recordtype.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Degrees.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Degrees.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Countries.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Countries.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            // Hr_Cities, and Hr_Staff_Lookups further down, are loaded here but are not among the
            // tables RefreshDm requests.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Cities.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Cities.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Reception_Type.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Reception_Type.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            // Same check-then-load pattern for the staff lookups table, which only this method
            // requests.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Staff_Lookups.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Staff_Lookups.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
            // Hr_Status is the last of the twelve blocks; tables are requested in the order the
            // blocks appear.
            if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableHr_Status.TableName) < 0)
            {
                System.Data.DataTable addTB = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    GARRERIA.HRMDataAccess.TableHr_Status.TableName,
                    GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this calls LoadLocalizedTable for each table without checking
        /// whether it is already in the DataSet. It covers ten tables, leaving out Hr_Cities and
        /// Hr_Staff_Lookups. How an existing table of the same name is handled is decided inside
        /// TableManager.
        /// </summary>
        public override void RefreshDm()
        {
            // Each call receives the shared DataSet and the same HR_CONST and
            // HR_PROC_LOAD_EMPTY_DM arguments as in LoadOtherDm. Only the order differs: here
            // Degrees and Reception_Type come right after N_Candidates.
            System.Data.DataTable hr_advertising_resources = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Advertising_Resources.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_n_candidates = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_N_Candidates.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_degrees = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Degrees.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_reception_type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Reception_Type.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_number_of_working_years = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Number_Of_Working_Years.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_census = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Census.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_gender = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Gender.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_qualification_recordtype = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Qualification_Recordtype.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_countries = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Countries.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
            System.Data.DataTable hr_status = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                GARRERIA.HRMDataAccess.TableHr_Status.TableName,
                GARRERIA.HRMConstant.Table.HR_CONST, GARRERIA.HRMConstant.StoreProcedure.HR_PROC_LOAD_EMPTY_DM);
        }

        /// <summary>
        /// An empty override that does not call base.SetRole, so nothing from the base
        /// implementation runs when SetRole is called on this object.
        /// </summary>
        public override void SetRole()
        {

        }

        /// <summary>
        /// Replaces the current contents of DataTable with the rows returned by the statement that
        /// TableServiceManager builds for this table. Unlike LoadEmptyData, it does not call
        /// LoadOtherDm afterwards.
        /// </summary>
        public override void LoadData()
        {
            // On the first load DataTable is still null, so there is nothing to clear. On later
            // loads it is cleared first: for example, if it holds 5 rows from an earlier call,
            // none of them remain alongside the newly returned rows.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Both arguments are table names: the constant from TableHr_Candidates_Filters and the
            // instance's TableName, which was set through the base constructor.
            string sqlCommand = GARRERIA.HRMBusiness.BusinessServiceManager.TableServiceManager.GetSQLStatementForOneTable(GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.TableName, this.TableName);
            // GetSqlStringCommand wraps the generated text as a plain SQL command rather than a
            // stored-procedure call.
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The result goes into the shared DataSet under TableName, the same name that the next
            // line and later calls use to find the table.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // DataTable is read back from the DataSet after loading so that it refers to the table
            // actually holding the rows, including on the first call, when it was null.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Builds a statement that also receives the FIELDKEY constant, loads its result into the
        /// same DataSet slot that LoadData uses, and then makes sure the lookup tables are present.
        /// </summary>
        public override void LoadEmptyData()
        {
            // FIELDKEY is the extra input compared with the statement LoadData builds; the two
            // table-name arguments are the same.
            string sqlCommand = GARRERIA.HRMBusiness.BusinessServiceManager.TableServiceManager.GenerateSQLStatementToLoadEmptyData(GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.TableName, this.TableName, GARRERIA.HRMDataAccess.TableHr_Candidates_Filters.FIELDKEY);
            // The command is built before the old rows are cleared. The order makes no difference
            // here, because building the command only uses the SQL text and does not touch
            // DataTable.
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (this.DataTable != null)
            {
                // As in LoadData, the null check covers the first call, and clearing keeps rows
                // from an earlier load from remaining next to the new result.
                this.DataTable.Clear();
            }
            // Loads into the shared DataSet under TableName, the same slot that LoadData fills.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // DataTable is re-read from the DataSet so that it refers to the table just filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Called last, so the lookup tables are added after the main table has been loaded.
            // Because LoadOtherDm skips tables that are already present, calling LoadEmptyData
            // several times adds each lookup table only once.
            this.LoadOtherDm();
        }
    }
}
