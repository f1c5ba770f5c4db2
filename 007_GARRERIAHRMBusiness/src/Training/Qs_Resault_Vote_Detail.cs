/*
 * Qs_Resault_Vote_Detail reads rows of the table of the same name through ObjectBase; the rows
 * carry answer columns per transaction, employee and question. LoadFields declares seven columns
 * and names POINT in ExcludedFieldList. LoadEmptyData replaces the base version with a direct SQL
 * query. LoadDataByQuesId reloads the rows through a stored procedure keyed by the public TRAN_NO,
 * EMPLOYEE_ID and QUESTION_ID fields, so callers set those fields first.
 */
namespace GARRERIA.HRMBusiness.Training
{
	using System;
	using GARRERIA.Base.Systems;

	public class Qs_Resault_Vote_Detail : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// These key fields have no initializer, so they stay null until a caller assigns them
		/// before calling LoadDataByQuesId.
		/// </summary>
		public System.String  TRAN_NO;
		public System.String  EMPLOYEE_ID;
		public System.String  QUESTION_ID;
        public System.Guid KEY_QUEST;
		public Qs_Resault_Vote_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Qs_Resault_Vote_Detail")
		{
			this.LoadFields();
			this.LoadData();
		}

		public Qs_Resault_Vote_Detail(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Qs_Resault_Vote_Detail")
		{
			if (isEmpty == false)
				this.LoadData();
		
			this.LoadFields();
		}

		public override void LoadFields()
		{
			//Begin
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TRAN_NO", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CHOICE1", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"QUESTION_ID", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_ID", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ANSWER", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ANSWER_TEXT", System.Data.DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"POINT", System.Data.DbType.Decimal, true));
			// ExcludedFieldList is assigned after FieldCollection is rebuilt, so each call to
			// LoadFields resets it to just POINT, the one Decimal column in the list.
			this.ExcludedFieldList="POINT";
			//End
		}

		public override void LoadEmptyData()
		{
			// The filter keeps only rows whose TRAN_NO is null. When no such row exists, the table
			// is filled with its columns and no rows.
			string SQL = "Select * From Qs_Resault_Vote_Detail Where TRAN_NO is Null";
			this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL),this.DataSet,this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];

		}

		public void LoadDataByQuesId()
		{
			string SQL = "_Qs_Resault_Vote_Detail_GetDataByQuesId";
			System.Data.Common.DbCommand Command;
			Command = this.GARRERIAMain.DbMain.GetStoredProcCommand(SQL);
			this.GARRERIAMain.DbMain.AddInParameter(Command,"TRAN_NO", System.Data.DbType.String, this.TRAN_NO);
			this.GARRERIAMain.DbMain.AddInParameter(Command,"EMPLOYEE_ID", System.Data.DbType.String, this.EMPLOYEE_ID);
			this.GARRERIAMain.DbMain.AddInParameter(Command,"QUESTION_ID", System.Data.DbType.String, this.QUESTION_ID);
			// The procedure's rows are loaded into DataSet under TableName, and DataTable is then
			// pointed at that table.
			this.GARRERIAMain.DbMain.LoadDataSet(Command,this.DataSet,TableName);
			this.DataTable = this.DataSet.Tables[TableName];
		}
	}
}
