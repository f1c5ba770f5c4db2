/*
 * Maintains expense-point records in a data set: it loads them with their expense type name, lists
 * the fields the base class works with, and sets the permission that guards the screen.
 * LoadOtherDm and RefreshDm fill the same data set with the bonus type, bonus point, organization
 * and expense type lookup tables, which BonusType_Change and UpdateData read from. Before saving,
 * UpdateData turns each row's semicolon-separated organization IDs into a comma-joined list of
 * names, then hands off to the base save.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Expense_Point : ObjectBase
    {
        public Pr_Expense_Point(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Expense_Point")
        {
           
            // Rows are loaded before the field list is built.
            this.LoadData();
            this.LoadFields();
            

        }
        public Pr_Expense_Point(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Expense_Point")
        {
            // With isempty true, only the field list is built and no rows are read, for example
            // when starting from a blank record.
            if (!isempty)
            this.LoadData();
            this.LoadFields();
            
        }

        public Pr_Expense_Point(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Pr_Expense_Point")
        {
            // Only the field list is set up here; no rows are read from the database.
            this.LoadFields();
        }

       

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Expense_PointID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VoucherID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Expense_TypeID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Expense_TypeName", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_BonusTypePointID", DbType.String));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AssignItemID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_EmployeeDepartmentID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkRosterID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationName", DbType.String));
            // Pr_Expense_TypeName comes from the joined Pr_Expense_Type table rather than from
            // Pr_Expense_Point, so it is named as the excluded field.
            ExcludedFieldList = "Pr_Expense_TypeName";
        }

        public override void LoadData()
        {
            // A LEFT JOIN keeps expense points whose type ID matches no Pr_Expense_Type row; their
            // type name is then null.
            string sql = "SELECT Pr_Expense_Point.*,Pr_Expense_Type.Pr_Expense_TypeName FROM  Pr_Expense_Point   LEFT JOIN Pr_Expense_Type ON Pr_Expense_Type.Pr_Expense_TypeID = Pr_Expense_Point.Pr_Expense_TypeID";

            System.Data.Common.DbCommand com = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                // The old rows are cleared before reloading so the new result replaces the earlier
                // one instead of being added on top of it.
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(com, this.DataSet, this.TableName);
            DataTable = this.DataSet.Tables[TableName];
        }


        public override void SetRole()
        {
            // The GARRERIAMain.IsCheckSecurityNew flag chooses which of the two permission sets
            // protects this screen.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EXPENSE_POINT;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_EXPENSE_POINT;
            }
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the data set does not have it yet, so repeated
            // calls do not query again; RefreshDm is the method that forces a reload.
            if (this.DataSet.Tables.IndexOf("BonusType") < 0)
            {
                DataTable dtbl = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "BonusType", "OrganizationAssignAll");
            }

            if (this.DataSet.Tables.IndexOf("Pr_BonusTypePoint") < 0)
            {
                DataTable dtbl = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_BonusTypePoint", "OrganizationAssignAll");
            }
            if (this.DataSet.Tables.IndexOf("Organization") < 0)
            {
                // Organization uses this object's own organization filter, while the other three
                // lookups use OrganizationAssignAll.
                DataTable dtbl = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Organization", this.GetOrganizationFilter());
            }
            if (this.DataSet.Tables.IndexOf("Pr_Expense_Type") < 0)
            {
                DataTable dtbl = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Expense_Type", "OrganizationAssignAll");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, all four lookup tables are reloaded on every call, whether or
            // not they are already present.
            DataTable dtbl = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "BonusType", "OrganizationAssignAll");
            DataTable dtblBonusPoint = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_BonusTypePoint", "OrganizationAssignAll");
            DataTable dtOrganization = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Organization", this.GetOrganizationFilter());
            DataTable dtPrBonustypetype = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Expense_Type", "OrganizationAssignAll");
        }

        public void BonusType_Change(DataRow row)
        {
            // When the expense-point table is empty, the row is left unchanged and no edit is
            // ended.
            if (this.DataTable.Rows.Count > 0)
            {
                // Rows.Find searches by primary key, so the Pr_BonusTypePoint table needs one or
                // Find throws. The key used is this row's Pr_BonusTypePointID.
                DataRow rowBonus = DataSet.Tables["Pr_BonusTypePoint"].Rows.Find(row["Pr_BonusTypePointID"]);
                // If no bonus point has that ID, Note keeps its current value.
                if (rowBonus != null)
                {
                    row["Note"] = rowBonus["Note"].ToString();
                }

                // EndEdit commits the change to the row, whether or not Note was changed.
                row.EndEdit();
            }
        }

        /// <summary>
        /// Scans the table named by CST_ORGANIZATION_TABLE_NAME for the first row that is not
        /// deleted and whose ID field equals payitem, and returns that row's name field; it returns
        /// an empty string if none matches.
        /// </summary>
        private string GetPayItemIDFormpayItem(string payitem)
        {
            string retVal = string.Empty;
            foreach (DataRow row in DataSet.Tables[CST_ORGANIZATION_TABLE_NAME].Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;

                if (payitem == row[CST_ORGANIZATION_FIELD_ID].ToString())
                {
                    return row[CST_ORGANIZATION_FIELD_NAME].ToString();
                }
            }
            return retVal;
        }

        public override void UpdateData()
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    string[] organizationID = row["OrganizationID"].ToString().Split(';');
                    string OrganizationName = string.Empty;
                    // Only the even positions of the split are looked up. For "A;x;B;y", the
                    // indexes are 0 and 2, so A and B are resolved and joined as "NameA,NameB". An
                    // empty OrganizationID splits into one empty entry, which gets a single
                    // lookup.
                    for (int i = 0; i < organizationID.Length; i += 2)
                    {
                        if (OrganizationName.Length == 0)
                            OrganizationName = GetPayItemIDFormpayItem(organizationID[i]);
                        else
                            OrganizationName = OrganizationName + "," + GetPayItemIDFormpayItem(organizationID[i]);
                    }
                    // Rows marked as deleted are skipped, because reading their fields would
                    // throw.
                    row["OrganizationName"] = OrganizationName;
                    row.EndEdit();
                }
            }
            // Organization names are filled in before the base save, so the saved rows include
            // them.
            base.UpdateData();
        }
    }
}
