/*
 * Qs_Resault_Vote reads rows of the table of the same name through ObjectBase, which holds the
 * DataSet, DataTable and TableName that its methods fill. The constructors build the column list
 * and load data. LoadDataByTestRs reloads the table through a stored procedure filtered by the
 * public TRAN_NO, EMPLOYEE_ID and KEY_QUEST fields, so callers set those three fields before
 * calling it.
 */
namespace GARRERIA.HRMBusiness.Training
{
	using System;
	using GARRERIA.Base.Systems;

	public class Qs_Resault_Vote : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Both string keys start empty rather than null, so an unset key reaches the procedure as
		/// an empty string.
		/// </summary>
		public System.String  TRAN_NO = string.Empty;
		public System.String  EMPLOYEE_ID = string.Empty;
		public System.Guid  KEY_QUEST;

		public Qs_Resault_Vote(GARRERIAMain ftsmain) : base(ftsmain, "Qs_Resault_Vote")
		{
			this.LoadFields();
			this.LoadData();
		}

		/// <summary>
		/// With isEmpty false the data is loaded before the field list is built. With true only the
		/// field list is built, and loading is left to a later call such as LoadDataByTestRs.
		/// </summary>
		public Qs_Resault_Vote(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Qs_Resault_Vote")
		{
			if (isEmpty == false)
				this.LoadData();
		
			this.LoadFields();
		}

		public override void LoadFields()
		{
			//Begin
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// The column list also holds REMARK, CREATE_BY, UPDATE_BY and ISACTIVE, which have no
			// matching public field on this class.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TRAN_NO", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"REMARK", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_ID", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CREATE_BY", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"UPDATE_BY", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"KEY_QUEST", System.Data.DbType.Guid, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ISACTIVE", System.Data.DbType.Boolean, true));

			//End
		}



		public void LoadDataByTestRs()
		{
			string SQL = "GetDataByTRAN_NOEMPID";
			System.Data.Common.DbCommand Command;
			Command = this.GARRERIAMain.DbMain.GetStoredProcCommand(SQL);
			this.GARRERIAMain.DbMain.AddInParameter(Command,"TRAN_NO", System.Data.DbType.String, this.TRAN_NO);
			this.GARRERIAMain.DbMain.AddInParameter(Command,"EMPLOYEE_ID", System.Data.DbType.String, this.EMPLOYEE_ID);
            this.GARRERIAMain.DbMain.AddInParameter(Command, "KEY_QUEST", System.Data.DbType.Guid, this.KEY_QUEST);
            // Results go into DataSet under TableName, and DataTable is read again afterwards so
            // it points at the table just filled.
            this.GARRERIAMain.DbMain.LoadDataSet(Command,this.DataSet,TableName);
			this.DataTable = this.DataSet.Tables[TableName];
		}
	}
}
