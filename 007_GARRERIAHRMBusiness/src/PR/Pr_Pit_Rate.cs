/*
 * Loads and edits personal income tax rate rows for one rate type, whose ID is held in mDataType
 * and used both to filter the query and to stamp new rows. The constructors choose whether rows
 * are loaded, and each one builds the field list. LoadData queries rows by type ID, or loads an
 * empty table when no type is set. SetRole picks the security function from one of two schemes.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Thu nhập thuế cá nhân
    /// </summary>
    public partial class Pr_Pit_Rate : ObjectBase
    {
		/// <summary>
		/// An empty value makes LoadData load no rows. The bool and DataSet constructors leave it
		/// empty.
		/// </summary>
		private string mDataType = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public Pr_Pit_Rate(GARRERIAMain ftsmain, string dataType): base (ftsmain, PR.TablePr.Pr_Pit_Rate)
        {
            // This must be set before LoadData runs, because LoadData filters by it.
            mDataType = dataType;
            LoadData();
            LoadFields();
        }

        public Pr_Pit_Rate(GARRERIAMain ftsmain, bool isempty): base (ftsmain, PR.TablePr.Pr_Pit_Rate)
        {
            // mDataType is still empty here, so LoadData takes the LoadEmptyData path.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Pr_Pit_Rate(GARRERIAMain ftsmain, DataSet ds): base (ftsmain, PR.TablePr.Pr_Pit_Rate)
        {
            // Only field metadata is built here, and no query runs.
            LoadFields();
        }

		/// <summary>
		/// Setting this does not reload the rows. Call LoadData afterward to query the new type.
		/// </summary>
		public string TypeData 
		{
			get 
			{
				return mDataType;
			}
			set
			{
				mDataType = value;
			}
		}
        /// <summary>
        /// Add new data row into definition table
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();
			// Stamping the current type ID keeps new rows within the same filter that LoadData
			// uses.
			r[PR.Pr_Pit_Rate.Pit_Type_ID] = mDataType;
            r.EndEdit();
            return r;
        }

        /// <summary>
        /// Load definition data table
        /// </summary>
        public override void LoadData()
        {
			if (mDataType.Length == 0)
			{
				LoadEmptyData();
				return;
			}

            string sql = string.Empty;
            // The parameter name is built by GARRERIAMain, so its prefix suits the database
            // provider.
            sql = HRMResource.SegectPit_Rate_Exits(this.GARRERIAMain.BuildParameterName(PR.Pr_Pit_Rate.Pit_Type_ID));

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, PR.Pr_Pit_Rate.Pit_Type_ID, DbType.String, mDataType);

            // Clearing first stops rows from an earlier type ID from staying merged with the new
            // result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[TableName];

			// Keying on Pit_Rate_ID lets rows be found with Rows.Find and makes duplicate IDs
			// raise an error.
			this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[PR.Pr_Pit_Rate.Pit_Rate_ID] };
         }

        /// <summary>
        /// Load field infomation
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list on each call keeps repeated calls from duplicating entries.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PR.Pr_Pit_Rate.Pit_Rate_ID, DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PR.Pr_Pit_Rate.Pit_Rate_Name, DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PR.Pr_Pit_Rate.Payment_From, DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PR.Pr_Pit_Rate.Payment_To, DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PR.Pr_Pit_Rate.Rate_Value, DbType.Single));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PR.Pr_Pit_Rate.Rate_Order, DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PR.Pr_Pit_Rate.Pit_Type_ID, DbType.String));
        }

        /// <summary>
        /// Security role
        /// </summary>
        public override void SetRole()
        {
			// The flag decides which security function collection governs access to this table.
			if (this.GARRERIAMain.IsCheckSecurityNew)
			{
				this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_PIT_RATE;
			}
			else
			{
				this.GARRERIAFunction = GARRERIAFunctionCollection.PR_PIT_RATE;
			}
        }
    }
}
