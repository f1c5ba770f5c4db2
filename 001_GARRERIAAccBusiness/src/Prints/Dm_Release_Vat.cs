/*
 * Builds and fills a DataTable of VAT invoice release rows for printing, keyed by PR_KEY and owned
 * by the shared DataSet that ObjectBase manages. The constructors choose whether LoadData runs; it
 * only fetches the column structure of the sale view. LoadFields then describes those columns to
 * the field manager. The LoadRelease methods later clear the table and refill it from the database
 * for a date range and a release type, so LoadOtherDm must have put DM_ORGANIZATION into the
 * DataSet before a multi-organization load.
 */
using System;
using System.Data;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base;
using System.Data.Common;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccBusiness.Prints
{
    /// <summary>
    /// Class: Dm_Release_Vat
    /// Bảng phát hành hóa đơn GTGT
    /// </summary>
    public partial class Dm_Release_Vat : ObjectBase
    {
        #region System

        /// <summary>
        /// Contructor 1
        /// </summary>
        public Dm_Release_Vat(GARRERIAMain ftsmain)
            : base(ftsmain, DataSetList.Prints.DM_RELEASE_VAT)
        {
            // LoadData runs first so the table's columns exist before LoadFields registers field
            // metadata against TableName.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true the table is left without columns from the sale view, and only the
        /// field list is built.
        /// </summary>
        public Dm_Release_Vat(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DataSetList.Prints.DM_RELEASE_VAT)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet that the caller has already filled, so no query runs here and only the
        /// field metadata is rebuilt.
        /// </summary>
        public Dm_Release_Vat(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DataSetList.Prints.DM_RELEASE_VAT)
        {
            LoadFields();
        }

        /// <summary>
        /// Phương thức tạo lập Field cho DataTable của Entity
        /// </summary>
        public override void LoadFields()
        {
            //Bo tat ca các field
            FieldCollection = new List<FieldInfo>();

            // The key is the only field passed true in the last argument; every other field below
            // passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.pr_key, DbType.Guid, true));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.tran_no, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.tran_id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.tran_date, DbType.Date, false));
            // These columns are named by string because Definition has no constant for them here;
            // the text must match the column names returned by the SELECT in LoadData.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_SERIE", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.prints_id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.pr_detail_id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.pr_detail_name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.address, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.tax_file_number, DbType.String, false));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.organization_id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.amount, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.amount_orig, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.vat_tax_rate, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.vat_tax_amount, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.vat_tax_amount_orig, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.total_amount, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.total_amount_orig, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.currency_id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.exchange_rate, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.exchange_rate_extra, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.contact_person, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.item_id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.description, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_ULS", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.unit_id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.quantity, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.quantity_extra, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.quantity_wh, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.quantity_bill, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.quantity_expected, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.unit_price_orig, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.unit_price, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.unit_price_wh, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.amount_orig, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.amount, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.vat_tax_id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.vat_tax_rate, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.vat_tax_amount_orig, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.vat_tax_amount, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.total_amount_orig, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Definition.total_amount, DbType.Currency, false));
           }

        /// <summary>
        /// Adds the lookup tables the release screen needs, but only when the DataSet does not
        /// already hold them, so repeated calls do not reload them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The "0=1" filter loads DM_PR_DETAIL with its two columns and no rows, giving a
                // structure that can be filled later.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {

                // The LoadReleaseVATFromSale overloads read this table when building the
                // multi-organization filter, so it must be present before they run.
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_ORGANIZATION");
            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads the organization table without checking whether it
        /// already exists.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_ORGANIZATION");
        }
        #endregion

        #region Data Access Methods
        /// <summary>
        /// Phương thức cấp phát dữ liệu cho DataTable DM_RELEASE_VAT
        /// </summary>
        public override void LoadData()
        {
            // WHERE 1=0 returns no rows, so this call only gives the table the view's column set.
            // PR_KEY_CTU is aliased to PR_KEY to match the key field declared in LoadFields.
            String sql = @"SELECT PR_KEY_CTU AS PR_KEY,TRAN_ID, ORGANIZATION_ID, PR_DETAIL_ID, PR_DETAIL_NAME, TRAN_NO,TRAN_DATE,VAT_TRAN_NO, VAT_TRAN_DATE, PRINTS_ID, TEMPLATE_SERIE,VAT_TRAN_SERIE,   ADDRESS, TAX_FILE_NUMBER,  ITEM_ID, DESCRIPTION,DESCRIPTION_ULS, UNIT_ID, QUANTITY, QUANTITY_EXTRA,QUANTITY_WH,QUANTITY_BILL, QUANTITY_EXPECTED, UNIT_PRICE,UNIT_PRICE_ORIG, UNIT_PRICE_WH, AMOUNT, AMOUNT_ORIG, VAT_TAX_ID, VAT_TAX_RATE, VAT_TAX_AMOUNT, VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT, TOTAL_AMOUNT_ORIG,  CONTACT_PERSON  from SALE_ALL_DRAFT_VIEW WHERE 1=0 ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // LoadDataByCommand comes from ObjectBase and fills this entity's table from the
            // command.
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Returns one row per printed document key whose issue and receive quantities are netted.
        /// For any type other than CANCEL, only rows that net to zero are kept. For CANCEL, only
        /// rows with a non-zero net are kept.
        /// </summary>
        public void LoadReleaseVAT(DateTime daystart, DateTime dayend, string printstype)
        {
            // Both queries below append into the same table, so old rows must be removed first or
            // they would be summed into the grouping.
            this.DataTable.Clear();
            // "1=1" lets every later condition be appended with a leading AND, whether or not the
            // organization condition is added.
            string FilterOrganizationID = "1=1";
            // The organization restriction applies only in multi-organization mode and when the
            // user has an organization. Otherwise rows from all organizations are read.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                FilterOrganizationID = FilterOrganizationID + " AND ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + "'";
            }
            // Non-cancel releases look at documents in the DA_PH or DIEU_CHINH print status.
            // CANCEL looks only at CHUA_PH.
            if (printstype != PrintsDeleteType.CANCEL)
            {
                FilterOrganizationID = FilterOrganizationID + " and ((" + Definition.status_prints + @"='" + SalePrintStatus.DA_PH + @"') OR ("+ Definition.status_prints + "='"+ SalePrintStatus.DIEU_CHINH + "'))";
            }
            else
            {
                FilterOrganizationID = FilterOrganizationID + " and " + Definition.status_prints + "='" + SalePrintStatus.CHUA_PH + "'";
            }
            // If the user's organization has no mapping row, wh_group stays empty and the queries
            // match only rows whose warehouse_id is an empty string.
            string wh_group = string.Empty;
            // Rows.Find needs the mapping table to have a primary key; it looks up the row by the
            // user's organization id.
            DataRow r = GARRERIAMain.TableManager.LoadTableDefinition(DataSetList.Base.DM_ORGANIZATION_MAPPING).Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
            if (r != null)
            {
                wh_group = r[Definition.release_warehouse_id].ToString().Replace("'", "''");
            }

            // First pass: rows with issue_receive 'X' are summed with amount, quantity and
            // seri_quantity multiplied by -1, so their totals enter the table as negatives.
            String sql = "select " + Definition.pr_key + ", " + Definition.organization_id + ", " + Definition.tran_id + ", " + Definition.tran_no + ", " + Definition.tran_date + ", " + Definition.pr_detail_id + ", " + Definition.prints_id + ","+ Definition.prints_serie+", "+ Definition.batch_no + ", " + Definition.vat_tran_date + ", " + Definition.status_prints + ", " + Definition.status_mail + ", " + Definition.status_sms + ", "+ Definition.status_convert + ", SUM("+Definition.amount+ " * (-1)) AS "+ Definition.amount + ", SUM("+ Definition.quantity + " * (-1)) AS "+Definition.quantity + @",SUM("+ Definition.seri_quantity + " * (-1)) AS "+ Definition.seri_quantity + "  from PRINTS_VIEW WHERE "+ Definition.issue_receive+@"='X' AND "+ Definition.vat_tran_date+" >= " + Functions.ParseDate(daystart) +" AND "+FilterOrganizationID+" and vat_tran_date <= " + Functions.ParseDate(dayend) + @" and " + Definition.warehouse_id + @" = '"+ wh_group + @"'  GROUP BY "+ Definition.pr_key + ","+ Definition.organization_id + ", " + Definition.tran_id + "," + Definition.tran_no + ", " + Definition.tran_date + ", " + Definition.pr_detail_id + ", " + Definition.prints_id + "," + Definition.prints_serie + ", " + Definition.batch_no + ", " + Definition.vat_tran_date + ", " + Definition.status_prints + ", " + Definition.status_mail + ", " + Definition.status_sms + ", " + Definition.status_convert;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            // Second pass: rows with issue_receive 'N' are summed with their sign kept, over the
            // same date range, status, organization and warehouse filters.
            sql = "select " + Definition.pr_key + ", " + Definition.organization_id + ", " + Definition.tran_id + ", " + Definition.tran_no + ", " + Definition.tran_date + ",  " + Definition.pr_detail_id + ", " + Definition.prints_id + "," + Definition.prints_serie + ", " + Definition.batch_no + ", " + Definition.vat_tran_date + ", " + Definition.status_prints + ", " + Definition.status_mail + ", " + Definition.status_sms + ", "+ Definition.status_convert + ", SUM("+ Definition.amount + ") AS "+Definition.amount + @", SUM("+ Definition.quantity + ") AS "+Definition.quantity +@", SUM("+ Definition.seri_quantity +") AS "+ Definition.seri_quantity + "  from PRINTS_VIEW WHERE "+ Definition.issue_receive+"='N' AND "+ Definition.vat_tran_date + " >= " + Functions.ParseDate(daystart) + " AND " + FilterOrganizationID + " AND vat_tran_date <= " + Functions.ParseDate(dayend) + " and " + Definition.warehouse_id + @" = '" + wh_group + @"'  GROUP BY " + Definition.pr_key + "," + Definition.organization_id + ", " + Definition.tran_id + "," + Definition.tran_no + ", " + Definition.tran_date + ", " + Definition.pr_detail_id + ", " + Definition.prints_id + "," + Definition.prints_serie + ", " + Definition.batch_no + ", " + Definition.vat_tran_date + ", " + Definition.status_prints + ", " + Definition.status_mail + ", " + Definition.status_sms + ", " + Definition.status_convert;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            // Collapses the rows from both passes by the listed key columns, summing amount,
            // quantity and seri_quantity. For example, X quantity 5 (stored as -5) and N quantity
            // 5 give a net quantity of 0. X 5 and N 3 give -2.
            Functions.GroupTableAllowZero(this.DataSet, this.TableName, this.TableName, Definition.pr_key + "," + Definition.organization_id + ",TRAN_NO,TRAN_DATE, " + Definition.pr_detail_id + ", " + Definition.prints_id + ", " + Definition.batch_no + ", " + Definition.vat_tran_date + ", " + Definition.status_prints + ", " + Definition.status_mail + ", " + Definition.status_convert + "", @""+ Definition.amount +"," + Definition.quantity + "," + Definition.seri_quantity + "");

            // Rows are gathered first and deleted afterwards, because deleting while enumerating
            // Rows can change the collection under the loop.
            List<DataRow> lstsdelete = new List<DataRow>();
            // Non-cancel keeps the zero-net rows: a key with net quantity -2 is removed, and one
            // with 0 stays.
            if (printstype != PrintsDeleteType.CANCEL)
            {
                foreach (DataRow r2 in this.DataSet.Tables[this.TableName].Rows)
                {
                    // Reading a column of a row already marked Deleted throws, so those rows are
                    // skipped before quantity is cast to decimal.
                    if ((r2.RowState != DataRowState.Deleted) && (decimal)r2[Definition.quantity] != Decimal.Zero)
                    {
                        lstsdelete.Add(r2);
                    }
                }
                foreach (DataRow r2 in lstsdelete)
                {
                    r2.Delete();
                }


            }
            else
            {
                // CANCEL does the reverse and removes zero-net rows, keeping keys whose issue and
                // receive quantities do not balance.
                foreach (DataRow r2 in this.DataSet.Tables[this.TableName].Rows)
                {
                    if (r2.RowState != DataRowState.Deleted && (decimal)r2[Definition.quantity] == Decimal.Zero)
                    {
                        lstsdelete.Add(r2);
                    }
                }
                foreach (DataRow r2 in lstsdelete)
                {
                    r2.Delete();
                }
            }
           
            // Points the entity at the DataSet's table, since the loads and grouping worked on the
            // table by name in the DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // AcceptChanges commits the deletions, so deleted rows leave the table, and marks the
            // remaining rows unchanged.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads line-level sale rows, one per item line of the sale view, that have a non-empty
        /// VAT invoice number and whose transaction type has USE_EINVOICE set to 1 in
        /// SYS_TRAN_CONFIG. The join below picks which print or PDF records qualify a line.
        /// </summary>
        public void LoadReleaseVATFromSale(DateTime daystart, DateTime dayend, string printstype)
        {
            this.DataTable.Clear();
            string FilterOrganizationID = "1=1";
            // strOrganizationFilter restricts the sale view A. FilterOrganizationID, despite its
            // name, carries the print-status condition used inside the PRINTS subquery.
            string strOrganizationFilter = "1=1";
            string sql = string.Empty;
            // Start dates earlier than this cutoff always take the first branch below, whatever
            // printstype is.
            DateTime minDate = new DateTime(2022, 7, 1);
            // Always added, even when the user's organization id is empty, in which case only rows
            // whose ORGANIZATION_ID is an empty string match.
            strOrganizationFilter += " and ORGANIZATION_ID = '" + this.GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + "'";
            // Needs DM_ORGANIZATION already in this DataSet, which LoadOtherDm provides.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                strOrganizationFilter += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, this.DataSet.Tables[DataSetList.Base.DM_ORGANIZATION]);
            }

            // The print-status choice is the same as in LoadReleaseVAT: DA_PH or DIEU_CHINH for
            // non-cancel, and CHUA_PH for CANCEL.
            if (printstype != PrintsDeleteType.CANCEL)
            {
                FilterOrganizationID = FilterOrganizationID + " and ((" + Definition.status_prints + @"='" + SalePrintStatus.DA_PH + @"') OR (" + Definition.status_prints + "='" + SalePrintStatus.DIEU_CHINH + "'))";
            }
            else
            {
                FilterOrganizationID = FilterOrganizationID + " and " + Definition.status_prints + "='" + SalePrintStatus.CHUA_PH + "'";
            }

            // Branch order: a start before the cutoff goes to the PRINTS join. Otherwise DELETE
            // goes to the PDF_FILE join, and every other type goes to the PRINTS join again.
            if (daystart < minDate)
            {
                // The CASE maps each print record to its PR_KEY_EINVOICE when that is not
                // Guid.Empty, and otherwise to its own PR_KEY. Sale lines then join on whichever
                // key applies, and the GROUP BY collapses duplicate print records to one match per
                // key and status combination.
                sql = @"SELECT PR_KEY_CTU AS PR_KEY,TRAN_ID, A.ORGANIZATION_ID, PR_DETAIL_ID, PR_DETAIL_NAME, TRAN_NO,TRAN_DATE,VAT_TRAN_NO, VAT_TRAN_DATE, PRINTS_ID, TEMPLATE_SERIE,VAT_TRAN_SERIE,   ADDRESS, TAX_FILE_NUMBER,  ITEM_ID, DESCRIPTION,DESCRIPTION_ULS, UNIT_ID, QUANTITY, QUANTITY_EXTRA,QUANTITY_WH,QUANTITY_BILL, QUANTITY_EXPECTED, UNIT_PRICE,UNIT_PRICE_ORIG, UNIT_PRICE_WH, AMOUNT, AMOUNT_ORIG, VAT_TAX_ID, VAT_TAX_RATE, VAT_TAX_AMOUNT, VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT, TOTAL_AMOUNT_ORIG,  CONTACT_PERSON  from SALE_ALL_DRAFT_VIEW A INNER JOIN (SELECT CASE WHEN PR_KEY_EINVOICE <> '" + Guid.Empty + "' THEN PR_KEY_EINVOICE ELSE PR_KEY END AS PR_KEY, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD FROM PRINTS WHERE VAT_TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND " + FilterOrganizationID + " and vat_tran_date <= " + Functions.ParseDate(dayend) + @" AND STATUS_PRINTS <> '' GROUP BY PR_KEY,PR_KEY_EINVOICE, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD) B ON A.PR_KEY_CTU = B.PR_KEY  WHERE " + strOrganizationFilter + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND vat_tran_date <= " + Functions.ParseDate(dayend) + " and EXISTS(SELECT 'TRUE' FROM SYS_TRAN_CONFIG WHERE A.tran_id = SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='USE_EINVOICE' AND CONFIG_VALUE='1') AND VAT_TRAN_NO <> '' ";
            }
            else if (printstype == PrintsDeleteType.DELETE)
            {
                // DELETE at or after the cutoff joins PDF_FILE rows with STATUS 'KOHOPLE' instead
                // of PRINTS, so the print-status filter is not used here. Sale rows with A.STATUS
                // 'UNPOSTED' are also excluded.
                sql = @"SELECT PR_KEY_CTU AS PR_KEY,TRAN_ID, A.ORGANIZATION_ID, PR_DETAIL_ID, PR_DETAIL_NAME, TRAN_NO,TRAN_DATE,VAT_TRAN_NO, VAT_TRAN_DATE, PRINTS_ID, TEMPLATE_SERIE,VAT_TRAN_SERIE,   ADDRESS, TAX_FILE_NUMBER,  ITEM_ID, DESCRIPTION,DESCRIPTION_ULS, UNIT_ID, QUANTITY, QUANTITY_EXTRA,QUANTITY_WH,QUANTITY_BILL, QUANTITY_EXPECTED, UNIT_PRICE,UNIT_PRICE_ORIG, UNIT_PRICE_WH, AMOUNT, AMOUNT_ORIG, VAT_TAX_ID, VAT_TAX_RATE, VAT_TAX_AMOUNT, VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT, TOTAL_AMOUNT_ORIG,  CONTACT_PERSON  from SALE_ALL_DRAFT_VIEW A INNER JOIN (SELECT PR_KEY, STATUS, VERIFICATION_CODE FROM PDF_FILE WHERE VAT_TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND  vat_tran_date <= " + Functions.ParseDate(dayend) + @" AND STATUS = 'KOHOPLE') B ON A.PR_KEY_CTU = B.PR_KEY  WHERE " + strOrganizationFilter + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND vat_tran_date <= " + Functions.ParseDate(dayend) + " and EXISTS(SELECT 'TRUE' FROM SYS_TRAN_CONFIG WHERE A.tran_id = SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='USE_EINVOICE' AND CONFIG_VALUE='1') AND VAT_TRAN_NO <> '' AND A.STATUS <> 'UNPOSTED'";
            }
            else
            {
                // The same PRINTS join as the first branch, applied to non-DELETE types from the
                // cutoff onward.
                sql = @"SELECT PR_KEY_CTU AS PR_KEY,TRAN_ID, A.ORGANIZATION_ID, PR_DETAIL_ID, PR_DETAIL_NAME, TRAN_NO,TRAN_DATE,VAT_TRAN_NO, VAT_TRAN_DATE, PRINTS_ID, TEMPLATE_SERIE,VAT_TRAN_SERIE,   ADDRESS, TAX_FILE_NUMBER,  ITEM_ID, DESCRIPTION,DESCRIPTION_ULS, UNIT_ID, QUANTITY, QUANTITY_EXTRA,QUANTITY_WH,QUANTITY_BILL, QUANTITY_EXPECTED, UNIT_PRICE,UNIT_PRICE_ORIG, UNIT_PRICE_WH, AMOUNT, AMOUNT_ORIG, VAT_TAX_ID, VAT_TAX_RATE, VAT_TAX_AMOUNT, VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT, TOTAL_AMOUNT_ORIG,  CONTACT_PERSON  from SALE_ALL_DRAFT_VIEW A INNER JOIN (SELECT CASE WHEN PR_KEY_EINVOICE <> '" + Guid.Empty + "' THEN PR_KEY_EINVOICE ELSE PR_KEY END AS PR_KEY, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD FROM PRINTS WHERE VAT_TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND " + FilterOrganizationID + " and vat_tran_date <= " + Functions.ParseDate(dayend) + @" AND STATUS_PRINTS <> '' GROUP BY PR_KEY, PR_KEY_EINVOICE, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD) B ON A.PR_KEY_CTU = B.PR_KEY  WHERE " + strOrganizationFilter + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND vat_tran_date <= " + Functions.ParseDate(dayend) + " and EXISTS(SELECT 'TRUE' FROM SYS_TRAN_CONFIG WHERE A.tran_id = SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='USE_EINVOICE' AND CONFIG_VALUE='1') AND VAT_TRAN_NO <> '' ";
            }

            // LoadDataSet appends into TableName, which is why the table was cleared at the start
            // of the method.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks the loaded rows unchanged, so they are not treated as new rows waiting to be
            // saved.
            this.DataTable.AcceptChanges();

        }

        /// <summary>
        /// Narrower variant that takes only DA_PH print records, can be limited to one
        /// pr_detail_id, and excludes lines that carry a replace or adjust key. It also applies an
        /// e-invoice form check through DM_PRINTS, PRINTS_RECEIPT_DETAIL and PDF_FILE.
        /// </summary>
        public void LoadReleaseVATFromSale(DateTime daystart, DateTime dayend, string printstype, string pr_detail_id)
        {
            this.DataTable.Clear();
            string FilterOrganizationID = "1=1";
            string strOrganizationFilter = "1=1";
            string sql = string.Empty;

            // Column names are qualified with the A alias because this query also joins DM_PRINTS.
            strOrganizationFilter += " and A." + Definition.organization_id + " = '" + this.GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + "'";
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                // The shared organization filter writes bare ORGANIZATION_ID, which the Replace
                // turns into A.ORGANIZATION_ID for this joined query.
                strOrganizationFilter += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, this.DataSet.Tables[DataSetList.Base.DM_ORGANIZATION]).Replace("ORGANIZATION_ID", "A.ORGANIZATION_ID");
            }
            // When pr_detail_id is null or empty, no customer condition is added and all matching
            // customers are returned.
            if (!string.IsNullOrEmpty(pr_detail_id))
            {
                // The value goes in as a named parameter instead of text, using the
                // provider-specific parameter prefix from BuildParameterName.
                strOrganizationFilter += " AND A." + Definition.pr_detail_id + " = " + GARRERIAMain.BuildParameterName("pr_detail_id");
            }
            // Unlike the other loaders, DIEU_CHINH records are not included, whatever the release
            // type.
            FilterOrganizationID = FilterOrganizationID + " and (" + Definition.status_prints + @"='" + SalePrintStatus.DA_PH + @"')";
            // A line passes the final condition when both EXISTS checks hold (a CDDU receipt
            // detail for its PRINTS_ID and a PDF_FILE row with STATUS 'CQT'), or when
            // DM_PRINTS.XML_TYPE differs from 'XMLTT78'. Because of the LEFT JOIN, a line with no
            // DM_PRINTS row has a NULL XML_TYPE, the comparison is not true, and the line can pass
            // only through the EXISTS pair.
            sql = @"SELECT PR_KEY_CTU AS PR_KEY,TRAN_ID, A." + Definition.organization_id + @", PR_DETAIL_ID, A.PR_DETAIL_NAME, TRAN_NO,TRAN_DATE,VAT_TRAN_NO, VAT_TRAN_DATE, A.PRINTS_ID, TEMPLATE_SERIE,VAT_TRAN_SERIE,   A.ADDRESS, A.TAX_FILE_NUMBER,  ITEM_ID, DESCRIPTION,DESCRIPTION_ULS, A.UNIT_ID, QUANTITY, QUANTITY_EXTRA,QUANTITY_WH,QUANTITY_BILL, QUANTITY_EXPECTED, UNIT_PRICE,UNIT_PRICE_ORIG, UNIT_PRICE_WH, AMOUNT, AMOUNT_ORIG, VAT_TAX_ID, VAT_TAX_RATE, VAT_TAX_AMOUNT, VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT, TOTAL_AMOUNT_ORIG,  CONTACT_PERSON  from SALE_ALL_DRAFT_VIEW A LEFT JOIN DM_PRINTS ON A.PRINTS_ID = DM_PRINTS.PRINTS_ID INNER JOIN (SELECT CASE WHEN PR_KEY_EINVOICE <> '" + Guid.Empty + "' THEN PR_KEY_EINVOICE ELSE PR_KEY END AS PR_KEY, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD FROM PRINTS WHERE VAT_TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND " + FilterOrganizationID + " and vat_tran_date <= " + Functions.ParseDate(dayend) + @" AND STATUS_PRINTS <> '' GROUP BY PR_KEY,PR_KEY_EINVOICE, STATUS_PRINTS, STATUS_MAIL, STATUS_CONVERT, VERIFICATION_CODE,BATCH_NO_OLD) B ON A.PR_KEY_CTU = B.PR_KEY  WHERE " + strOrganizationFilter + " AND VAT_TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND vat_tran_date <= " + Functions.ParseDate(dayend) + " and EXISTS(SELECT 'TRUE' FROM SYS_TRAN_CONFIG WHERE A.tran_id = SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='USE_EINVOICE' AND CONFIG_VALUE='1') AND VAT_TRAN_NO <> ''  AND ((EXISTS(SELECT 'TRUE' FROM PRINTS_RECEIPT_DETAIL LEFT JOIN PRINTS_RECEIPT ON PRINTS_RECEIPT_DETAIL.FR_KEY = PRINTS_RECEIPT.PR_KEY WHERE PRINTS_ID = A.PRINTS_ID AND PRINTS_RECEIPT_DETAIL.METHOD_FORM = 'CDDU')  AND EXISTS(SELECT 'TRUE' FROM PDF_FILE WHERE PR_KEY = A.PR_KEY_CTU AND STATUS = 'CQT')) OR (DM_PRINTS.XML_TYPE <> 'XMLTT78')) AND A.REPLACE_PR_KEY = '" + Guid.Empty + "' AND A.ADJUST_PR_KEY = '" + Guid.Empty + "'";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is added even when pr_detail_id is empty and the SQL has no
            // placeholder for it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_detail_id", DbType.String, pr_detail_id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Leaves the loaded lines in the Unchanged state.
            this.DataTable.AcceptChanges();

        }
        #endregion
    }
}
