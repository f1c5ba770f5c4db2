/*
 * Loads training-document records from the a_training_document table into a shared DataSet and
 * sets up the fields each record exposes. The constructor can load the data, and it always builds
 * the field list. Full and by-list loads clear any rows already held, then read rows joined with
 * two lookup tables, adding their TrainingName and StatusName columns. Every load ends with
 * LoadOtherDm, which adds those lookup tables to the DataSet unless NoDanhmuc is set.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Field = GARRERIA.Base.Systems.FieldInfo;



namespace GARRERIA.HRMBusiness.Training
{
    #region Training Document Structure

    public class Dm_Training_Document : ObjectBase
	{
		/// <summary>
		/// Passing isempty as true skips the database read, but the fields are registered either
		/// way.
		/// </summary>
		public Dm_Training_Document(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
			: base(ftsmain, "a_training_document", NoDanhMuc)
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		public override void LoadFields()
		{
			// The list is rebuilt from scratch, so calling this again does not duplicate entries.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.Int32, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TrainingCode", DbType.String, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TrainingName", DbType.String, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organizer", DbType.String, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Content", DbType.String, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Int32, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address", DbType.String, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CityID", DbType.Int32, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StartTime", DbType.DateTime, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EndTime", DbType.DateTime, true));
			this.FieldCollection.Add((Field)GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateRegis", DbType.DateTime, true));
			// A single comma-separated string of column names with no spaces between them.
			ExcludedFieldList = "SYS_Customer_ID,PartnerID,ContractID,AcceptanceID,ErrorListID,PaymentID,DealID,DraftID,EndContractDate,SYS_EndContractDate";
		}
		public override void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
				// Each lookup table is loaded only when the DataSet lacks it, so repeated loads
				// reuse the table instead of querying again.
				if (this.DataSet.Tables.IndexOf("dm_Status_Document") < 0)
				{
					DataTable dr = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_Status_Document", "SELECT * FROM  dm_Status_Document", "Id");
				}
				if (this.DataSet.Tables.IndexOf("dm_Trainning_Document") < 0)
				{
					string sql = "SELECT * FROM  dm_Trainning_Document";
					DataTable dr = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "dm_Trainning_Document", "Id", "Id", sql);
				}
			}
		}
		public override void LoadData()
		{
			// The nested RIGHT OUTER JOINs keep every document row even when TrainingID or Status
			// has no match; TrainingName and StatusName are then null.
			string sql = "SELECT [" + this.TableName + "].*, dm_Trainning_Document.TrainingName, dm_Status_Document.StatusName " +
                                " FROM  dm_Status_Document RIGHT OUTER JOIN dm_Trainning_Document RIGHT OUTER JOIN [" + this.TableName + "] ON [" + this.TableName + "].TrainingID = dm_Trainning_Document.ID ON dm_Status_Document.ID = [" + this.TableName + "].Status";

			// An empty IdField loads every row; otherwise a WHERE clause on the id, qualified by
			// the table name, narrows the result.
			if (this.IdField.Length > 0)
			{
				sql = Base.Utils.ObjectUtils.AddWhereClause(sql, "[" + this.TableName + "].", this.IdField);
			}
			// Clearing first stops rows from an earlier load from mixing with the new result.
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}

			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);

			LoadOtherDm();
		}
		public override void LoadEmptyData()
		{
			string[] param = new string[10];
			param[(int)Param.Command] = "select";
			param[(int)Param.TableName] = this.TableName;
			param[(int)Param.View] = this.TableName;
			// The condition "1=0" matches no row, so only the columns come back, giving an empty
			// table ready for new records.
			param[(int)Param.Where] = "1=0";
			string sql = Base.Utils.SqlUtils.GetSelectCommand(param);
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			LoadOtherDm();
		}
		public override void LoadDataByIDList(string lisIdKey)
		{
			string[] param = new string[10];
			param[(int)Param.Command] = "select";
			param[(int)Param.TableName] = this.TableName;
			// Each id is wrapped in commas and searched for in the comma-wrapped list with its
			// spaces removed. For example, "3, 12" becomes ",3,12,", which matches ids 3 and 12
			// but not 1 or 2. The "0 = 1 OR" part is always false and adds nothing.
			param[(int)Param.View] = "SELECT [" + this.TableName + "].*, dm_Trainning_Document.TrainingName, dm_Status_Document.StatusName   FROM   dm_Status_Document RIGHT OUTER JOIN  dm_Trainning_Document RIGHT OUTER JOIN [" + this.TableName + "] ON [" + this.TableName + "].TrainingID = dm_Trainning_Document.ID ON dm_Status_Document.ID = [" + this.TableName + "].Status WHERE (0 = 1 OR CHARINDEX(',' + CAST([" + this.TableName + "].[Id] AS varchar(20)) + ',', ',' + REPLACE(@ListId, ' ', '') + ',') > 0)";
			string sql = Base.Utils.SqlUtils.GetSelectCommand(param);
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}
			var command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// The id list goes in as a string parameter instead of being joined into the SQL text.
			GARRERIAMain.DbMain.AddInParameter(command, "@ListId", DbType.String, lisIdKey);
			GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
			// DataTable is re-bound to the filled table, since it may have been null before this
			// load.
			this.DataTable = this.DataSet.Tables[this.TableName];
			LoadOtherDm();
		}
	}
    #endregion




}
