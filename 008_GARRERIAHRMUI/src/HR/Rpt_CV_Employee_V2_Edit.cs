/*
 * Output form built on TransactionOutput. Its keyed constructor stores the record key and chosen
 * year in fields, gives the form a new DataTable, then calls LoadData, SetDataSource and
 * SetParameter in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.Pdf;
using DevExpress.Pdf.Native;

namespace GARRERIA.HRMUI.HR
{
    public partial class Rpt_CV_Employee_V2_Edit : TransactionOutput
    {
        #region KHAI BÁO BIẾN
        /// <summary>
        /// Year passed to the keyed constructor; it stays 0 when another constructor creates the
        /// form.
        /// </summary>
        private int yearSelect = 0;
        private System.ComponentModel.IContainer components;
        private DataSet dataSet = new DataSet();
        /// <summary>
        /// Record key text wrapped on both sides by lookup string 6511; only the keyed constructor
        /// sets it.
        /// </summary>
        string employeeKey = string.Empty;
        string reportTitle = string.Empty;
        string reportHeader = string.Empty;
        string reportFooter = string.Empty;
        #endregion

        #region PHẦN SỰ KIÊN FORM
        public Rpt_CV_Employee_V2_Edit()
        {

            InitializeComponent();
        }
        public Rpt_CV_Employee_V2_Edit(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank) : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {

        }
        public Rpt_CV_Employee_V2_Edit(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, int year_select) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {

            InitializeComponent();

            // Trims the key's text and puts the same lookup string before and after it, so key 15
            // becomes that string, 15, that string.
            employeeKey = string.Concat(Lookups.StringLookup.Get(6511), pr_key.ToString().Trim(), Lookups.StringLookup.Get(6511));
            yearSelect = year_select;
            // A fresh table is assigned here because the base constructor received null for the
            // table.
            this.DataTable = new DataTable();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion
    }
}
