/*
 * Report output form built on TransactionOutput. RunReport calls LoadData, SetDataSource and
 * SetParameter in that order, and LoadData does nothing here. GetPrarameterList names the report
 * parameters, and GetParameter resolves each name from GARRERIAMain.SystemVars, localized text, or
 * today's date. GetNumber writes the integer part of a decimal in groups of three digits split by
 * spaces.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.DXErrorProvider;

namespace GARRERIA.HRMUI.SI
{
    public class Rpt_D02a_TS : GARRERIA.Base.Forms.TransactionOutput
    {
        private System.ComponentModel.IContainer components = null;

        public Rpt_D02a_TS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards every argument to the base form, with null as its second argument; unlike the
        /// parameterless constructor, it does not call InitializeComponent.
        /// </summary>
        public Rpt_D02a_TS(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, DataTable datatable, string tablename
            , string filename, int numberblank
            )
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {

        }

        /// <summary>
        /// The order is fixed: data is loaded before it is bound, and parameters are set last.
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

        /// <summary>
        /// Example: 1234567.89 gives "1234567", so count is 7; inserts at 7, 4 and 1 give "1 234
        /// 567 ", with a trailing space from the first insert.
        /// </summary>
        public string GetNumber(decimal num)

        {

            String s = num.ToString();

            Char[] sep = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToCharArray();

            // The fraction is split off at the current culture's decimal separator, so st[0] is
            // the integer part.
            String[] st = s.Split(sep);

            String textnum = st[0];

            int count = textnum.Length;

            // Inserts go from the right, so the positions still to be used, which are lower, do
            // not shift.
            for (int i = 0; i < count; i = i + 3)

            {

                textnum = textnum.Insert(count - i, " ");

            }

            return textnum;

        }




        /// <summary>
        /// Names that no case matches return an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Para3":
                    return GARRERIAMain.SystemVars["Para3"].ToString().Trim();
                case "Para4":
                    return GARRERIAMain.SystemVars["g_Company_address_Company"].ToString().Trim();
                case "Para8":
                    return GARRERIAMain.SystemVars["g_Company_ManagerName"].ToString().Trim();
                case "Para22":
                    return GARRERIAMain.SystemVars["g_Company_ManagerPosition"].ToString().Trim();
                case "Para9":
                    return GARRERIAMain.SystemVars["g_Company_ManagerIDNumber"].ToString().Trim();
                case "Para10":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("Form63", "Form63");
                // Gives "Day d Month m Year y" with localized words and unpadded numbers from
                // today's date.
                case "Para11":
                    return string.Concat(new string[11]
                    {
            GARRERIAMain.MsgManager.Localize("Day"),
            " ",
            Convert.ToString(DateTime.Today.Day),
            " ",
            GARRERIAMain.MsgManager.Localize("Month"),
            " ",
            Convert.ToString(DateTime.Today.Month),
            " ",
            GARRERIAMain.MsgManager.Localize("Year"),
            " ",
            Convert.ToString(DateTime.Today.Year)
                    });
            }
            return "";
        }

        /// <summary>
        /// The list order differs from the switch order: Para22 comes after Para9.
        /// </summary>
        public override ArrayList GetPrarameterList()

        {
            ArrayList plist = new ArrayList();
            plist.Add("Para3");
            plist.Add("Para4");
            plist.Add("Para8");
            plist.Add("Para9");
            plist.Add("Para22");
            plist.Add("Para10");
            plist.Add("Para11");
            return plist;
        }

        /// <summary>
        /// Disposes the container made in InitializeComponent, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
