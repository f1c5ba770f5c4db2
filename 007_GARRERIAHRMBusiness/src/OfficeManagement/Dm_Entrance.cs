/*
 * Keeps one lookup table in memory. Each constructor can fill a DataTable in the shared DataSet,
 * and each then registers the columns it exposes. Every load clears the rows already held, fills
 * the table from a generated select and adds a users lookup table the first time only. New rows
 * get the next numeric code, worked out from the highest stored code and zero-padded to that
 * code's width.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public class Dm_Entrance : ObjectBase
	{
        public Dm_Entrance(GARRERIAMain ftsmain)
            : base(ftsmain, ShareTableName.DM_ENTRANCE_TABLATE)
		{
            // IsCheckId is set before any load, so it is already in effect when LoadData and
            // LoadFields run.
            IsCheckId = false;
            LoadData();
            LoadFields();
		}

        /// <summary>
        /// With isempty true no rows are read, but the field list is still built so the object can
        /// describe and add rows.
        /// </summary>
        public Dm_Entrance(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ShareTableName.DM_ENTRANCE_TABLATE)
        {
			IsCheckId = false;
			if (!isempty)
			{
				LoadData();				
			}

            LoadFields();
		}

		public override void LoadFields()
		{
            // A new list is made on each call, so calling this again replaces the fields rather
            // than appending them. NOTE is registered as a field and is also named in
            // ExcludedFieldList.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.ID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.SHORT_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.NOTE, DbType.String, true));
            ExcludedFieldList = ShareColumnName.NOTE;
		}

		public override void LoadData()
		{
            string str = HRMShareFunction.CreateStringCommand(CommandPermission.SelectList, this.TableName);
			DbCommand Commandselect = GARRERIAMain.DbMain.GetSqlStringCommand(str);
			// Clearing first keeps a reload from stacking the fetched rows on top of the ones
			// already held. On the first load DataTable is still null.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
            GARRERIAMain.DbMain.LoadDataSet(Commandselect, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
		}

        public override void LoadEmptyData()
        {
            // Same path as LoadData, but the command is built for an empty list, so only the
            // table's shape and the lookups are loaded.
            string str = HRMShareFunction.CreateStringCommand(CommandPermission.SelectEmptyList, this.TableName);
            DbCommand Commandselect = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(Commandselect, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

		public override void LoadOtherDm()
		{
            // The users lookup is fetched only when the DataSet lacks it, so repeated loads reuse
            // one copy.
            if (DataSet.Tables.IndexOf(ShareTableName.USERS_TABLE) < 0)
			{
                DataTable LookupUserTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ShareTableName.USERS_TABLE, HRMColumnName.EMPLOYEE_LOOKUP_COLUMN, ShareColumnName.CODE);
			}
		}

        private string GetNewCode()
        {
            // Sorting by length first makes the longest code win, so '100' is picked over '99'
            // even though it sorts lower as text.
            Object obj = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand("select top 1 code from Dm_Entrance order by len(code) desc, code desc"));
            if (obj != null)
            {
                if (obj != System.DBNull.Value)
                {
                    try
                    {
                        // Example: a top code of '0099' gives 99 + 1 = 100, which is padded to the
                        // old width of 4 as '0100'. A non-numeric code, or a value beyond Int16,
                        // throws; the exception is swallowed and an empty string is returned.
                        var intCode = Convert.ToInt16(obj) + 1;
                        return intCode.ToString().PadLeft(obj.ToString().Length, '0');
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return string.Empty;
        }

        public override DataRow AddNew()
        {
            DataRow drow = base.AddNew();
            // An empty result means no usable code was found, so the row keeps whatever
            // base.AddNew gave it. EndEdit then commits the row's edit in either case.
            var strNewCode = GetNewCode();
            if(!ShareFunction.StringEquals(strNewCode, string.Empty))
            {
                drow[ShareColumnName.CODE] = strNewCode;
            }
            drow.EndEdit();
            return drow;
        }
	}
}
