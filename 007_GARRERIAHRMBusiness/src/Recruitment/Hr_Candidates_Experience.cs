/*
 * Reads and edits a candidate's work-experience rows, using ObjectBase for the shared DataSet and
 * table handling. The constructors set an optional candidate id and decide whether to load rows,
 * then register the column list through LoadFields. LoadData fills the named table in two ways:
 * with an id it calls a stored procedure filtered by that id, and without one it runs a query that
 * returns only the columns. AddNew writes the stored candidate id into each new row, and
 * UpdateData hands saving to the base class.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using GARRERIA.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Tools;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
	
	/// <summary>
    /// Class core define Hr_Candidates_Experience
    /// </summary>
    public class Hr_Candidates_Experience : ObjectBase
    {
        /// <summary>
        /// private value candidates_id
        /// </summary>
        private string mcandidates_id = string.Empty;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ftsmain">object ftsmain</param>
        public Hr_Candidates_Experience(GARRERIAMain ftsmain)
            : base(ftsmain, Resource.HR_CANDIDATES_EXPERIENCE)
        {
            // mcandidates_id is still empty here, so LoadData takes its empty branch and the table
            // gets columns but no rows.
            LoadData();

            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped and the DataTable stays as the base
        /// constructor left it. LoadFields still registers the columns.
        /// </summary>
        public Hr_Candidates_Experience(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Resource.HR_CANDIDATES_EXPERIENCE)
        {
            if (!isempty)
            {
                LoadData();
            }

            this.LoadFields();
        }
        /// <summary>
        /// constructor candidates_id
        /// </summary>
        /// <param name="candidates_id">candidates_id</param>
        public Hr_Candidates_Experience(GARRERIAMain ftsmain, string candidates_id)
            : base(ftsmain, Resource.HR_CANDIDATES_EXPERIENCE)
        {
            // The id has to be set before LoadData runs, because LoadData reads it to choose the
            // stored procedure. In the other order, the constructor would load the empty,
            // rows-free table.
            this.mcandidates_id = candidates_id;
            LoadData();

            this.LoadFields();
        }

        /// <summary>
        /// Setting this after construction does not reload rows. It only affects later LoadData
        /// calls and the foreign key that AddNew writes.
        /// </summary>
        public string CANDIDATES_ID
        {
            get { return this.mcandidates_id; }
            set { this.mcandidates_id = value; }
        }

        public override void LoadFields()
        {
            // A new list replaces the old one on each call, so calling LoadFields again does not
            // add duplicate entries.
            this.FieldCollection = new List<FieldInfo>();

            // The last argument is false for the date-from and applicant-id fields and true for
            // every other field.
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.DATE_FROM,
                            DbType.Date,
                            Int32.Parse("1") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.CANDIDATES_ID,
                            DbType.String,
                            Int32.Parse("1") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.POSITION_NAME,
                            DbType.String,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.COMPANY_NAME,
                            DbType.String,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.LEVEL_ID,
                            DbType.Int32,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.ADDRESS,
                            DbType.String,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.DEPT_NAME,
                            DbType.String,
                            Int32.Parse("0") == 0));
            
            // WAGE is registered as Double, while WAGE_TIME below is a String column.
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.WAGE,
                            DbType.Double,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.RESIGN_REASON,
                            DbType.String,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.DATE_TO,
                            DbType.Date,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.NOTE,
                            DbType.String,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.CONTENT_WORK,
                            DbType.String,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.WAGE_TIME,
                            DbType.String,
                            Int32.Parse("0") == 0));
            
            // The *_ORDER columns are Int32 and sit next to the date columns they go with. Nothing
            // in this class writes values into them.
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.DATE_FROM_ORDER,
                            DbType.Int32,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.DATE_TO_ORDER,
                            DbType.Int32,
                            Int32.Parse("0") == 0));
            
            // CREATE_DATE and MODIFY_DATE use DbType.DateTime and keep a time part, unlike
            // DATE_FROM and DATE_TO, which are plain DbType.Date values.
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.CREATE_BY,
                            DbType.Int32,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.CREATE_DATE,
                            DbType.DateTime,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.CREATE_DATE_ORDER,
                            DbType.Int32,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.MODIFY_DATE,
                            DbType.DateTime,
                            Int32.Parse("0") == 0));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager
                    .GetFieldInfo(this.TableName,
                            Resource.MODIFY_DATE_ORDER,
                            DbType.Int32,
                            Int32.Parse("0") == 0));
        }


        public override void LoadData()
        {
            try
            {
                DbCommand dbCommand = null;

                string sqlCommand = string.Empty;

                // Any non-empty id takes the stored-procedure branch, including one made only of
                // spaces. Only string.Empty leads to the rows-free query.
                if (!this.mcandidates_id.Equals(string.Empty))
                {
                    // The procedure name is sent through GetStoredProcCommand, so it runs as a
                    // stored procedure with one parameter named by Resource.CANDIDATES_ID.
                    sqlCommand = "prc_Hr_Candidates_Experience_selectby_candidates_id";
                    dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Resource.CANDIDATES_ID, DbType.String, this.mcandidates_id);
                }
                else
                {
                    // "WHERE 1 = 2" is false for every row. Once it and the table name are placed
                    // into Resource.PROC_LOADDATA_FORMAT, the query brings back the table's
                    // columns with no data.
                    sqlCommand = string.Format(Resource.PROC_LOADDATA_FORMAT, this.TableName, "WHERE 1 = 2");
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                }

                // LoadDataSet fills the same named table in the shared DataSet. Clearing it first
                // stops rows from an earlier load from staying next to the new ones.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
 
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

                // The table is read back from the DataSet by name, so DataTable points at the
                // filled table. This also covers the first load, when DataTable was still null.
                this.DataTable = this.DataSet.Tables[this.TableName];

            }
            catch (Exception)
            {
                // A bare throw passes the exception on to the caller with its original stack
                // trace.
                throw; 
            }
        }

        /// <summary>
        /// This runs the same rows-free query as LoadData's empty branch. Unlike LoadData, it does
        /// not clear the table first, and it also calls LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = string.Format(Resource.PROC_LOADDATA_FORMAT, this.TableName, "WHERE 1 = 2");
            
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();

        }


        public override void SetRole()
        {
            // Stores the create/read/update/delete function entry for this table in the base field
            // mMIRORIAFunction.
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_EXPERIENCE;
        }

        public override DataRow AddNew()
        {
            DataRow drRow = base.AddNew();

			//Set foreign key
            drRow[Resource.CANDIDATES_ID] = mcandidates_id;
			// EndEdit commits the row's pending values, so the candidate id is in place when the
			// row is returned. With no id set, the row gets an empty string.
			drRow.EndEdit();

            return drRow;
        }

        public override void UpdateData()
        {
            // No steps are added here, so saving works exactly as ObjectBase.UpdateData does.
            base.UpdateData();
        }

    }
}
