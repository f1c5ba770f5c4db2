/*
 * Loads rows of the Cd_Declaration_Item table into the object's shared DataSet and describes the
 * table's columns to the ObjectBase framework. The constructor runs LoadData unless an empty
 * object is requested, then always calls LoadFields. LoadData picks a query variant from isView
 * and Fr_Key, binds Declaration_Id and Fr_Key as parameters, and points DataTable at the loaded
 * table. LoadEmptyData loads the "EmptyData" variant with no parameters and then pulls the lookup
 * tables through LoadOtherDm, which adds each lookup only if the DataSet lacks it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CDM
{
	public partial class Cd_Declaration_Item : ObjectBase
	{
		public string Declaration_Id = string.Empty;
		public string Fr_Key = string.Empty;
		/// <summary>
		/// When true, LoadData uses the "isView" query variant and ignores Fr_Key when choosing the
		/// query; both parameters are still bound.
		/// </summary>
		public bool isView = false;

		/// <summary>
		/// NoDanhMuc is passed straight to the base constructor along with the table name
		/// "Cd_Declaration_Item", which becomes TableName.
		/// </summary>
		public Cd_Declaration_Item(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Cd_Declaration_Item", NoDanhMuc)
        {
            // With isempty true no rows are loaded here, and the caller is left to call LoadData
            // or LoadEmptyData later.
            if (!isempty)
            {
                this.LoadData();
            }
            // Runs on both paths, so FieldCollection is always rebuilt even when no data was
            // loaded.
            this.LoadFields();
        }
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so repeated calls do not add duplicate entries.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "No", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ServiceGroup_Id", DbType.String, true));
			// Declaration_Id and Fr_Key are the only columns registered with false as the last
			// argument; every other column passes true.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Declaration_Id", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Version", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Alloc_Date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Creator", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Editor", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Edit_Date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApproveInfo", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approver", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approve_Date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Staff_Id", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Staff_FullName", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_Id", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_Name", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Id1", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Id2", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Id3", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Id4", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Name1", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Name2", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Name3", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Name4", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Id_UpFC", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_FC_UpdateNote", DbType.String, true));
        }
        /// <summary>
        /// Reads Declaration_Id, Fr_Key and isView, and does not load the lookup tables; only
        /// LoadEmptyData calls LoadOtherDm.
        /// </summary>
        public override void LoadData()
        {
            string sqlstring = string.Empty;
			if (this.isView)
			{
				sqlstring = Str.DoubleString(this.DataSetKey, this.TableName, "isView");
			}
			else
			{
				sqlstring = Str.DoubleString(this.DataSetKey, this.TableName, "IStatus");
				// The bool result of Str.Trim decides the branch: true appends the "FrKey"
				// variant, false appends "EditInfo".
				if (Str.Trim(this.Fr_Key, string.Empty))
				{
					sqlstring = Str.Add(sqlstring, "FrKey");
				}
				else
				{
					sqlstring = Str.Add(sqlstring, "EditInfo");
				}
			}
			// The assembled string is used as SQL command text, so every variant it picks must
			// accept the two parameters bound below.
			DbCommand Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
			this.GARRERIAMain.DbMain.AddInParameter(Cmd, "@Declaration_Id", DbType.String, this.Declaration_Id);
			this.GARRERIAMain.DbMain.AddInParameter(Cmd, "@Fr_Key", DbType.String, this.Fr_Key);
			// Rows go into the table named TableName inside the shared DataSet.
			this.GARRERIAMain.DbMain.LoadDataSet(Cmd, this.DataSet, this.TableName);
			// DataTable is reassigned after each load so it refers to the table the DataSet now
			// holds.
			this.DataTable = this.DataSet.Tables[this.TableName];
		}
		/// <summary>
		/// Does nothing when NoDanhmuc is true; otherwise it loads four localized lookup tables,
		/// each by its id and name columns.
		/// </summary>
		public override void LoadOtherDm()
		{
            if (!this.NoDanhmuc)
            {
                // The IndexOf check skips tables already in the DataSet, so later calls do not
                // load them again.
                if (this.DataSet.Tables.IndexOf("Declaration") < 0)
                {
                    DataTable _NgonNgu = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Declaration", "Declaration_Id", "Declaration_Name");
                }
                if (this.DataSet.Tables.IndexOf("Declaration_Bonus") < 0)
                {
                    DataTable _MonthSource = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Declaration_Bonus", "Declaration_Id", "Declaration_Name");
                }
                if (this.DataSet.Tables.IndexOf("Period_Option") < 0)
                {
                    DataTable _Area = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Period_Option", "Period_Option_Id", "Period_Option_Name");
                }
                if (this.DataSet.Tables.IndexOf("Visa_Category") < 0)
                {
                    DataTable _Amt_Class = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Visa_Category", "Visa_Category_Id", "Visa_Category_Name");
                }
            }
        }

		public override void LoadEmptyData()
		{
			// Uses the "EmptyData" variant and binds no parameters, unlike LoadData.
			string sqlstring = Str.DoubleString(this.DataSetKey, this.TableName, "EmptyData");
			DbCommand Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
			this.GARRERIAMain.DbMain.LoadDataSet(Cmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			// Lookups are loaded after the main table, so they are ready for a new record as well.
			this.LoadOtherDm();
		}
		/// <summary>
		/// Adds no rules of its own and only runs the base checks.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
		}
	}
}
