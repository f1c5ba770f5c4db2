/*
 * Two identical report-output classes built on TransactionOutput that supply the parameters for a
 * date-headed report. RunReport calls LoadData, which is empty here, then the inherited
 * SetDataSource and SetParameter. GetParameter gives each parameter's value: five names read
 * trimmed text from the shared SystemVars, one reads localized resource text, and one builds an
 * issue-date line from today's date. GetPrarameterList returns the same seven names the switch
 * handles. GetNumber groups a decimal's digits with spaces and is not called within these classes.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using GARRERIA.Base.Forms;
namespace GARRERIA.HRMUI.SI
{
    public class DateHeaderReportA : TransactionOutput
    {
        /// <summary>
        /// Created only by InitializeComponent, which only the parameterless constructor calls, so
        /// Dispose must allow it to be null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DateHeaderReportA()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Does not call InitializeComponent, so components stays null for reports built this way;
        /// null is passed to the base in place of its second argument.
        /// </summary>
        public DateHeaderReportA(Base.Systems.GARRERIAMain garreriaMain, System.Data.DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }
        /// <summary>
        /// Order matters: LoadData runs first so any data it prepares is in place before the base
        /// binds the data source and then the parameters.
        /// </summary>
        public override void RunReport()
        {
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        protected void LoadData()
        {
        }
        /// <summary>
        /// Keeps only the text before the first comma of the default ToString output, so with a
        /// comma decimal separator the fraction is dropped. Spaces are inserted every three
        /// characters, counted from the length of the kept part.
        /// </summary>
        public string GetNumber(decimal num)
        {
            string a = num.ToString();
            char[] s = new char[1];
            s[0] = ',';
            string r = a.Split(s)[0];
            int l = r.Length;
            // Inserts run right to left, so each position l - i in the original text stays valid
            // after earlier inserts. For 1234567, l is 7: spaces go in at 7, 4 and 1, giving "1
            // 234 567 " with a trailing space. A leading minus counts as a character, so -123
            // becomes "- 123 ".
            for (int i = 0; i < l; i += 3)
                r = r.Insert(l - i, " ");
            return r;
        }
        protected override string GetParameter(string paraname)
        {
            // Each case below has a matching entry in GetPrarameterList; any other name falls
            // through to the empty string at the end.
            switch (paraname)
            {
                case "pStatus":
                    // Reads the value stored under the parameter's own name and trims surrounding
                    // whitespace; the next four cases repeat this for their names.
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pInCharge":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pAgency":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pTimeSheetIds":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pAddressDetail":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pPP":
                    // The key is passed again as the second argument.
                    return GARRERIAMain.ResourceManager.GetLocalizedText("pPP", "pPP");
                case "pDayIssued":
                    {
                        // Eleven pieces alternate localized labels, single spaces and date
                        // numbers. Day and month come from ToString with no zero padding, so the
                        // fifth day gives "5", not "05".
                        string[] arrs = new string[11];
                        arrs[0] = GARRERIAMain.MsgManager.Localize("pDayIssued");
                        arrs[1] = " ";
                        arrs[2] = DateTime.Today.Day.ToString();
                        arrs[3] = " ";
                        arrs[4] = GARRERIAMain.MsgManager.Localize("pMonthIssued");
                        arrs[5] = " ";
                        arrs[6] = DateTime.Today.Month.ToString();
                        arrs[7] = " ";
                        arrs[8] = GARRERIAMain.MsgManager.Localize("pYearIssued");
                        arrs[9] = " ";
                        arrs[10] = DateTime.Today.Year.ToString();
                        return string.Concat(arrs);
                    }
            }
            // Reached for any name with no case, so an unknown parameter gets an empty value
            // instead of an error.
            return "";
        }
        public override ArrayList GetPrarameterList()
        {
            // A new list on each call, holding the seven names in the same order as the switch
            // cases in GetParameter.
            ArrayList arrlist = new ArrayList();
            arrlist.Add("pStatus");
            arrlist.Add("pInCharge");
            arrlist.Add("pAgency");
            arrlist.Add("pTimeSheetIds");
            arrlist.Add("pAddressDetail");
            arrlist.Add("pPP");
            arrlist.Add("pDayIssued");
            return arrlist;
        }

        /// <summary>
        /// Releases the container only on an explicit dispose, then always hands on to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// Same members and behaviour as DateHeaderReportA, so a change to one class's parameters is
    /// not reflected in the other.
    /// </summary>
    public class DateHeaderReport : TransactionOutput
    {
        private System.ComponentModel.IContainer components = null;
        public DateHeaderReport()
        {
            InitializeComponent();
        }
        public DateHeaderReport(Base.Systems.GARRERIAMain garreriaMain, System.Data.DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }
        public override void RunReport()
        {
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        protected void LoadData()
        {
        }
        /// <summary>
        /// Same grouping as DateHeaderReportA.GetNumber: text after the first comma is dropped, a
        /// space goes before every third character from the right, and one trailing space is added.
        /// </summary>
        public string GetNumber(decimal num)
        {
            string a = num.ToString();
            char[] s = new char[1];
            s[0] = ',';
            string r = a.Split(s)[0];
            int l = r.Length;
            for (int i = 0; i < l; i += 3)
                r = r.Insert(l - i, " ");
            return r;
        }
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "pStatus":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pInCharge":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pAgency":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pTimeSheetIds":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pAddressDetail":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "pPP":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("pPP", "pPP");
                // Joins localized day, month and year labels with today's day, month and year,
                // each piece separated by one space.
                case "pDayIssued":
                    {
                        string[] arrs = new string[11];
                        arrs[0] = GARRERIAMain.MsgManager.Localize("pDayIssued");
                        arrs[1] = " ";
                        arrs[2] = DateTime.Today.Day.ToString();
                        arrs[3] = " ";
                        arrs[4] = GARRERIAMain.MsgManager.Localize("pMonthIssued");
                        arrs[5] = " ";
                        arrs[6] = DateTime.Today.Month.ToString();
                        arrs[7] = " ";
                        arrs[8] = GARRERIAMain.MsgManager.Localize("pYearIssued");
                        arrs[9] = " ";
                        arrs[10] = DateTime.Today.Year.ToString();
                        return string.Concat(arrs);
                    }
            }
            return "";
        }
        /// <summary>
        /// Must stay in step with the switch in GetParameter; a name added to one and not the other
        /// either has no case and yields an empty value or is never listed.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arrlist = new ArrayList();
            arrlist.Add("pStatus");
            arrlist.Add("pInCharge");
            arrlist.Add("pAgency");
            arrlist.Add("pTimeSheetIds");
            arrlist.Add("pAddressDetail");
            arrlist.Add("pPP");
            arrlist.Add("pDayIssued");
            return arrlist;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
