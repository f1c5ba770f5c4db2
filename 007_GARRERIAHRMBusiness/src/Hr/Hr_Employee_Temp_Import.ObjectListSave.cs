/*
 * Saves a set of related business objects and creates new rows prefilled with default values. One
 * UpdateObjectList overload loads each object in the collection c8d78e251c8a9a9946cb3a4e99488c082
 * into a single Json_Data buffer tagged with a master GUID, then writes that buffer once. The
 * other overload saves each object inside one database transaction, which is either passed in or
 * opened here. It commits locally or through the online commit, depending on the working mode. On
 * failure it rolls back and rethrows as GARRERIAException. AddNew fills a new row field by field,
 * then applies registered defaults and four default organization IDs.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;
using enWorkingMode = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import : ObjectBase
    {
        /// <summary>
        /// Every object in the collection goes into one Json_Data instance under masterGUID, and a
        /// single UpdateData call then writes them all. The empty strings and the true flags are
        /// passed on unchanged.
        /// </summary>
        public void UpdateObjectList(Guid masterGUID)
        {
            GARRERIA.HRMBusiness.Common.Json_Data jsonData = new GARRERIA.HRMBusiness.Common.Json_Data(this.GARRERIAMain, (true));

            foreach (ObjectBase item in c8d78e251c8a9a9946cb3a4e99488c082)
            {
                jsonData.AddToTable(item, "", "", masterGUID, (true));
            }
            jsonData.UpdateData();
        }
        /// <summary>
        /// Returns true on success and reports failure only through exceptions. A transaction
        /// passed in is committed by this method itself, so the caller must not commit it again.
        /// </summary>
        public bool UpdateObjectList(DbTransaction tran = null)
        {
            try
            {
                if (tran != null)
                {
                    // For this one customer value, the Hr_Employee child must hold exactly one row
                    // in Unchanged state. Only then are device user commands and a web login added
                    // in the same transaction, built from that row's EmployeeCode, FullName,
                    // BirthDate and Password. A newly added or edited row skips this step.
                    if (GARRERIAMain.Customer == Customers.Jalmeto)
                    {
                        if (c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows.Count == 1)
                        {

                            if (c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows[0].RowState == DataRowState.Unchanged)
                            {
                                if (c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable != null)
                                {
                                    if (c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows.Count == 1)
                                    {
                                        Hr_Device_Commands.AddUserCommands_Jalmeto(GARRERIAMain, c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows[0]["EmployeeCode"].ToString(), c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows[0]["FullName"].ToString(), c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows[0]["BirthDate"].ToString(), tran);
                                        Hr_Device_Commands.AddUserLoginWeb_Jalmeto(GARRERIAMain, c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows[0]["Password"].ToString(), c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows[0]["EmployeeCode"].ToString(),c8d78e251c8a9a9946cb3a4e99488c082["Hr_Employee"].DataTable.Rows[0]["FullName"].ToString(), tran);
                                    }
                                }
                            }                          
                        }

                    }
                    // All child objects share the same transaction, so the order of the collection
                    // is the order in which they are saved.
                    foreach (ObjectBase item in this.c8d78e251c8a9a9946cb3a4e99488c082)
                    {
                        item.UpdateData(tran);
                    }
                    // Local mode commits the ADO.NET transaction directly. Every other mode
                    // commits through DbMain's online transaction instead.
                    if (this.GARRERIAMain.DbMain.WorkingMode == enWorkingMode.Local)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        this.GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
                else
                {
                    // The connection exists only for this save and is disposed at the end of the
                    // using block, after the commit.
                    using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
                    {
                        if (this.GARRERIAMain.DbMain.WorkingMode == enWorkingMode.Local)
                        {
                            conn.Open();
                            // Any non-empty value in the IsRead_Uncommitted system variable
                            // selects ReadUncommitted isolation. Otherwise the provider's default
                            // isolation level applies.
                            if (!StaticClass.IsNullOrEmpty(this.GARRERIAMain.SystemVars[global::GARRERIA.HRMBusiness.SystemVars.IsRead_Uncommitted]))
                            {
                                tran = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                            }
                            else
                            {
                                tran = conn.BeginTransaction();
                            }
                        }
                        else
                        {
                            // In non-local mode, tran stays null here, so each item's UpdateData
                            // receives null and the transaction is held by DbMain.
                            this.GARRERIAMain.DbMain.BeginTransactionOnline();
                        }

                        foreach (ObjectBase item in this.c8d78e251c8a9a9946cb3a4e99488c082)
                        {
                            item.UpdateData(tran);
                        }
                        if (this.GARRERIAMain.DbMain.WorkingMode == enWorkingMode.Local)
                        {
                            tran.Commit();
                        }
                        else
                        {
                            this.GARRERIAMain.DbMain.CommitTransactionOnline();
                        }

                    }

                }
                return true;
            }
            catch (GARRERIAException)
            {
                // Errors from Rollback are swallowed so that the original exception is the one
                // rethrown, and the bare throw keeps its stack trace.
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                throw;
            }
            catch (Exception ex)
            {
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                // Any exception that is not a GARRERIAException is wrapped before rethrowing, so
                // callers only need to catch GARRERIAException.
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Builds a row from the bound fields in FieldCollection, chosen by field name, and adds it
        /// to DataTable before returning it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = this.DataTable.NewRow();

            bool isSetId = false;
            foreach (FieldInfo field in this.FieldCollection)
            {
                if (field.IsBound)
                {
                    switch (field.FieldName)
                    {
                        // A Guid ID gets a new Guid. Any other ID type takes the next value from
                        // AutoIdTable for this table name. isSetId then suppresses the fallback ID
                        // lookup further down.
                        case FieldNames.ID:
                            if (field.FieldType == FieldTypes.Guid)
                            {
                                row[field.FieldName] = Guid.NewGuid();
                            }
                            else
                            {
                                row[field.FieldName] = this.GARRERIAMain.AutoIdTable.GeneralAutoIdTable(this.TableName);
                            }
                            isSetId = true;
                            break;
                        case FieldNames.Code:
                            row[field.FieldName] = string.Empty;
                            break;
                        case FieldNames.CreatedId:
                            row[field.FieldName] = this.GARRERIAMain.UserInfo.UserID;
                            break;
                        case FieldNames.DateCreate:
                        case FieldNames.Date_Update:
                            row[field.FieldName] = DateTime.Now;
                            break;
                        case FieldNames.Deleted:
                            row[field.FieldName] = false;
                            break;
                        // If GetLastOrder returns 4, for example, the new row gets Order 5.
                        case FieldNames.Order:
                            row[field.FieldName] = this.GetLastOrder() + 1;
                            break;
                        // Non-nullable fields receive neutral values: an empty string, Guid.Empty,
                        // or 0. Non-nullable DateTime fields outside the named cases are left
                        // unset.
                        default:
                            if (!field.AllowDbNull)
                            {
                                if (field.FieldType == FieldTypes.String)
                                {
                                    row[field.FieldName] = string.Empty;
                                }
                                else if (field.FieldType != FieldTypes.DateTime)
                                {
                                    if (field.FieldType == FieldTypes.Guid)
                                    {
                                        row[field.FieldName] = Guid.Empty;
                                    }
                                    else
                                    {
                                        row[field.FieldName] = 0;
                                    }
                                }
                            }
                            break;
                    }

                    // A default registered in DefaultHashTable replaces whatever the switch
                    // assigned, and that includes ID and Order.
                    if (this.DefaultHashTable[field.FieldName] != null)
                    {
                        row[field.FieldName] = this.GetDefaultValue(field.FieldName);
                    }
                }
            }

            // This runs only when no bound ID field was found. For integer keys the ID comes from
            // TableManager. If that returns an empty value, the ID column is left unassigned.
            if (!isSetId)
            {
                if (this.IdFieldType == FieldTypes.Integer)
                {
                    String id = this.GARRERIAMain.TableManager.GetNextPrimaryKey(this.TableName);
                    if (StaticClass.IsNotNullOrEmpty(id))
                    {
                        row[this.IdField] = id;
                    }
                }
            }



            // These four columns are set after the field loop, so they override any
            // DefaultHashTable value for the same columns. The DataRow indexer throws if a column
            // is missing from DataTable.
            row["OrganizationStructureID"] = Hr_Default_Values.GetOrganization_Default(this.GARRERIAMain);
            row["PositionID"] = Hr_Default_Values.GetPosition_Default(this.GARRERIAMain);
            row["LevelID"] = Hr_Default_Values.GetLevel_Default(this.GARRERIAMain);
            row["CareerTitleID"] = Hr_Default_Values.GetCareer_Default(this.GARRERIAMain);
            // Adding the row to the table puts it in Added state, so a later save inserts it.
            this.DataTable.Rows.Add(row);

            return row;
        }

        /// <summary>
        /// Does nothing beyond calling the base UpdateData.
        /// </summary>
        public override void UpdateData()
        {

            base.UpdateData();
        }

    }
}
