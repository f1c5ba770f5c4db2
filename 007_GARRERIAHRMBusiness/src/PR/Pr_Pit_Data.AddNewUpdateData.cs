using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Pit_Data: ObjectBase
	{
	    

        public override void RefreshDm()
        {
            if (GARRERIAMain.IsMultiOrganization)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PR.TableName.HR_PERSONAL_ALL, PR.TableName.HR_ORGANIZATION, GetOrganizationFilter());
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PR.TableName.HR_PERSONAL_ALL, PR.TableName.HR_ORGANIZATION, Payroll.CREATED_TIME);
            }

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PR.TableName.PR_CONSTANT_TAX_DEDUCTION, PR.TableName.PR_TAX_RANGE, null);
            DataTable tb = DataSet.Tables[PR.TableName.PR_CONSTANT_TAX_DEDUCTION];
            // A composite key of ID and reference date lets Rows.Find look up a deduction constant
            // by both values.
            tb.PrimaryKey = new DataColumn[] { tb.Columns[ConstantTaxDeduction.ID], tb.Columns[ConstantTaxDeduction.REFERENCE_DATE] };
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PR.TableName.PR_CONSTANT, PR.TableName.PR_TAX_RANGE, null);
        }

        public decimal CountColumnDataTable(DataTable dataTable, string field, string condition)
        {
            // Only rows that pass the filter and IsValidRow are counted; the field argument is not
            // used.
            DataView dv = new DataView(dataTable, condition, string.Empty, DataViewRowState.CurrentRows);
            decimal rValue = 0;
            foreach (DataRowView drv in dv)
            {
                if (IsValidRow(drv.Row))
                {
                    rValue++;
                }
            }
            return rValue;
        }

        //Tính tổng một column input là Đổ đối tượng Datatable
        public virtual decimal SumColumnDataTable(DataTable dataTable, string field)
        {
            decimal rValue = 0;
            // An empty field name gives 0 instead of failing on a column lookup.
            if (field == string.Empty)
                return rValue;
            foreach (DataRow dr in dataTable.Rows)
                if (IsValidRow(dr)) rValue += Convert.ToDecimal(dr[field]);
            return rValue;
        }

        public decimal SumColumnDataTable(DataTable dataTable, string field, string condition)
        {
            decimal rValue = 0;
            if (field == string.Empty)
                return rValue;
            DataView dv = new DataView(dataTable, condition, string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView drv in dv)
                if (IsValidRow(drv.Row)) rValue += Convert.ToDecimal(drv[field]);
            return rValue;
        }

        public string GetRelationshipIDTax(string relationship_id)
        {
            // Rows.Find needs a primary key on this view table and throws if there is none; a
            // missing ID gives an empty string.
            DataRow dr = DataSet.Tables["relationship_id_view"].Rows.Find(relationship_id);
            if (dr != null)
                return dr["Name"].ToString();
            return string.Empty;
        }

        public string GetRelationshipNameTax(string relationship_id)
        {
            DataRow dr = DataSet.Tables["relationship_id_view"].Rows.Find(relationship_id);
            if (dr != null)
            {
                string id_view = dr["Name"].ToString();
                // The stored name is upper-cased to build the resource key, for example "child"
                // becomes PR_RELATIONSHIP_CHILD.
                return GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("PR_RELATIONSHIP_{0}", id_view.ToUpper()), "Name");
            }
            return string.Empty;
        }

        public string GetPersonal_Doc_TypeName(string personal_doc_type_id)
        {
            foreach (DataRow dr in DataSet.Tables["doctype_view"].Rows)
            {
                // Reading a column of a deleted row throws, so deleted rows are skipped before the
                // ID is compared.
                if (dr.RowState != DataRowState.Deleted)
                    if (dr["Personal_Doc_Type_ID"].ToString() == personal_doc_type_id)
                    {
                        return dr["Name"].ToString();
                    }
            }
            return string.Empty;
        }

        public string GetCommunesIDTax(string communes_id)
        {
            DataRow dr = DataSet.Tables["communes_view"].Rows.Find(communes_id);
            if (dr != null)
                return dr["Name"].ToString();
            return string.Empty;
        }

        public string GetDistrictIDTax(string district_id)
        {
            DataRow dr = DataSet.Tables["district_view"].Rows.Find(district_id);
            if (dr != null)
                return dr["Name"].ToString();
            return string.Empty;
        }

        public string GetProvinceIDTax(string province_id)
        {
            DataRow dr = DataSet.Tables["province_view"].Rows.Find(province_id);
            if (dr != null)
                return dr["Name"].ToString();
            return string.Empty;
        }

        public override DataRow AddNew()
        {
            DataRow dr = DataTable.NewRow();

            bool existPrimaryKey = false;
            foreach (FieldInfo info in FieldCollection)
            {
                if (info.IsBound)
                {
                    if (info.FieldName == "ID")
                    {
                        if (info.FieldType == DbType.Guid)
                        {
                            dr[info.FieldName] = System.Guid.NewGuid();
                        }
                        else dr[info.FieldName] = GARRERIAMain.TableManager.GenerateNewId(TableName);
                        existPrimaryKey = true;
                    }
                    else if (info.FieldName == "org_code")
                    {
                        dr[info.FieldName] = GARRERIAMain.UserInfo.OrganizationID;
                    }
                    else if (info.FieldName == "comment_detail")
                    {
                        string strComment = string.Concat(new string[]{ 
								GARRERIAMain.UserInfo.UserID,
								" ",
								GARRERIAMain.UserInfo.ClientIP,
								" ",
								GARRERIAMain.UserInfo.ClientMachineName});

                        if (strComment.Length > 2000)
                        {
                            dr[info.FieldName] = strComment.Substring(0, 2000);
                        }
                        else dr[info.FieldName] = strComment;
                    }
                    else if (info.FieldName == "created_user")
                    {
                        dr[info.FieldName] = GARRERIAMain.UserInfo.UserID;
                    }
                    else if (info.FieldName == "created_time")
                    {
                        dr[info.FieldName] = DateTime.Now;
                    }
                    else if (info.FieldName == "is_main")
                    {
                        dr[info.FieldName] = false;
                    }
                    else if (info.FieldName == "display_order")
                    {
                        // The next display order is one past the current last, for example 7 gives
                        // 8.
                        dr[info.FieldName] = this.GetLastOrder() + 1;
                    }
                    else if (!info.AllowDbNull)
                    {
                        if (info.FieldType == DbType.String)
                        {
                            dr[info.FieldName] = string.Empty;
                        }
                        else if (info.FieldType == DbType.Date)
                        {
                            dr[info.FieldName] = DateTime.Today.Date;
                        }
                        else if (info.FieldType == DbType.Guid)
                        {
                            dr[info.FieldName] = System.Guid.Empty;
                        }
                        else dr[info.FieldName] = 0;
                    }

                    // A configured default is applied last and overrides any value set by the
                    // rules above, including the ID.
                    if (DefaultHashTable[info.FieldName] != null)
                    {
                        dr[info.FieldName] = GetDefaultValue(info.FieldName);
                    }
                }
            }

            // When no bound ID field exists, a string key is taken from the auto-number source; an
            // empty code leaves the key column unset.
            if (!existPrimaryKey)
            {
                if (IdFieldType == PRIMARY_KEY_TYPE.STRING)
                {
                    string code = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                    if (code != string.Empty)
                    {
                        dr[IdField] = code;
                    }
                }
            }

            // The row is added to the table at once, so an abandoned new row is still saved unless
            // it is removed.
            DataTable.Rows.Add(dr);
            return dr;
        }

		
        public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
		}
		
		public override void UpdateData()
        {
            // While locked, the save returns before any audit stamping or database write, and
            // pending changes stay in the table.
            if (this.Is_lock) return;

            EndEdit();
            CheckBusinessRules();
			
			//Sua lai thoi gian chinh xac de xac dinh la records moi nhat
			foreach (DataRow dr in DataTable.Rows)
			{
				if (dr.RowState == DataRowState.Modified)
				{
					// Only rows already in the Modified state are stamped; added rows get their
					// audit values in AddNew.
					dr["Time_Edited"] = DateTime.Now;

                    string strComment = string.Concat(new string[]{ 
								GARRERIAMain.UserInfo.UserID,
								" ",
								GARRERIAMain.UserInfo.ClientIP,
								" ",
								GARRERIAMain.UserInfo.ClientMachineName});

                    // The audit text is cut to its first 2000 characters, for example 2050
                    // characters become 2000.
                    if (strComment.Length > 2000)
                    {
                        dr["comment_detail"] = strComment.Substring(0, 2000);
                    }
                    else dr["comment_detail"] = strComment;

					dr.EndEdit();
				}
				
			}
			
			//Sao luu du lieu moi chinh sua
			if (GARRERIAMain.DbMain.WorkingMode == WORKING_MODE.ON_DB)
			{
				//Lay du lieu cu
				string		sql = "SELECT * FROM PR_SALARY";
				DbCommand 	cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				// The loaded table is used only for its column layout and as the buffer for the
				// bulk copy, so only rows added below are written to the server.
				DataTable	dt  = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
				dt.Clear();
			    dt.PrimaryKey = new DataColumn[]{ dt.Columns["ID"] };
			
				//Sao luu noi dung xoa
				string delUpdateColID = string.Empty;
			
				foreach (DataRow dr in DataTable.Rows)
					if (dr.RowState == DataRowState.Modified)
					{
						// The original version of ID is used because the current ID may have been
						// edited; each ID is quoted with single quotes doubled and followed by a
						// comma.
						delUpdateColID += string.Format("'{0}',", dr["ID",DataRowVersion.Original].ToString().Replace("'", "''"));
					}
					else if (dr.RowState == DataRowState.Deleted)
					{
						// A deleted row only allows access to its original values, so this default
						// read of ID returns the value the row was loaded with.
						delUpdateColID += string.Format("'{0}',", dr["ID"].ToString().Replace("'", "''"));
					}
			
				//Phai insert ngay tranh loi
				try
				{
					using (SqlConnection conn = new SqlConnection(GARRERIAMain.DbMain.GetConnectionString()))
					{
						conn.Open();
						using (SqlTransaction trans = conn.BeginTransaction())
						{
							try
							{
								if (delUpdateColID != string.Empty)
								{
									// A modified row is deleted by its original ID and then
									// re-inserted whole by the bulk copy, so an edit that changes
									// the ID still removes the old record.
									sql = string.Format("delete from PR_SALARY where ID in ({0})"
										,delUpdateColID.Substring(0, delUpdateColID.Length - 1));
									using (SqlCommand command = new SqlCommand(sql, conn))
									{
										command.Transaction = trans;
										int version = command.ExecuteNonQuery();
									}
								}
			
								// Only Added and Modified rows are copied in; Deleted rows were
								// already removed by the delete above and are not re-inserted.
								foreach (DataRow dr in DataTable.Rows)
									if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
									{
										DataRow newRow = dt.NewRow();
										foreach (DataColumn dc in dt.Columns)
										{
											// Every destination column must exist in the edited
											// row, or the indexer throws and the transaction is
											// rolled back.
											newRow[dc.ColumnName] = dr[dc.ColumnName];
										}
										dt.Rows.Add(newRow);
									}
			
								// The bulk copy is enlisted in the same transaction as the delete,
								// so either both take effect or neither does.
								using (SqlBulkCopy copy = new SqlBulkCopy(conn,SqlBulkCopyOptions.Default,trans))
								{
									copy.DestinationTableName = TableName;
									copy.WriteToServer(dt);
								}
								trans.Commit();
								// Changes are accepted only after the commit, so on failure the
								// rows keep their Added/Modified/Deleted state and the save can be
								// retried.
								DataSet.AcceptChanges();
							}
							catch(Exception x)
							{
								trans.Rollback();
								throw x;
							}
						}
					}
				}
				catch(Exception x)
				{
					throw x;
				}
				
			}
			else
			{
				int version = GARRERIAMain.DbMain.UpdateDataSet(
					DataSet, 
					TableName, 
					GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
					GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
					GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField),
					UpdateBehavior.Continue
					);
				// Only this table's changes are accepted, unlike the bulk-copy path, which accepts
				// the whole data set.
				DataSet.Tables[TableName].AcceptChanges();
			}
		}

		public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_PIT_DATA;
        }
		
	}
}
