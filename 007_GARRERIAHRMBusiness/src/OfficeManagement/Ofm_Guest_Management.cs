/*
 * Loads guest records for the current organization into a shared DataSet, together with the column
 * metadata for those records and the lookup tables they refer to. LoadData builds the select text,
 * fills the table named by TableName, then calls LoadOtherDm and RefreshDm in that order, so the
 * lookups exist before the refresh runs. Both constructors call LoadFields; the second one skips
 * the query when an empty instance is requested.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.OfficeManagement {
    public partial class Ofm_Guest_Management : ObjectBase {
        /// <summary>
        /// Rows are queried first and the field list is built afterwards.
        /// </summary>
        public Ofm_Guest_Management(GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Guest_Management") {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are fetched but the field metadata is still built.
        /// </summary>
        public Ofm_Guest_Management(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_Guest_Management") {
            if (isempty == false) {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields() {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgut_Id", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationId", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgut_Year", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgut_Month", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmbld_Id", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmfgo_Id", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgofcc_Id", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgun_GuestNumber", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgun_Price", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgun_Amount", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgun_Company", DbType.String, true)); 
			// Ofmgun_Vat and Createddate are the only fields here that are not strings, and the
			// only ones passed false as the last argument.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgun_Vat", DbType.Decimal, false)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgun_Recorded", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ofmgun_Remark", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Createdby", DbType.String, true)); 
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Createddate", DbType.DateTime, false)); 
            this.ExcludedFieldList = "OrganizationId";
        }

        public override void LoadOtherDm() {
				// Each lookup is loaded only when its table is not yet in the DataSet, so repeated
				// LoadData calls reuse the tables already loaded instead of querying them again.
				if (this.DataSet.Tables.IndexOf("Ofm_Building") < 0) {
					DataTable dr = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ofm_Building", "select * from Ofm_Building", "OrganizationId");
				}
				// Unlike the other lookups, Ofm_Food_Group is filled directly through DbMain with
				// no OrganizationId argument.
				if (this.DataSet.Tables.IndexOf("Ofm_Food_Group") < 0) {
					string strsql = "select * from Ofm_Food_Group";
					this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql), this.DataSet, "Ofm_Food_Group");
				}
				if (this.DataSet.Tables.IndexOf("Ofm_Food_Collection") < 0) {
					DataTable gd = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ofm_Food_Collection", "select * from Ofm_Food_Collection", "OrganizationId");
				}
				if (this.DataSet.Tables.IndexOf("Pbl_KeyValue") < 0) {
					// Only key-value rows whose Idx is OFMGUN_RECORDED are loaded, which limits
					// the table to the entries for the Ofmgun_Recorded field.
					DataTable go = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pbl_KeyValue", "select * from Pbl_KeyValue where Idx = 'OFMGUN_RECORDED'", "OrganizationId");
				}
				if (this.DataSet.Tables.IndexOf("Adm_User") < 0) {
					string strsql = "select Usr_Id, Usr_FullName from Adm_User";
					// Only the user id and full name columns are selected and passed as the two
					// column arguments.
					DataTable am = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Adm_User", "Usr_Id", "Usr_FullName", strsql);
				}
        }

        public override void LoadData() {
            string strsql = "select * from " + this.TableName;

            // For example, the condition "X = 1" yields "select * from T where X = 1 and <org
            // filter>", and with no condition the result is "select * from T where <org filter>".
            // The filter comes from GetOrganizationFilter when IsOrganizationFilter is set,
            // otherwise from IdManager using TableNameOrig and the user's organization ID.
            if (this.Condittion.Length > 0) {
                if (this.IsOrganizationFilter) {
                    strsql = this.StringManager.CombineString(new string[] { strsql, "where", this.Condittion, "and", this.GetOrganizationFilter() });
                } else {
                    strsql = this.StringManager.CombineString(new string[] { strsql, "where", this.Condittion, "and", this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID) });
                }
            } else {
                if (this.IsOrganizationFilter) {
                    strsql = this.StringManager.CombineString(strsql, "where", this.GetOrganizationFilter());
                } else {
					strsql = this.StringManager.CombineString(strsql, "where", this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID));
                }
            }

            // IdField is appended after " and ", so it must be a complete predicate.
            if (this.IdField.Length > 0) {
                strsql = this.StringManager.CombineString(strsql, " and ", this.IdField);
            }

            // Existing rows are cleared first so that the fresh result is not mixed with rows from
            // an earlier load.
            if (this.DataTable != null) {
                this.DataTable.Clear();
            }

			this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql), this.DataSet, this.TableName);

			// The table is read back from the DataSet after the fill, so DataTable is set even on
			// the first call, when it was still null.
			this.DataTable = this.DataSet.Tables[this.TableName];

			this.LoadOtherDm();

		    this.RefreshDm();
        }
    }
}
