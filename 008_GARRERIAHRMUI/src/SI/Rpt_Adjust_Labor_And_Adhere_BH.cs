/*
 * A report form that feeds parameters to its base TransactionOutput: RunReport runs the empty
 * LoadData, then SetDataSource and SetParameter, all on the inherited machinery. GetPrarameterList
 * names seven parameters, and GetParameter answers each of those names. Most values come trimmed
 * from GARRERIAMain.SystemVars; CR_Name is a localized text and Dates is built from today's date.
 * GetNumber formats the fractional digits of a decimal in groups of three.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools.Classes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.SI
{
    public class Rpt_Adjust_Labor_And_Adhere_BH : TransactionOutput
    {
        #region [ Components Code ]
        /// <summary>
        /// Created only by InitializeComponent, so it stays null after the second constructor;
        /// Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Rpt_Adjust_Labor_And_Adhere_BH()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Does not call InitializeComponent; the base receives null as its second argument.
        /// </summary>
        public Rpt_Adjust_Labor_And_Adhere_BH(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        { }
        #endregion

        /// <summary>
        /// LoadData has no body, so only SetDataSource and SetParameter do work, in that order.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();

            SetParameter();
        }
        protected void LoadData()
        {
        }
        #region [ Private Methods ]

        /// <summary>
        /// Returns only the part after the '.', with spaces inserted. A value whose current-culture
        /// string has no '.' yields an empty string.
        /// </summary>
        public string GetNumber(decimal num)
        {
            // decimal.ToString keeps the value's scale, so 1.500m gives "500", and a culture using
            // ',' as separator gives "".
            string strnumber = num.ToString();
            char[] splitter = { '.' };
            string[] parts = strnumber.Split(splitter);
            string decimalpart = parts.Length > 1 ? parts[1] : "";
            // Positions are counted back from the length of the decimal part.
            for (int length = decimalpart.Length, i = 3; i < length; i = i + 3)
                decimalpart = decimalpart.Insert(length - i, " ");
            // Example: 12.3456789 gives "3456789" (length 7); i=3 inserts at 4, giving "3456 789",
            // and i=6 inserts at 1, giving "3 456 789".
            return decimalpart;
        }

        #endregion
        protected override string GetParameter(string paraname)
        {
            // Matching is case-sensitive, and any name not listed falls through to an empty
            // string.
            switch (paraname)
            {
                case "Reportname":
                    return GARRERIAMain.SystemVars["Reportname"].ToString().Trim();
                case "Reportcode":
                    return GARRERIAMain.SystemVars["Reportcode"].ToString().Trim();
                case "Reportviewname":
                    return GARRERIAMain.SystemVars["Reportviewname"].ToString().Trim();
                case "Version":
                    return GARRERIAMain.SystemVars["Version"].ToString().Trim();
                case "CR_No":
                    return GARRERIAMain.SystemVars["CR_No"].ToString().Trim();
                case "CR_Name":
                    // The same key is passed twice, as the lookup key and as the second argument.
                    return GARRERIAMain.ResourceManager.GetLocalizedText("Microsoft.Reporting.WinForms.LocalReport.NoDataMessage", "Microsoft.Reporting.WinForms.LocalReport.NoDataMessage");
                case "Dates":
                    // Numbers are not zero-padded and come in day, month, year order, so 5 March
                    // 2024 yields "<Date> 5 <Month> 3 <Year> 2024".
                    return GARRERIAMain.MsgManager.Localize("R.Date") + " " + DateTime.Today.Day.ToString() + " "
                        + GARRERIAMain.MsgManager.Localize("R.Month") + " " + DateTime.Today.Month.ToString() + " "
                        + GARRERIAMain.MsgManager.Localize("R.Year") + " " + DateTime.Today.Year.ToString();
            }
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // Each entry must match a case in GetParameter exactly, or its value comes back empty.
            ArrayList pararlist = new ArrayList();
            pararlist.Add("Reportname");
            pararlist.Add("Reportcode");
            pararlist.Add("Reportviewname");
            pararlist.Add("Version");
            pararlist.Add("CR_No");
            pararlist.Add("CR_Name");
            pararlist.Add("Dates");
            return pararlist;
        }
        #region [ Component Designer generated code ]

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, while base.Dispose runs
            // in every case.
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion
    }
}
