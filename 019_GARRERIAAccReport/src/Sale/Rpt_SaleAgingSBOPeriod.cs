/*
 * Extends the SBO sale aging report with opening-balance rows. After the base calculation fills
 * Template_Table_Tmp, CalculateReport points ReportPeriod at earlier ranges, queries the sale data
 * again and turns it into remaining and overdue amounts per sale. For each sale it finds the SBO
 * detail row whose approve-to-release window covers the sale date, which supplies a payment term
 * and credit limit, and it derives a payment date from that term's type. A first pass runs up to
 * the day before the current year starts, and a second pass runs only when the report does not
 * start on that day. Rows from both passes are appended to Template_Table_Tmp with their overdue
 * figure moved into opening columns, and ReportPeriod is then restored.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using System.Data;
using GARRERIA.Base.Classes;
using System.Windows.Forms;


namespace GARRERIA.AccReport.Sale
{
	/// <summary>
	/// Declares no fields of its own and relies on state from Rpt_SaleAgingSBO: DataSet,
	/// ReportPeriod, mps_tt, mCreditLimit, Print_Style, sys_reportfield and the Template_Table_Tmp
	/// name.
	/// </summary>
	[Serializable]
	public class Rpt_SaleAgingSBOPeriod : Rpt_SaleAgingSBO
    {
		
		/// <summary>
		/// Forwards all five arguments unchanged to the base constructor and adds no setup of its
		/// own.
		/// </summary>
		public Rpt_SaleAgingSBOPeriod(string ma_baocao, GARRERIAMain garreriaMain, string ps_tt, bool creditlimit, bool bymonth)
            : base(ma_baocao,garreriaMain, ps_tt, creditlimit,bymonth)
		{
		
		}

        /// <summary>
        /// Reads ReportPeriod at entry as the requested range. The method overwrites it twice while
        /// working and puts the saved value back only at its last line, so an exception part way
        /// through leaves a temporary period in place.
        /// </summary>
        public override void CalculateReport()
        {
            // The base calculation must run first, because Template_Table_Tmp has to exist before
            // the columns below are added to it. The rows built later go into that same table. The
            // Tables indexer returns null for an unknown name, so a missing table makes the next
            // Columns.Add throw.
            base.CalculateReport();
            //Them truong cho qua trinh tinh da nam
            DataColumn Col = new DataColumn("OVERDUE_AMOUNT_YEAR_START", System.Type.GetType("System.Decimal"));
            // Both opening columns default to 0, and adding a column with a DefaultValue gives
            // existing rows that value. Rows already in the table therefore read as having no
            // opening overdue amount.
            Col.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);
            Col = new DataColumn("OVERDUE_AMOUNT_START", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(Col);
            

            //Lay khoang thoi gian in bao cao
            ReportPeriod RPTmp = this.ReportPeriod;

            //Lay du lieu ve
            DataTable SBODetail_DT = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(
                    "SELECT APPROVE_DATE,RELEASE_DATE,PR_DETAIL_ID,ITEM_CLASS1_ID, SUM(SBO_DETAIL.CREDIT_LIMIT) AS CREDIT_LIMIT,"
            + "SBO_DETAIL.PAYMENT_TERM_ID "
            + "FROM SBO INNER JOIN SBO_DETAIL ON SBO.PR_KEY=SBO_DETAIL.FR_KEY "
            + "LEFT JOIN DM_ITEM ON SBO_DETAIL.ITEM_ID=DM_ITEM.ITEM_ID "
            + "WHERE APPROVE_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " "
            + "GROUP BY APPROVE_DATE,RELEASE_DATE,PR_DETAIL_ID,ITEM_CLASS1_ID,SBO_DETAIL.PAYMENT_TERM_ID")
            , "SBO");

            // The SBO detail above is loaded once, while ReportPeriod is still the caller's, so it
            // holds approvals up to the requested period's end. It is filtered per sale in both
            // passes, and the three definition tables loaded here are likewise shared by both
            // passes.
            DataTable PaymentTerm_DT = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_PAYMENT_TERM");
            DataTable Organization_DT = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            // Item_DT and PaymentTerm_DT are searched with Rows.Find, which works on a primary key
            // and throws MissingPrimaryKeyException if the loaded table has none.
            DataTable Item_DT = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_CLASS1_ID", "1=1");
            
            //Khoang thoi gian xac dinh nam dau
            this.ReportPeriod = new ReportPeriod(string.Empty,this.GARRERIAMain.DayStartOfFirstYear,this.GARRERIAMain.DayStartOfCurrentYear.AddDays(-1) ,this.GARRERIAMain.DayStartOfCurrentYear.AddDays(-1), this.GARRERIAMain.DayStartOfCurrentYear);
            
            //Tinh so lieu nam dau
            string Query_Name = "TMP";
            // At this point ReportPeriod is the first-pass period, built to end the day before the
            // current year starts. The PR_PAYMENT_DETAIL system setting picks the detailed or the
            // summary query. Either one must leave a table named TMP in the DataSet, because the
            // expression columns below are added to it.
            if (Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL")))                   
            {
                this.QueryDataDetail(Query_Name, string.Empty, string.Empty);
            }
            else
            {
                this.QueryData(Query_Name, string.Empty, string.Empty);
            }
            // Expression columns are evaluated per TMP row. With SALE_AMOUNT 1000, ADJUSTED_AMOUNT
            // 50 and PAYMENT_AMOUNT 300 the remainder is 750, and a null operand makes the result
            // null.
            Col = new DataColumn("REMAIN_AMOUNT", System.Type.GetType("System.Decimal"),
                "SALE_AMOUNT  + ADJUSTED_AMOUNT - PAYMENT_AMOUNT");
            this.DataSet.Tables[Query_Name].Columns.Add(Col);

            // The ORIG remainder leaves out adjustments and subtracts PAYMENT_AMOUNT_EQUIVALENT.
            // For example, 500 minus 200 leaves 300.
            Col = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"),
                "SALE_AMOUNT_ORIG   - PAYMENT_AMOUNT_EQUIVALENT");
            this.DataSet.Tables[Query_Name].Columns.Add(Col);

            // The EXTRA remainder follows the same sale-plus-adjusted-minus-payment pattern on the
            // EXTRA columns.
            Col = new DataColumn("REMAIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"),
                "SALE_AMOUNT_EXTRA   + ADJUSTED_AMOUNT_EXTRA - PAYMENT_AMOUNT_EXTRA");
            this.DataSet.Tables[Query_Name].Columns.Add(Col);
            
            // Groups TMP into a new table named DAUNAM on the listed key columns, which include
            // the sale document fields, with the three remainder columns as the value list.
            // Everything after this works on DAUNAM.
            Functions.GroupTable(this.DataSet, "TMP", "DAUNAM",
                "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_CLASS_ID,ITEM_CLASS_ID,SALE_PR_KEY, SALE_TRAN_ID,SALE_TRAN_DATE,SALE_TRAN_NO,SALE_CURRENCY_ID,SALE_ITEM_ID",
                "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");

            // RPT is another reference to DAUNAM, so the columns added below through the DataSet
            // are visible through it as well.
            DataTable RPT = this.DataSet.Tables["DAUNAM"];
            //Bo sung truong cho Tuoi No
            Col = new DataColumn("DUE_DATE", System.Type.GetType("System.DateTime"));
            // DUE_DATE has no default. The loop sets it on every row, to either the sale date or
            // the computed payment date.
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

            // The overdue amounts and the C1 to C5 buckets start at 0. Nothing in this method
            // assigns the buckets, so they stay 0, and summing them in the credit-limit grouping
            // still gives 0.
            Col = new DataColumn("OVERDUE_AMOUNT", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

            Col = new DataColumn("OVERDUE_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

            Col = new DataColumn("C1", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("C2", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("C3", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("C4", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("C5", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

            Col = new DataColumn("C1_EXTRA", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("C2_EXTRA", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("C3_EXTRA", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("C4_EXTRA", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("C5_EXTRA", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

            // ITEM_CLASS1_ID is always assigned in the loop. PAYMENT_TERM_ID keeps this empty
            // default when no SBO detail row covers the sale.
            Col = new DataColumn("ITEM_CLASS1_ID", System.Type.GetType("System.String"));
            Col.DefaultValue = string.Empty;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            
            Col = new DataColumn("PAYMENT_TERM_ID", System.Type.GetType("System.String"));
            Col.DefaultValue = string.Empty;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            
            // CREDIT_LIMIT stays 0 for a sale with no covering SBO detail row.
            Col = new DataColumn("CREDIT_LIMIT", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

            Col = new DataColumn("PAYMENT_DATE", System.Type.GetType("System.DateTime"));
            Col.DefaultValue = new DateTime(1900, 1, 1);
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            
            // Each grouped sale row is filled in place, in this order: the organization is
            // rewritten, the item class is resolved, SBO terms are attached, then the payment
            // date, due date and overdue amount are set.
            foreach (DataRow row in RPT.Rows)
            {
                // Rewrites ORGANIZATION_ID with the value GetCompanyParentOrganization returns for
                // it from Organization_DT. Rows that map to the same value then fall together when
                // the credit-limit option regroups by ORGANIZATION_ID.
                row["ORGANIZATION_ID"] = Dm_Organization.GetCompanyParentOrganization(Organization_DT, row["ORGANIZATION_ID"].ToString());
                // Rows.Find returns null when no item has this key, and the else branch then
                // leaves ITEM_CLASS1_ID empty.
                DataRow ItemRow = Item_DT.Rows.Find(row["SALE_ITEM_ID"]);
                if (ItemRow != null)
                {
                    row["ITEM_CLASS1_ID"] = ItemRow["ITEM_CLASS1_ID"];
                    // SALE_ITEM_ID is blanked in both branches once the class has been read, so
                    // rows no longer differ by item, only by ITEM_CLASS1_ID.
                    row["SALE_ITEM_ID"] = string.Empty;
                }
                else
                {
                    row["ITEM_CLASS1_ID"] = string.Empty;
                    row["SALE_ITEM_ID"] = string.Empty;
                }
                // Keeps SBO detail rows with the same PR_DETAIL_ID and item class whose
                // APPROVE_DATE is on or before the sale date and whose RELEASE_DATE is on or after
                // it, newest approval first. If rows approved on the 1st and on the 15th of a
                // month both span a sale on the 20th, dv[0] is the one from the 15th.
                DataView dv = new DataView(SBODetail_DT, "PR_DETAIL_ID='" + row["PR_DETAIL_ID"] + "' and ITEM_CLASS1_ID='" + row["ITEM_CLASS1_ID"] +
                    "' AND APPROVE_DATE <=" + Functions.ParseDateFilter((DateTime)row["SALE_TRAN_DATE"]) +
                    " AND RELEASE_DATE >="+ Functions.ParseDateFilter((DateTime)row["SALE_TRAN_DATE"])
                    , "APPROVE_DATE DESC", DataViewRowState.CurrentRows);
                // Only the first, newest match is used, and any further covering rows are ignored.
                if (dv.Count > 0)
                {
                    row["PAYMENT_TERM_ID"] = dv[0]["PAYMENT_TERM_ID"];
                    row["CREDIT_LIMIT"] = dv[0]["CREDIT_LIMIT"];
                }

                // The term values start at 0 and DueDateType starts empty. When no term row is
                // found, none of the date branches below matches and the payment date stays the
                // sale date.
                int DueAge1 = 0;
                int DueAge2 = 0;
                int PeriodIQ = 0;
                int PeriodIIQ = 0;
                int PeriodIIIQ = 0;
                int PeriodIVQ = 0;
                string DueDateType = string.Empty;
                // The casts below unbox to int, so each term column must hold Int32 values. DBNull
                // or another numeric type throws InvalidCastException.
                DataRow PaymentTermRow = PaymentTerm_DT.Rows.Find(row["PAYMENT_TERM_ID"]);
                if (PaymentTermRow != null)
                {
                    DueDateType = PaymentTermRow["DUE_DATE_TYPE"].ToString();
                    // A term with an empty DUE_DATE_TYPE is treated as a plain number of days.
                    if (DueDateType == string.Empty) DueDateType = DateType.DAY;
                    DueAge1 = (int)PaymentTermRow["DUE_DAYS"];
                    DueAge2 = (int)PaymentTermRow["DUE_DAYS1"];
                    PeriodIQ = (int)PaymentTermRow["PAYMENT_DAY_SAME_MONTH"];
                    PeriodIIQ = (int)PaymentTermRow["PAYMENT_DAY_NEXT_MONTH"];
                    PeriodIIIQ = (int)PaymentTermRow["PAYMENT_DAY_NEXT_MONTH1"];
                    PeriodIVQ = (int)PaymentTermRow["PAYMENT_DAY_NEXT_MONTH2"];
                }

                //xac dinh ngay thanh toan
                DateTime payment_date = (DateTime)row["SALE_TRAN_DATE"];
                // DAY adds DueAge1 days, so a sale on 10 April with 30 is due 10 May. MONTH adds
                // DueAge1 months, and AddMonths clamps to the month's length, so 31 January plus
                // one month gives the last day of February.
                if (DueDateType == DateType.DAY)
                {
                    //TRA sau so ngay
                    payment_date = ((DateTime)row["SALE_TRAN_DATE"]).AddDays(DueAge1);
                }
                else if (DueDateType == DateType.MONTH)
                { 
                    //TRA sau so thang
                    payment_date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(DueAge1);
                }
                else if (DueDateType == DateType.FIXED_DATE_NEXT_MONTH)
                { 
                    //tra sau so ngay trong thang tiep
                    DateTime next_month = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                    // The day is taken from DueAge1. A sale on 20 January with 10 gives 10
                    // February. A value past the month's last day falls on that last day.
                    payment_date = new DateTime(next_month.Year, next_month.Month, Math.Min(DueAge1, DateTime.DaysInMonth(next_month.Year, next_month.Month)));
                }
                else if (DueDateType == DateType.FIXED_DATE_THIS_MONTH)
                {
                    //tra vao ngay nao do
           
                    DateTime date = (DateTime)row["SALE_TRAN_DATE"];
                    // With DueAge1 25, a sale on the 10th is due on the 25th of the same month,
                    // and a sale on the 25th or later rolls to the 25th of the next month.
                    // Math.Min keeps the day inside short months, so DueAge1 31 in a 30-day month
                    // gives the 30th. DueAge1 must be at least 1, since a day of 0 makes the
                    // DateTime constructor throw.
                    if (date.Day >= DueAge1)
                    { 
                        //ngay gio qua so ngay quy dinh
                        date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                        payment_date = new DateTime(date.Year, date.Month, Math.Min(DueAge1, DateTime.DaysInMonth(date.Year, date.Month)));
                    }
                    else
                    {
                        payment_date = new DateTime(date.Year, date.Month, Math.Min(DueAge1, DateTime.DaysInMonth(date.Year, date.Month)));
                    }
                }
                else if (DueDateType == DateType.FIXED_DATE_THIS_MONTH_NEXT_MONTH)
                {
                    // DueAge1 serves only as the cut-off day here, and the due day itself comes
                    // from PeriodIQ or PeriodIIQ. Those day numbers are not clamped, so each must
                    // lie between 1 and the length of the month it lands in, or the DateTime
                    // constructor throws ArgumentOutOfRangeException.
                    DateTime date = (DateTime)row["SALE_TRAN_DATE"];
                    if (date.Day > DueAge1)
                    {
                        date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                        payment_date = new DateTime(date.Year, date.Month, PeriodIIQ);
                    }
                    else
                    {
                        payment_date = new DateTime(date.Year, date.Month, PeriodIQ);
                    }
                }
                else if (DueDateType == DateType.FIXED_DATE_NEXT_MONTH1)
                {
                    // Always pays in the month after the sale. A sale day after DueAge1 takes
                    // PeriodIIQ, and a day up to DueAge1 takes PeriodIIIQ. With DueAge1 15,
                    // PeriodIIQ 25 and PeriodIIIQ 10, a sale on 12 March is due 10 April and a
                    // sale on 20 March is due 25 April.
                    DateTime date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                    if (((DateTime)row["SALE_TRAN_DATE"]).Day > DueAge1)
                    {
                        payment_date = new DateTime(date.Year, date.Month, PeriodIIQ);
                    }
                    else
                    {
                        payment_date = new DateTime(date.Year, date.Month, PeriodIIIQ);
                    }
                }
                else if (DueDateType == DateType.FIXED_DATE_NEXT_MONTH2)
                {
                    // Splits the sale month into three bands, all paid the next month. Days up to
                    // DueAge1 take PeriodIIQ, days up to DueAge2 take PeriodIIIQ, and later days
                    // take PeriodIVQ. With DueAge1 10 and DueAge2 20, sales on the 5th, 15th and
                    // 25th take those three days in turn. If DueAge2 is not above DueAge1, the
                    // middle band is empty.
                    DateTime date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                    int sale_day = ((DateTime)row["SALE_TRAN_DATE"]).Day;
                    if (sale_day <= DueAge1)
                    {
                        payment_date = new DateTime(date.Year, date.Month, PeriodIIQ);
                    }
                    else if (sale_day <= DueAge2)
                    {
                        payment_date = new DateTime(date.Year, date.Month, PeriodIIIQ);
                    }
                    else
                    {
                        payment_date = new DateTime(date.Year, date.Month, PeriodIVQ);
                    }
                }

                //gan gia tri cac truong
                //xac dinh ngay thanh toan
                row["PAYMENT_DATE"] = payment_date;
                // In the PS style the due date is the sale date and the whole remainder counts as
                // overdue, whatever the term. Otherwise the due date is the payment date, and the
                // remainder is overdue only when that date is on or before ReportPeriod.DayEnd.
                // DayEnd here belongs to the temporary first-pass period, not the caller's, and a
                // date equal to it counts as overdue.
                if (mps_tt == "PS")
                {
                    //PS cong no phat khong quan tam ngay den han
                    row["DUE_DATE"] = row["SALE_TRAN_DATE"];

                    //Phat sinh bao nhieu la cong no qua han bay nhieu
                    row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];//Neu giao dich qua han da phan tich bao no
                    row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                }
                else            
                {
                    //Cac loai bao cao con lai phai xet den ngay den han thanh toan
                    row["DUE_DATE"] = row["PAYMENT_DATE"];
                    //conloai bao cao cong no den han khac khong (giao dich cong no va ngay den han lon hon ngay ket thuc
                    if (DateTime.Compare((DateTime)row["DUE_DATE"], ReportPeriod.DayEnd) <= 0)
                    {
                        //phan tich da no
                        row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                        row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        //chua den han nen gan o der gia tri ben du no qua han = 0
                        row["OVERDUE_AMOUNT"] = 0;
                        row["OVERDUE_AMOUNT_EXTRA"] = 0;
                    }
                }

            }
            // With the credit-limit option, DAUNAM is regrouped onto itself on organization,
            // account, PR_DETAIL_ID, PR_DETAIL_CLASS_ID and ITEM_CLASS1_ID. Amounts, CREDIT_LIMIT
            // and the buckets are listed as value columns across the sales that collapse together.
            if (mCreditLimit) //Bao cao no vuot han muc tin dung
            {
                GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, "DAUNAM", "DAUNAM",
                    "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_CLASS_ID,ITEM_CLASS1_ID",
                    "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA,OVERDUE_AMOUNT,OVERDUE_AMOUNT_EXTRA,"
                        + "CREDIT_LIMIT,C1,C1_EXTRA,C2,C2_EXTRA,C3,C3_EXTRA,C4,C4_EXTRA,C5,C5_EXTRA");

                //cong no trong han muc tin dung
                Col = new DataColumn("WITHIN_CREDIT_AMOUNT", System.Type.GetType("System.Decimal"));
                // WITHIN_CREDIT_AMOUNT and OVER_CREDIT_AMOUNT are only added here and stay at 0.
                // They exist on DAUNAM only when the credit-limit option is on, which changes the
                // column layout that is later copied into the template.
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                //cong no vuot han muc tin dung
                Col = new DataColumn("OVER_CREDIT_AMOUNT", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            }

            //Them bot cac truong cho da nam
            Col = new DataColumn("OVERDUE_AMOUNT_YEAR_START", System.Type.GetType("System.Decimal"));
            // The two opening columns go last on DAUNAM, matching the pair added to
            // Template_Table_Tmp at the start.
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
            Col = new DataColumn("OVERDUE_AMOUNT_START", System.Type.GetType("System.Decimal"));
            Col.DefaultValue = 0;
            this.DataSet.Tables["DAUNAM"].Columns.Add(Col);


            // Turns each DAUNAM row into a template row that carries only opening figures. The
            // overdue amount moves into the opening columns, and the period amounts are zeroed so
            // that these rows contribute through the opening columns alone.
            foreach (DataRow row in this.DataSet.Tables["DAUNAM"].Rows)
            {
                DataRow newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // OVERDUE_AMOUNT_YEAR_START receives the amount that was overdue as of the day
                // before the current year starts.
                row["OVERDUE_AMOUNT_YEAR_START"] = row["OVERDUE_AMOUNT"];
                // OVERDUE_AMOUNT_START gets the same figure only when the report begins on the
                // current-year start, because then the opening of the year is also the opening of
                // the report. Otherwise it stays 0 here and the second pass supplies it.
                if (this.GARRERIAMain.DayStartOfCurrentYear == RPTmp.DayStart)
                {
                    //Neu la ky dau cua nam
                    row["OVERDUE_AMOUNT_START"] = row["OVERDUE_AMOUNT"];                
                }
 
                //Gan bang cac chi tieu
                row["OVERDUE_AMOUNT"] = 0;
                row["OVERDUE_AMOUNT_EXTRA"] = 0;
                row["REMAIN_AMOUNT"] = 0;
                row["REMAIN_AMOUNT_EXTRA"] = 0;
                row["REMAIN_AMOUNT_ORIG"] = 0;
                
                //Chuyen vao bang du lieu
                newRow.ItemArray = (object[])(row.ItemArray.Clone());
                // ItemArray assigns values by column position, not by name, so the copy above
                // relies on DAUNAM's column order lining up with Template_Table_Tmp's. A source
                // array longer than the template's column count makes the assignment throw, and
                // Clone gives the new row its own array.
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
            }


            //Tinh nam tai chinh 
            if (this.GARRERIAMain.DayStartOfCurrentYear != RPTmp.DayStart)
            {
                //Xoa bo bang da nam khi ket thuc kỳ da nam
                this.DataSet.Tables["DAUNAM"].Clear();
                // The block runs only when the report does not start on the current-year start.
                // DAUNAM is cleared and removed so the grouping below can create a table of that
                // name again. ReportPeriod is then set to a temporary period reaching the day
                // before the caller's start date.
                this.DataSet.Tables.Remove("DAUNAM");


                //Khoang thoi gian xac dinh nam dau
                this.ReportPeriod = new ReportPeriod(string.Empty, this.GARRERIAMain.DayStartOfFirstYear,
                        this.GARRERIAMain.DayStartOfCurrentYear, RPTmp.DayStart.AddDays(-1), this.GARRERIAMain.DayStartOfCurrentYear);

                //Tinh so lieu nam dau
                Query_Name = "TMP";
                // Repeats the first pass's query choice and the three expression columns on TMP,
                // now under the second temporary period.
                if (Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL")))
                {
                    this.QueryDataDetail(Query_Name, string.Empty, string.Empty);
                }
                else
                {
                    this.QueryData(Query_Name, string.Empty, string.Empty);
                }
                Col = new DataColumn("REMAIN_AMOUNT", System.Type.GetType("System.Decimal"),
                    "SALE_AMOUNT  + ADJUSTED_AMOUNT - PAYMENT_AMOUNT");
                this.DataSet.Tables[Query_Name].Columns.Add(Col);

                Col = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"),
                    "SALE_AMOUNT_ORIG   - PAYMENT_AMOUNT_EQUIVALENT");
                this.DataSet.Tables[Query_Name].Columns.Add(Col);

                Col = new DataColumn("REMAIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"),
                    "SALE_AMOUNT_EXTRA   + ADJUSTED_AMOUNT_EXTRA - PAYMENT_AMOUNT_EXTRA");
                this.DataSet.Tables[Query_Name].Columns.Add(Col);

                Functions.GroupTable(this.DataSet, "TMP", "DAUNAM",
                    "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_CLASS_ID,ITEM_CLASS_ID,SALE_PR_KEY, SALE_TRAN_ID,SALE_TRAN_DATE,SALE_TRAN_NO,SALE_CURRENCY_ID,SALE_ITEM_ID",
                    "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");

                // RPT is re-pointed at the newly grouped DAUNAM, since the earlier reference
                // belongs to the removed table.
                RPT = this.DataSet.Tables["DAUNAM"];
                //Bo sung truong cho Tuoi No
                Col = new DataColumn("DUE_DATE", System.Type.GetType("System.DateTime"));
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                Col = new DataColumn("OVERDUE_AMOUNT", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                Col = new DataColumn("OVERDUE_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                Col = new DataColumn("C1", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("C2", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("C3", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("C4", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("C5", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                Col = new DataColumn("C1_EXTRA", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("C2_EXTRA", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("C3_EXTRA", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("C4_EXTRA", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("C5_EXTRA", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                Col = new DataColumn("ITEM_CLASS1_ID", System.Type.GetType("System.String"));
                Col.DefaultValue = string.Empty;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                Col = new DataColumn("PAYMENT_TERM_ID", System.Type.GetType("System.String"));
                Col.DefaultValue = string.Empty;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                Col = new DataColumn("CREDIT_LIMIT", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                Col = new DataColumn("PAYMENT_DATE", System.Type.GetType("System.DateTime"));
                Col.DefaultValue = new DateTime(1900, 1, 1);
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);

                // Fills rows the same way as the first pass. The difference in effect is that the
                // overdue test at the end compares against the day before the report's own start.
                foreach (DataRow row in RPT.Rows)
                {
                    row["ORGANIZATION_ID"] = Dm_Organization.GetCompanyParentOrganization(Organization_DT, row["ORGANIZATION_ID"].ToString());
                    DataRow ItemRow = Item_DT.Rows.Find(row["SALE_ITEM_ID"]);
                    if (ItemRow != null)
                    {
                        row["ITEM_CLASS1_ID"] = ItemRow["ITEM_CLASS1_ID"];
                        row["SALE_ITEM_ID"] = string.Empty;
                    }
                    else
                    {
                        row["ITEM_CLASS1_ID"] = string.Empty;
                        row["SALE_ITEM_ID"] = string.Empty;
                    }
                    // Uses the same SBO detail filter, still limited by the original query to
                    // approvals up to the caller's period end.
                    DataView dv = new DataView(SBODetail_DT, "PR_DETAIL_ID='" + row["PR_DETAIL_ID"] + "' and ITEM_CLASS1_ID='" + row["ITEM_CLASS1_ID"] +
                        "' AND APPROVE_DATE <=" + Functions.ParseDateFilter((DateTime)row["SALE_TRAN_DATE"]) +
                        " AND RELEASE_DATE >=" + Functions.ParseDateFilter((DateTime)row["SALE_TRAN_DATE"])
                        , "APPROVE_DATE DESC", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        row["PAYMENT_TERM_ID"] = dv[0]["PAYMENT_TERM_ID"];
                        row["CREDIT_LIMIT"] = dv[0]["CREDIT_LIMIT"];
                    }

                    int DueAge1 = 0;
                    int DueAge2 = 0;
                    int PeriodIQ = 0;
                    int PeriodIIQ = 0;
                    int PeriodIIIQ = 0;
                    int PeriodIVQ = 0;
                    string DueDateType = string.Empty;
                    // Same term lookup and int casts as the first pass, with the same
                    // InvalidCastException risk on non-Int32 values.
                    DataRow PaymentTermRow = PaymentTerm_DT.Rows.Find(row["PAYMENT_TERM_ID"]);
                    if (PaymentTermRow != null)
                    {
                        DueDateType = PaymentTermRow["DUE_DATE_TYPE"].ToString();
                        if (DueDateType == string.Empty) DueDateType = DateType.DAY;
                        DueAge1 = (int)PaymentTermRow["DUE_DAYS"];
                        DueAge2 = (int)PaymentTermRow["DUE_DAYS1"];
                        PeriodIQ = (int)PaymentTermRow["PAYMENT_DAY_SAME_MONTH"];
                        PeriodIIQ = (int)PaymentTermRow["PAYMENT_DAY_NEXT_MONTH"];
                        PeriodIIIQ = (int)PaymentTermRow["PAYMENT_DAY_NEXT_MONTH1"];
                        PeriodIVQ = (int)PaymentTermRow["PAYMENT_DAY_NEXT_MONTH2"];
                    }

                    //xac dinh ngay thanh toan
                    DateTime payment_date = (DateTime)row["SALE_TRAN_DATE"];
                    
                    // The date rules match the first pass branch for branch. The NEXT_MONTH1 and
                    // NEXT_MONTH2 arms call AddMonths inside each arm but produce the same dates.
                    if (DueDateType == DateType.DAY)
                    {
                        //TRA sau so ngay
                        payment_date = ((DateTime)row["SALE_TRAN_DATE"]).AddDays(DueAge1);
                    }
                    else if (DueDateType == DateType.MONTH)
                    {
                        //TRA sau so thang
                        payment_date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(DueAge1);
                    }
                    else if (DueDateType == DateType.FIXED_DATE_NEXT_MONTH)
                    {
                        //tra sau so ngay trong thang tiep
                        DateTime next_month = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                        payment_date = new DateTime(next_month.Year, next_month.Month, Math.Min(DueAge1, DateTime.DaysInMonth(next_month.Year, next_month.Month)));
                    }
                    else if (DueDateType == DateType.FIXED_DATE_THIS_MONTH)
                    {
                        //tra vao ngay nao do

                        DateTime date = (DateTime)row["SALE_TRAN_DATE"];
                        if (date.Day >= DueAge1)
                        {
                            //ngay gio qua so ngay quy dinh
                            date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                            payment_date = new DateTime(date.Year, date.Month, Math.Min(DueAge1, DateTime.DaysInMonth(date.Year, date.Month)));
                        }
                        else
                        {
                            payment_date = new DateTime(date.Year, date.Month, Math.Min(DueAge1, DateTime.DaysInMonth(date.Year, date.Month)));
                        }
                    }
                    else if (DueDateType == DateType.FIXED_DATE_THIS_MONTH_NEXT_MONTH)
                    {
                        //Ngày <= due age 1 nhận vào ngày... thanh toán
                        //Ngày > due age 1 nhận vào ngày... thánh toán
                        DateTime date = (DateTime)row["SALE_TRAN_DATE"];
                        // Here the boundary is >, unlike the >= in the FIXED_DATE_THIS_MONTH branch. With DueAge1 of 15, a
                        // sale on the 15th is paid on PeriodIQ in the same month, and a sale on
                        // the 16th on PeriodIIQ in the next month.
                        if (date.Day > DueAge1)
                        {
                            date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                            payment_date = new DateTime(date.Year, date.Month, PeriodIIQ);
                        }
                        else
                        {
                            payment_date = new DateTime(date.Year, date.Month, PeriodIQ);
                        }
                    }
                    else if (DueDateType == DateType.FIXED_DATE_NEXT_MONTH1)
                    {
                        //Ngày <= due age 1 nhận vào ngày... thanh toán
                        //Ngày > due age 1 nhận vào ngày... thánh toán
                        DateTime date = (DateTime)row["SALE_TRAN_DATE"];
                        // Both arms land in the month after the sale and differ only in which
                        // configured day they take.
                        if (date.Day > DueAge1)
                        {
                            date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                            payment_date = new DateTime(date.Year, date.Month, PeriodIIQ);
                        }
                        else
                        {
                            date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                            payment_date = new DateTime(date.Year, date.Month, PeriodIIIQ);

                        }
                    }
                    else if (DueDateType == DateType.FIXED_DATE_NEXT_MONTH2)
                    {
                        //Ngày <= due age 1 nhận vào ngày... thanh toán
                        //D1 < ngày <= D2 nhận vào ngày... thánh toán
                        //Ngày > D2 nhận vào ngày thanh toán
                        DateTime date = (DateTime)row["SALE_TRAN_DATE"];
                        // The bands are tested in order, so DueAge2 matters only for sale days
                        // above DueAge1.
                        if (date.Day <= DueAge1)
                        {
                            date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                            payment_date = new DateTime(date.Year, date.Month, PeriodIIQ);
                        }
                        else
                        {
                            if (date.Day <= DueAge2)
                            { 
                                date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                                payment_date = new DateTime(date.Year, date.Month, PeriodIIIQ);                            
                            }
                            else
                            {
                                date = ((DateTime)row["SALE_TRAN_DATE"]).AddMonths(1);
                                payment_date = new DateTime(date.Year, date.Month, PeriodIVQ);                            
                            }
                        }
                    }
                    //gan gia tri cac truong
                    //xac dinh ngay thanh toan
                    row["PAYMENT_DATE"] = payment_date;
                    // The PS handling is unchanged. In the other styles the due date is now tested
                    // against the day before the report start.
                    if (mps_tt == "PS")
                    {
                        //PS cong no phat khong quan tam ngay den han
                        row["DUE_DATE"] = row["SALE_TRAN_DATE"];

                        //Phat sinh bao nhieu la cong no qua han bay nhieu
                        row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];//Neu giao dich qua han da phan tich bao no
                        row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        //Cac loai bao cao con lai phai xet den ngay den han thanh toan
                        row["DUE_DATE"] = row["PAYMENT_DATE"];
                        //conloai bao cao cong no den han khac khong (giao dich cong no va ngay den han lon hon ngay ket thuc
                        if (DateTime.Compare((DateTime)row["DUE_DATE"], ReportPeriod.DayEnd) <= 0)
                        {
                            //phan tich da no
                            row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                            row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                        }
                        else
                        {
                            //chua den han nen gan o der gia tri ben du no qua han = 0
                            row["OVERDUE_AMOUNT"] = 0;
                            row["OVERDUE_AMOUNT_EXTRA"] = 0;
                        }
                    }

                }
                // Repeats the credit-limit regrouping and its two extra columns, so both passes
                // give DAUNAM the same layout for the positional copy into the template.
                if (mCreditLimit) //Bao cao no vuot han muc tin dung
                {
                    GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, "DAUNAM", "DAUNAM",
                        "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_CLASS_ID,ITEM_CLASS1_ID",
                        "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA,OVERDUE_AMOUNT,OVERDUE_AMOUNT_EXTRA,"
                            + "CREDIT_LIMIT,C1,C1_EXTRA,C2,C2_EXTRA,C3,C3_EXTRA,C4,C4_EXTRA,C5,C5_EXTRA");

                    //cong no trong han muc tin dung
                    Col = new DataColumn("WITHIN_CREDIT_AMOUNT", System.Type.GetType("System.Decimal"));
                    Col.DefaultValue = 0;
                    this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                    //cong no vuot han muc tin dung
                    Col = new DataColumn("OVER_CREDIT_AMOUNT", System.Type.GetType("System.Decimal"));
                    Col.DefaultValue = 0;
                    this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                }

                //Them bot cac truong cho da nam
                Col = new DataColumn("OVERDUE_AMOUNT_YEAR_START", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);
                Col = new DataColumn("OVERDUE_AMOUNT_START", System.Type.GetType("System.Decimal"));
                Col.DefaultValue = 0;
                this.DataSet.Tables["DAUNAM"].Columns.Add(Col);


                // Rows from this pass set only OVERDUE_AMOUNT_START. OVERDUE_AMOUNT_YEAR_START
                // stays at its 0 default, so the year-start figure comes only from first-pass
                // rows.
                foreach (DataRow row in this.DataSet.Tables["DAUNAM"].Rows)
                {
                    DataRow newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                    row["OVERDUE_AMOUNT_START"] = row["OVERDUE_AMOUNT"];

                    //Gan bang cac chi tieu
                    row["OVERDUE_AMOUNT"] = 0;
                    row["OVERDUE_AMOUNT_EXTRA"] = 0;
                    row["REMAIN_AMOUNT"] = 0;
                    row["REMAIN_AMOUNT_EXTRA"] = 0;
                    row["REMAIN_AMOUNT_ORIG"] = 0;

                    //Chuyen vao bang du lieu
                    newRow.ItemArray = (object[])(row.ItemArray.Clone());
                    // Appended the same positional way, so the template ends up holding the base
                    // rows, the first-pass rows and these rows.
                    this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
                }

            }
            // Puts back the caller's period saved in RPTmp, so code run after CalculateReport sees
            // the requested range again.
            this.ReportPeriod = RPTmp;
        }

        /// <summary>
        /// Opens the source sale transaction for a clicked row, but only in the DETAIL print style,
        /// and does nothing in other styles. The row must carry SALE_TRAN_ID and SALE_PR_KEY.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            try
            {
                if (Print_Style == "DETAIL")
                {
                    GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["SALE_TRAN_ID"].ToString(), row["SALE_PR_KEY"]);
                }
            }
            catch (GARRERIAException)
            {
                // GARRERIAException is rethrown as it is, and the general catch below passes any
                // other exception on as well, so DrillDown never swallows an error.
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs after base.Prepare, so the decimal places set here override any value the base gave
        /// the same report fields. A field missing from sys_reportfield is skipped.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            DataRow Row;
            // Rows.Find searches by primary key value, here the field name. The overdue amount,
            // the C1 to C5 buckets and REMAIN_AMOUNT all take the DECIMAL_AMOUNT setting.
            Row = this.sys_reportfield.DataTable.Rows.Find("OVERDUE_AMOUNT");
            if (Row != null)
            {
                Row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            Row = this.sys_reportfield.DataTable.Rows.Find("C1");
            if (Row != null)
            {
                Row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            Row = this.sys_reportfield.DataTable.Rows.Find("C2");
            if (Row != null)
            {
                Row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            Row = this.sys_reportfield.DataTable.Rows.Find("C3");
            if (Row != null)
            {
                Row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            Row = this.sys_reportfield.DataTable.Rows.Find("C4");
            if (Row != null)
            {
                Row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            Row = this.sys_reportfield.DataTable.Rows.Find("C5");
            if (Row != null)
            {
                Row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            // REMAIN_AMOUNT_ORIG is the one field given the separate DECIMAL_AMOUNT_ORIG setting.
            Row = this.sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT_ORIG");
            if (Row != null)
            {
                Row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            }
            Row = this.sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT");
            if (Row != null)
            {
                Row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
        }
    }
}
