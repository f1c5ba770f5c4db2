/*
 * Loads report rows from the Sp_Get_SI_Terminate procedure and supplies the report's header
 * values. The procedure is called with the REDUCTION transaction type, the GH reason type and the
 * current filter string. RunReport drives the flow: LoadData fills both the main DataTable and the
 * company-title table mdt_Parameter, and only then are the inherited SetDataSource and
 * SetParameter called. GetParameter answers each name returned by GetPrarameterList from system
 * variables, from the first company-title row, or from today's date. Because mdt_Parameter is
 * written only in LoadData, that call has to come first.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections;
using System.Data;

namespace GARRERIA.HRMUI.SI
{
    public class Rpt_List_Labor_Reduction : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Company-title rows loaded at the end of LoadData; GetParameter reads only row 0 and
        /// falls back to empty text when the table has no rows.
        /// </summary>
        private DataTable mdt_Parameter;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Never reassigned in the shown code, so the LaborAgencyName fallback returns an empty
        /// string.
        /// </summary>
        private string mparameter = string.Empty;

        /// <summary>
        /// Only this constructor runs InitializeComponent; with the other one, components stays
        /// null, which Dispose allows for.
        /// </summary>
        public Rpt_List_Labor_Reduction()
        {
            InitializeComponent();
        }

        public Rpt_List_Labor_Reduction(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }

        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }

        protected void LoadData()
        {
            // The two numeric values are bound as real command parameters, but the filter text is
            // placed inside a quoted literal in the SQL itself.
            string[] Command = new string[7];

            Command[0] = "Exec Sp_Get_SI_Terminate @MainReasonID = ";
            Command[1] = GARRERIAMain.BuildParameterName("MainReasonID");
            Command[2] = ", @SI_Object_Type = ";
            Command[3] = GARRERIAMain.BuildParameterName("SI_Object_Type");
            Command[4] = ", @FilterString = '";
            // Doubling single quotes keeps the filter inside the one T-SQL string literal; for
            // example, O'Neil is sent as 'O''Neil'.
            Command[5] = mFilterString.Replace("'", "''");
            Command[6] = "'";

            string sql = MergeString(Command);

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql); //Create Dbcommand
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "MainReasonID", DbType.Int32, GARRERIA.HRMBusiness.SI.Si_Tran_Type.REDUCTION);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "SI_Object_Type", DbType.Int32, GARRERIA.HRMBusiness.SI.Si_Reason_Type.GH);

            DataTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.tablename);

            int rowNumber = 1;

            // Numbers the live rows 1, 2, 3… in load order, writing the number as text into
            // QN11_A_SODONG.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr["QN11_A_SODONG"] = rowNumber.ToString();
                    rowNumber = rowNumber + 1;

                    // This check must read the raw Sex code before the next statement replaces it
                    // with localized text. Rows that are not female keep whatever F held from the
                    // query.
                    if (dr["Sex"].ToString() == GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.Female)
                    {
                        dr["F"] = "1";
                    }

                    // The message key is a fixed prefix plus the raw code, so each stored code
                    // maps to its own localized label.
                    dr["Sex"] = GARRERIAMain.MsgManager.Localize(Base.Messages.In_WhatSex + dr["Sex"].ToString());
                    dr["CombineStatus"] = GARRERIAMain.MsgManager.Localize(Base.Messages.In_Si_Object_Type + dr["SI_Object_Type"].ToString());
                    dr.EndEdit();
                }
            }

            // Marks all edits as unchanged so the table carries no pending modifications into the
            // report.
            DataTable.AcceptChanges();

            sql = GARRERIA.ShareBusiness.Su_Company_Title.Exec_GetTitle;
            mdt_Parameter = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), GARRERIA.HRMBusiness.TM.Tm_Shift.SHIFTNAME);
        }

        public string GetNumber(decimal num)
        {
            // Only the text before the first comma is kept. The loop then inserts a space at index
            // length−n, for n = 0, 3, 6…, working from the end of the string.
            string str = num.ToString();
            char[] del = { ',' };
            string after = str.Split(del)[0];
            // The loop bound comes from the length of the integer part, which is where the
            // inserts go.
            for (int i = after.Length, n = 0; n < i; n += 3)
            {
                // Trace for 1234567: inserts at 7, then 4, then 1, giving "1 234 567 ", so each
                // three-digit group from the right is followed by a space.
                after = after.Insert(i - n, " ");
            }
            return after;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Title":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("Title", "Title");
                case "CompanyName":
                    // Company values come from system variables and are trimmed. Their ToString
                    // calls assume the variable exists.
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyName").ToString().Trim();
                case "CompanyAddress":
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyAddress").ToString().Trim();
                case "TelNumber":
                    return GARRERIAMain.SystemVars.GetSystemVar("TelNumber").ToString().Trim();
                case "FaxNumber":
                    return GARRERIAMain.SystemVars.GetSystemVar("FaxNumber").ToString().Trim();
                case "CompanyCode":
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyCode").ToString().Trim();
                case "LaborAgencyName":
                    // These four location cases depend on LoadData having assigned mdt_Parameter.
                    // Before that, the field is null.
                    if (mdt_Parameter.Rows.Count > 0)
                    {
                        return mdt_Parameter.Rows[0]["LaborAgencyName"].ToString();
                    }
                    else
                    {
                        return mparameter;
                    }
                case "Ana01ID":
                    return GARRERIAMain.SystemVars.GetSystemVar("Ana01ID").ToString().Trim();
                case "WardName":
                    if (mdt_Parameter.Rows.Count > 0)
                    {
                        return mdt_Parameter.Rows[0]["WardName"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "DistrictName":
                    if (mdt_Parameter.Rows.Count > 0)
                    {
                        return mdt_Parameter.Rows[0]["DistrictName"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                case "ProvinceName":
                    if (mdt_Parameter.Rows.Count > 0)
                    {
                        return mdt_Parameter.Rows[0]["ProvinceName"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }

                case "currentDate":
                    // Builds "<Date> d <Month> m <Year> yyyy" from localized labels and today's
                    // numbers; for example, the date parts are 5, 3 and the four-digit year,
                    // without leading zeros.
                    string[] Command = new string[11];
                    Command[0] = GARRERIAMain.MsgManager.Localize(Base.Messages.In_Date);
                    Command[1] = " ";
                    Command[2] = DateTime.Today.Day.ToString();
                    Command[3] = " ";
                    Command[4] = GARRERIAMain.MsgManager.Localize(Base.Messages.In_Month);
                    Command[5] = " ";
                    Command[6] = DateTime.Today.Month.ToString();
                    Command[7] = " ";
                    Command[8] = GARRERIAMain.MsgManager.Localize(Base.Messages.In_Year);
                    Command[9] = " ";
                    Command[10] = DateTime.Today.Year.ToString();
                    return MergeString(Command);
            }

            // Any name without a case yields an empty string rather than an error.
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // Each name listed here has a matching case in GetParameter.
            ArrayList paraname = new ArrayList();
            paraname.Add("LaborAgencyName");
            paraname.Add("CompanyName");
            paraname.Add("CompanyAddress");
            paraname.Add("TelNumber");
            paraname.Add("FaxNumber");
            paraname.Add("CompanyCode");
            paraname.Add("Ana01ID");
            paraname.Add("Title");
            paraname.Add("currentDate");
            paraname.Add("LaborAgencyName");
            paraname.Add("WardName");
            paraname.Add("DistrictName");
            paraname.Add("ProvinceName");
            return paraname;
        }

        #region Visual component 

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; base cleanup runs in
            // both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion
    }
}
