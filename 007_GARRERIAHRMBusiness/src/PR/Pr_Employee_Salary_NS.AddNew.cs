/*
 * Builds a new salary row, filling each bound field from the current user's session, the clock or
 * a type-based placeholder, then lets any configured default override that value. A ClientID
 * field, when present, supplies the key itself; otherwise a string key is requested from the table
 * manager. The row is added to the DataTable before being returned, so the caller edits a row
 * already in the table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.PR
{
    #region Pr_Employee_Salary_NS Class
    /// <summary>
    /// PR.Pr_Employee_Salary Business Logic Layer for CRUD. Non Singleton Instance
    /// </summary>
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        /// <summary>
        /// Overriding the AddNew method.
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            DataRow objrow = this.DataTable.NewRow();
            // Set only when a ClientID field is filled here; it skips the string key generation
            // below so the key is not assigned twice.
            bool MannualAutoGenerateID = false;
            foreach (FieldInfo row in this.FieldCollection)
            {
                // Unbound fields are skipped, so neither the values below nor configured defaults
                // reach them.
                if (row.IsBound)
                {
                    switch (row.FieldName)
                    {
                        case HRMFieldNames.ClientID:
                            // A Guid-typed ClientID gets a fresh random Guid; any other type takes
                            // its value from the table manager for this table.
                            if (row.FieldType == DbType.Guid)
                                objrow[row.FieldName] = Guid.NewGuid();
                            else
                                objrow[row.FieldName] = objCoreInfo.tableManager.GetClientID(this.TableName, this.GARRERIAMain);
                            MannualAutoGenerateID = true;
                            break;
                        case HRMFieldNames.OrganizationID:
                            objrow[row.FieldName] = this.GARRERIAMain.UserInfo.OrganizationID;
                            break;
                        case HRMFieldNames.CommentsBy:
                            string str = this.GARRERIAMain.UserInfo.UserID + ", " + this.GARRERIAMain.UserInfo.ClientIP + ", " + this.GARRERIAMain.UserInfo.ClientMachineName;
                            // Capped at 208 characters, so a 250-character string keeps only its
                            // first 208.
                            objrow[row.FieldName] = str.Length > 208 ? str.Substring(0, 208) : str;
                            break;
                        case HRMFieldNames.CreatedBy:
                            objrow[row.FieldName] = this.GARRERIAMain.UserInfo.UserID;
                            break;
                        case HRMFieldNames.CreatedDate:
                            objrow[row.FieldName] = DateTime.Now;
                            break;
                        case HRMFieldNames.RecordLocked:
                            objrow[row.FieldName] = 0;
                            break;
                        case HRMFieldNames.SortOrder:
                            // One past the current last order places the new record at the end of
                            // the sort sequence.
                            objrow[row.FieldName] = this.GetLastOrder() + 1;
                            break;
                        case HRMFieldNames.RecordStatus:
                            objrow[row.FieldName] = 1;
                            break;
                        default:
                            // Non-nullable columns with no special handling get a placeholder: an
                            // empty string, today's date at midnight, an empty Guid, or 0 for any
                            // other type.
                            if (!row.AllowDbNull)
                            {
                                if (row.FieldType == DbType.String)
                                    objrow[row.FieldName] = string.Empty;
                                else if (row.FieldType == DbType.DateTime)
                                    objrow[row.FieldName] = DateTime.Today.Date;
                                else if (row.FieldType == DbType.Guid)
                                    objrow[row.FieldName] = Guid.Empty;
                                else
                                    objrow[row.FieldName] = 0;
                            }
                            break;

                    }
                    // Runs after the switch, so a configured default wins over every value set
                    // above, including ClientID and the audit fields.
                    if (this.DefaultHashTable[row.FieldName] != null)
                    {
                        objrow[row.FieldName] = this.GetDefaultValue(row.FieldName);
                    }
                }
            }
            if (!MannualAutoGenerateID)
            {
                if (this.IdFieldType == DbType.String)
                {
                    string NewID = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                    // An empty result leaves the ID column unset.
                    if (NewID != string.Empty)
                    { objrow[this.IdField] = NewID; }
                }
            }
            // Constraints on the table, such as a unique key, are checked at this point, so a
            // clash fails here rather than on save.
            this.DataTable.Rows.Add(objrow);
            return objrow;
        }
    }
    #endregion
}
