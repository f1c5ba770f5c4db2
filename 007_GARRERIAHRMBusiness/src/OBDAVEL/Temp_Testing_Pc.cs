/*
 * Loads a testing list into a DataSet filtered by organization and adds line and location lookup
 * tables next to it. LoadData builds its command text from Condittion, an organization filter and
 * IdField, fills the table, and then calls LoadOtherDm. LoadOtherDm adds each lookup only if the
 * DataSet lacks it, while RefreshDm reloads both lookups without that check. The constructor that
 * takes an existing DataSet registers fields and loads nothing.
 */
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
	public class Temp_Testing_Pc : ObjectBase
    {
		public Temp_Testing_Pc(GARRERIAMain ftsmain) : base(ftsmain, "Temp_Testing_Pc")
		{
            LoadData();
            LoadFields();
		}

        public Temp_Testing_Pc(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Temp_Testing_Pc")
		{
            if(!isempty)
                LoadData();
            LoadFields();
        }

        public Temp_Testing_Pc(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Temp_Testing_Pc")
		{
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nhom_KT_Cap_2_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nhom_KT_Cap_2_Code", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nhom_KT_Cap_3_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nhom_KT_Cap_3_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nhom_KT_Cap_3_Code", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Left_so_ghi", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nhom_QC", DbType.Double, true));
            // Nhom_KT_Cap_3_ID stays registered in FieldCollection and is also marked as excluded.
            ExcludedFieldList = "Nhom_KT_Cap_3_ID";
        }

		/// <summary>
		/// Fills the table from its own fixed command, binds DataTable to the result, then adds the
		/// lookup tables the same way LoadData does.
		/// </summary>
		public override void LoadEmptyData()
		{
			string strSql = "GetDmTemp_Testing_PcEmpty";
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

        /// <summary>
        /// Overrides the base role handling with nothing, so no role-based setup runs for this
        /// object.
        /// </summary>
        public override void SetRole()
        {
        }

        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("GARRERIA_LINE") < 0)
            {
                // The line lookup request lists Line_ID together with the value IdManager returns
                // for the current user's organization.
                DataTable tbLine = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_LINE", "GARRERIA_LINE",
                    Functions.CreateArrayFromString("Line_ID"
                    , GARRERIAMain.IdManager.GetStringValue("GARRERIA_LINE", GARRERIAMain.UserInfo.OrganizationID)));
            }
            if (DataSet.Tables.IndexOf("GARRERIA_LOCATION") < 0)
            {
                DataTable tbLOCATION = GARRERIAMain.TableManager.LoadLocalizedTable(
                      DataSet
                    , "GARRERIA_LOCATION"
                    , "GARRERIA_LOCATION"
                    , GARRERIAMain.IdManager.GetStringValue("GARRERIA_LOCATION", GARRERIAMain.UserInfo.OrganizationID));

                DataSet.Tables["GARRERIA_LOCATION"].TableName = "GARRERIA_LOCATION";
            }
        }

        public override void LoadData()
        {
            string strSql = "GetDmTemp_Testing_Pc";
            // With a condition, the text becomes the name, where, condition, and, filter,
            // separated by spaces. For Condittion X and filter F it reads GetDmTemp_Testing_Pc
            // where X and F.
            if (Condittion.Length > 0)
            {
                
                // When IsOrganizationFilter is set, GetOrganizationFilter supplies the filter.
                // Otherwise IdManager supplies the value for TableNameOrig and the user's
                // organization.
                if (IsOrganizationFilter)
                {
                    strSql = Functions.StringFormat("{0} {1} {2} {3} {4}", strSql, "where", Condittion, "and", GetOrganizationFilter());
                }
                else
                {
                    strSql = Functions.StringFormat("{0} {1} {2} {3} {4}", strSql, "where", Condittion, "and", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    strSql = Functions.StringFormatSQL(strSql, "where", this.GetOrganizationFilter());
                }
                else
                {
                    strSql = Functions.StringFormatSQL(strSql, "where", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }
            }
            // A non-empty IdField is appended as a further and term after the organization filter.
            if (IdField.Length > 0)
                strSql = Functions.StringFormatSQL(strSql, "and", IdField);

            // Clearing first means a reload does not append onto rows from the previous load.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
            // Lookups are added after the main fill, and any already present are kept.
            LoadOtherDm();
        }

        public override void RefreshDm()
        {
            // Reloads both lookup tables without the presence check used by LoadOtherDm. Each
            // request lists the Line_ID, Line_Code and Line_Name columns.
            DataTable cd = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_LINE", "GARRERIA_LINE", Functions.CreateArrayFromString("Line_ID", "Line_Code", "Line_Name"));
            DataTable dg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_LOCATION", "GARRERIA_LOCATION", Functions.CreateArrayFromString("Line_ID", "Line_Code", "Line_Name"));
        }


    }
}
