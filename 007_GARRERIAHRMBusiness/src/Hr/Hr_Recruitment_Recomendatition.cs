/*
 * Loads import rows for the current user's organizations between two dates through the stored
 * procedure System_Import_LoadByID, and describes the table's columns to the base object. The
 * constructor loads rows unless asked for an empty object, then always builds the field list.
 * LoadData and LoadEmptyData run the same procedure and differ only in the ProfileType argument,
 * and LoadEmptyData also attaches the organization lookup table. Day_Start and Day_End are read at
 * call time, so they must be set before either load.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.Http;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
	public class Hr_Recruitment_Recomendatition : ObjectBase
	{
		/// <summary>
		/// Passed as the date bounds of both loads; both default to today, and the constructor's
		/// load always uses these defaults because it runs before a caller can change them.
		/// </summary>
		public DateTime Day_Start = DateTime.Today;
		public DateTime Day_End = DateTime.Today;

		public Hr_Recruitment_Recomendatition(GARRERIAMain ftsmain, bool isemty) : base(ftsmain, "HR_ProfileImport")
		{
			// With isemty true no rows are fetched, but the field list below is still built.
			if (!isemty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		public override void LoadFields()
		{
            // A new list replaces the old one, so calling this again does not register fields
            // twice.
            base.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order_No", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Recommend_Content", System.Data.DbType.String, false));
            // Adds three fields per month for twelve months, 36 in all, between the five leading
            // and three trailing fields, giving 44 fields.
            for (int i = 1; i <= 12; i += 1)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Quantity_" + i.ToString(), System.Data.DbType.Decimal, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Amount_" + i.ToString(), System.Data.DbType.Decimal, false));
                string suffix;
                // Only the period name is zero-padded to two digits: i = 3 gives Period_03 but
                // Quantity_3 and Amount_3, while i = 11 gives Period_11.
                if (i >= 10)
                {
                    suffix = i.ToString();
                }
                else
                {
                    suffix = "0" + i.ToString();
                }
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Period_" + suffix, System.Data.DbType.String, false));
            }
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Total_Quantity", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Total_Amount", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", System.Data.DbType.String, false));
        }

		public override void LoadData()
        {
            string sqlCommandText = "System_Import_LoadByID";
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommandText);
            sqlStringCommand.CommandType = CommandType.StoredProcedure;
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "ListOrganizationID", DbType.String, this.GARRERIAMain.UserInfo.ListOrganizationID);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "ListPrOrganization", DbType.String, this.GARRERIAMain.UserInfo.ListPrOrganizationID);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Day_Start", DbType.DateTime, this.Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Day_End", DbType.DateTime, this.Day_End);
            // "DATA" here versus "HR" in LoadEmptyData is the only difference in what the
            // procedure receives.
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "ProfileType", DbType.String, "DATA");
            // Clearing first keeps rows from an earlier load from mixing with the new ones; the
            // null check covers the first load, when the table does not yet exist.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
            // Re-points DataTable at the table LoadDataSet just filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            string sqlCommandText = "System_Import_LoadByID";
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommandText);
            sqlStringCommand.CommandType = CommandType.StoredProcedure;
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "ListOrganizationID", DbType.String, this.GARRERIAMain.UserInfo.ListOrganizationID);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "ListPrOrganization", DbType.String, this.GARRERIAMain.UserInfo.ListPrOrganizationID);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Day_Start", DbType.DateTime, this.Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Day_End", DbType.DateTime, this.Day_End);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "ProfileType", DbType.String, "HR");
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The lookup table is added only after the main table has loaded.
            this.LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has that name, so the organization table is added
            // once and repeated loads skip it; a copy is added rather than the shared table
            // itself.
            if (this.DataSet.Tables.IndexOf("Org_Organization") < 0)
            {
                this.DataSet.Tables.Add(base.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
	}
}
