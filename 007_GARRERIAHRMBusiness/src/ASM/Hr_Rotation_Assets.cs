/*
 * Wraps the Hr_Rotation_Assets table and ties each new row to a transaction id held in m_TranID.
 * Every constructor calls LoadFields to register the table's column metadata, and two of them set
 * the transaction id first. LoadOtherDm and RefreshDm fill the same DataSet with branch, employee
 * and department lookup tables. LoadOtherDm adds only those that are missing, while RefreshDm
 * reloads all three. AddNew stamps m_TranID onto each row it creates, so the id must be set by a
 * constructor or SetTranId before rows are added.
 */
using System;
using System.Data;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;



namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Hr_Rotation_Assets : ObjectBase
	{
		#region Fields
		/// <summary>
		/// Transaction id that AddNew copies into the Rotation_Assets_Tran_Id column; the first
		/// constructor leaves it unset until SetTranId is called.
		/// </summary>
		private string m_TranID;
		#endregion

		#region Constructors
      /// <summary>
      /// Loads data before LoadFields, with no transaction id assigned.
      /// </summary>
      public Hr_Rotation_Assets(GARRERIAMain ftsmain) : base(ftsmain, MIRORIATableCollection.Hr_Rotation_Assets) 
		{
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// When isempty is true LoadData is skipped, giving an object with field metadata but no
		/// loaded rows; the id is stored either way.
		/// </summary>
		public Hr_Rotation_Assets(GARRERIAMain ftsmain, bool isempty, string tran_id) : base(ftsmain, MIRORIATableCollection.Hr_Rotation_Assets) 
		{
			m_TranID=tran_id;
			if (!isempty) {LoadData();}
			LoadFields();
		}

		/// <summary>
		/// Reuses a caller-supplied DataSet instead of loading; the last base argument is true only
		/// when that DataSet has no table under this object's name.
		/// </summary>
		public Hr_Rotation_Assets(GARRERIAMain ftsmain, DataSet ds, string tran_id) : base(ftsmain, ds, MIRORIATableCollection.Hr_Rotation_Assets, (ds.Tables[MIRORIATableCollection.Hr_Rotation_Assets]==null)) 
		{
			m_TranID=tran_id;
			LoadFields();
		}
		#endregion

		#region Override Methods
		/// <summary>
		/// Replaces the field list with a new one on each call rather than appending to it.
		/// Rotation_Assets_Tran_Id and Br2_Code are the only two fields registered with false as
		/// the last argument.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Code, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Description, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Description_Other, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Notes, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Is_Private, DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Br_Code, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Dept_Code, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Created_By, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Created_On, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Modified_By, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Modified_On, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Posted_By, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Posted_On, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Row_Id, DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Rotation_Assets_Tran_Id, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MIRORIAFieldCollection.Br2_Code, DbType.String, false));
		}

		public override void LoadOtherDm()
		{

			// IndexOf returns -1 for an absent table, so each lookup table is loaded only if the
			// DataSet lacks it, and a repeat call adds nothing.
			if (DataSet.Tables.IndexOf(MIRORIARefCollection.Brcode.RefTable)==-1) 
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MIRORIARefCollection.Brcode.RefTable, MIRORIATableCollection.System_Broffice, MIRORIAFieldCollection.Br_Code); }
            if (DataSet.Tables.IndexOf(MIRORIARefCollection.Employee.RefTable)==-1) 
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MIRORIARefCollection.Employee.RefTable, MIRORIATableCollection.Hr_Tm_Employee_Details, MIRORIAFieldCollection.Br_Code); }
            if (DataSet.Tables.IndexOf(MIRORIARefCollection.Deptcode.RefTable)==-1) 
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MIRORIARefCollection.Deptcode.RefTable, MIRORIATableCollection.System_Dept, MIRORIAFieldCollection.Br_Code); }
		}
		
		/// <summary>
		/// Unlike LoadOtherDm, reloads all three lookup tables whether or not they are already in
		/// the DataSet.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable br = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MIRORIARefCollection.Brcode.RefTable, MIRORIATableCollection.System_Broffice, MIRORIAFieldCollection.Br_Code);
			DataTable em = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MIRORIARefCollection.Employee.RefTable, MIRORIATableCollection.Hr_Tm_Employee_Details, MIRORIAFieldCollection.Br_Code);
            DataTable dep = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MIRORIARefCollection.Deptcode.RefTable, MIRORIATableCollection.System_Dept, MIRORIAFieldCollection.Br_Code);
		}
		#endregion

		#region Custom Methods
		/// <summary>
		/// Lets a caller bind or rebind the transaction id after construction; only rows added
		/// afterwards pick up the new value.
		/// </summary>
		public void SetTranId(string tranid)
		{
			m_TranID=tranid;
		}
		#endregion

        #region Role
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_ROTATION_ASSETS;
            return;
        }
        #endregion

        #region AddNew, Edit, Delete, Save
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // The id is written after the base row is created, so any value the base assigned to
            // this column is overwritten.
            dr[MIRORIAFieldCollection.Rotation_Assets_Tran_Id] = m_TranID;
			// Ends the row's edit once the transaction id is in place, before the row is returned.
			dr.EndEdit();
            return dr;
        }
        #endregion


        /// <summary>
        /// Adds no table-specific checks; validation is whatever the base class performs.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            return;
        }
    }
}
