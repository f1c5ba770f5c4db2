/*
 * Dm_Job works on the Dm_Job table as an ObjectBase record set that can be limited to the rows of
 * one Pr_Detail_Id. Constructors set that id before LoadData runs. LoadData then either uses the
 * base load or runs a parameterized SELECT filtered on the id, and AddNew stamps the same id on
 * each new row. LoadOtherDm and RefreshDm put the S08, S08001 and Pr_Detail lookup tables into the
 * shared DataSet, and CheckBusinessRules relies on S08 being there to validate job codes.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Job : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// An empty id, the default, means no filtering: LoadData falls back to the base load and
        /// IsPrDetail is false.
        /// </summary>
        private string mPr_Detail_Id = string.Empty;
        public Dm_Job(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string pr_detail_id)
            : base(ftsmain, "Dm_Job")
        {
            // Set before LoadData, because LoadData reads Pr_Detail_Id to choose between the
            // filtered and the unfiltered load.
            Pr_Detail_Id = pr_detail_id;
            this.Condittion = string.Empty;
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// When isempty is true no rows are loaded, but the field list is still built.
        /// </summary>
        public Dm_Job(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, string pr_detail_id)
            : base(ftsmain, "Dm_Job")
        {
            Pr_Detail_Id = pr_detail_id;
            Condittion = string.Empty;
            if (isempty == false) this.LoadData();
            LoadFields();
        }

        /// <summary>
        /// Pr_Detail_Id is not set here, so it keeps its empty default and any load is unfiltered;
        /// nodanhmuc is handed to the base constructor.
        /// </summary>
        public Dm_Job(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dm_Job", nodanhmuc)
        {
            Condittion = string.Empty;
            if (isempty == false) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller and runs no load of its own.
        /// </summary>
        public Dm_Job(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string pr_detail_id)
            : base(ftsmain, ds, "Dm_Job")
        {
            Pr_Detail_Id = pr_detail_id;
            Condittion = string.Empty;

            this.LoadFields();
        }


        public bool IsPrDetail
        {
            get
            {
                // string.Compare orders null before the empty string, so a null id also counts as
                // set here.
                return string.Compare(Pr_Detail_Id, string.Empty) != 0;
            }
        }

        public string Pr_Detail_Id
        {
            get { return mPr_Detail_Id; }
            set { mPr_Detail_Id = value; }
        }

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries; Job_Id is the only field registered with false as the last
            // argument, and Start_Date and End_Date are the only Date fields.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Job_Id", System.Data.DbType.String, false));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Job_Code", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Job_Name", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CCHP_S08_Code", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CCHP_S08001_Code", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Employee_Id", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Pr_Detail_Id", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Start_Date", System.Data.DbType.Date, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "End_Date", System.Data.DbType.Date, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Description", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Consultant", System.Data.DbType.String, true));
            this.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, true));
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it, so a DataSet shared with
            // other objects is not reloaded; with NoDanhmuc true nothing is loaded.
            if (NoDanhmuc == false)
            {
                if (this.DataSet.Tables.IndexOf("S08") < 0)
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "S08", "S08", "Special");
                if (this.DataSet.Tables.IndexOf("S08001") < 0)
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "S08001", "S08001", "Special");
                if (this.DataSet.Tables.IndexOf("Pr_Detail") < 0)
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Detail", "Pr_Detail", "Special");
            }
        }
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads all three tables unconditionally and ignores
            // NoDanhmuc.
            base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "S08", "S08", "Special");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "S08001", "S08001", "Special");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Detail", "Pr_Detail", "Special");
        }

        public override void SetRole()
        {
            // IsCheckSecurityNew picks which of the two permission schemes receives the Dm_Job
            // function id.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_JOB;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_JOB;
            }
        }

        public override void LoadData()
        {
            if (string.Compare(Pr_Detail_Id, string.Empty) == 0)
            {
                base.LoadData();
            }
            else
            {
                // The value is bound as the Pr_Detail_Id parameter through AddInParameter rather
                // than pasted into the SQL text; only the name from BuildParameterName is
                // formatted in.
                System.Data.Common.DbCommand DbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(string.Format("SELECT * FROM Dm_Job where {0}=@Pr_Detail_Id", GARRERIAMain.BuildParameterName("Pr_Detail_Id")));
                base.GARRERIAMain.DbMain.AddInParameter(DbCommand, "Pr_Detail_Id", System.Data.DbType.String, Pr_Detail_Id);
                this.LoadDataByCommand(DbCommand);
            }
        }

        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow row = base.AddNew();
            // New rows inherit the current Pr_Detail_Id so they stay inside the filtered set;
            // after an unfiltered load this writes an empty string.
            row["Pr_Detail_Id"] = Pr_Detail_Id;
            row.EndEdit();
            return row;
        }

        
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // RowPos advances for every row, changed or not, so it tracks each row's index offset
            // by SpecialRow: the third row is reported as SpecialRow + 2.
            int RowPos = GARRERIAGlobal.SpecialRow;
            foreach (System.Data.DataRow rw in DataTable.Rows)
            {
                // Only added or modified rows are checked; this also keeps deleted rows from being
                // read, which would throw DeletedRowInaccessibleException.
                if (rw.RowState == System.Data.DataRowState.Added || rw.RowState == System.Data.DataRowState.Modified)
                {
                    // A blank code is allowed; a non-blank one must match a key in S08, so S08
                    // must already be in the DataSet, loaded by LoadOtherDm or RefreshDm, and have
                    // a primary key for Rows.Find to work.
                    if (string.Compare(rw["CCHP_S08_Code"].ToString(), string.Empty) != 0
                        && DataSet.Tables["S08"].Rows.Find(rw["CCHP_S08_Code"]) == null)
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, Resource.GeneralLanguage.KeyNotExist, TableName, "S08_Code", RowPos);
                }
                RowPos = RowPos + 1;
            }
        }
    }
}
