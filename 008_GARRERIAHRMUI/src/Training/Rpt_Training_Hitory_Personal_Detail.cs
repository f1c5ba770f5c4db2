/*
 * Supplies the data and parameter values for a training history report built on TransactionOutput.
 * Each full constructor fills the private DataSet through RefreshData, either by loading rows from
 * a key or by copying a supplied table, then binds the report to it with SetDataSource and runs
 * SetParameter. GetParameter answers parameter names mostly from GARRERIAMain.SystemVars, and
 * GetPrarameterList declares which names the report requests.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Training;
using Resources;

namespace GARRERIA.HRMUI.Training
{
    public class Rpt_Training_Hitory_Personal_Detail : TransactionOutput
    {
        #region Private Variables
        /// <summary>
        /// Key sent as a string to the loader; while null, RefreshData loads nothing by key.
        /// </summary>
        private object _pr_key;
        private DataSet _ds;
        private DataTable _tblcontract;
        private IContainer components;

        #endregion
        #region Constructors
        /// <summary>
        /// Only creates the container; _ds stays null here.
        /// </summary>
        public Rpt_Training_Hitory_Personal_Detail()
        {
            InitializeComponent();
        }

        public Rpt_Training_Hitory_Personal_Detail(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _ds = new DataSet();
            _tblcontract = tblcontract;
            InitializeComponent();
            // This constructor leaves _pr_key null, so RefreshData puts a copy of the supplied
            // table into the DataSet instead of loading rows.
            RefreshData(_tblcontract);
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// _tblcontract is never assigned in this constructor, so RefreshData gets null and takes
        /// the key branch.
        /// </summary>
        public Rpt_Training_Hitory_Personal_Detail(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, Object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _pr_key = pr_key;
            _ds = new DataSet();
            InitializeComponent();
            // Must run before SetDataSource, because the loader receives _ds by reference and may
            // replace the DataSet that gets bound.
            RefreshData(_tblcontract);
            this.SetDataSource();
            this.SetParameter();
        }

        #endregion
        #region Private Methods
        private void RefreshData(DataTable tblcontract)
        {
            string strpr_key = string.Empty;
            // Rows load from the key when no table is supplied and a key is set; a supplied table
            // is copied into _ds under tablename.
            if (tblcontract == null && _pr_key !=null)
            {
                // The DataSet is passed by ref, so any table the call adds or any new DataSet it
                // assigns is what SetDataSource binds.
                DataTable  tbl=Hr_Training_Employee_With_Content.GetTraining_Hitory_Employee_Detail(this.GARRERIAMain, ref _ds, _pr_key.ToString());
            }
            else if (tblcontract != null)
            {
                // A DataTable can belong to only one DataSet, so the caller's table is copied;
                // renaming the copy also leaves the original's name unchanged.
                DataTable tblcopy = tblcontract.Copy();
                tblcopy.TableName = this.tablename;
                _ds.Tables.Add(tblcopy);
            }
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
        #region Override

        public override void SetDataSource()
        {
            this.DataSource = _ds;
            // Binding uses the table name, so the data must sit in _ds under tablename, which is
            // why the copy branch renames it.
            this.DataMember = this.tablename;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "@logo":
                    return GARRERIAMain.SystemVars["@logo"].ToString().Trim();
                case "@by":
                    return GARRERIAMain.SystemVars["operationby"].ToString().Trim();
                case "@pr_key":
                    return GARRERIAMain.SystemVars["@pr_key"].ToString().Trim();
                case "@date":
                    // Day and month are padded to two digits, so the 5th of March becomes "05" and
                    // "03" between the localized words; the year uses a format string from
                    // StringTable.
                    return GARRERIAMain.MsgManager.Localize("day") + " " + DateTime.Today.Day.ToString("D2")
                                 + " " + GARRERIAMain.MsgManager.Localize("month") + " " + DateTime.Today.Month.ToString("D2")
                                 + " " + GARRERIAMain.MsgManager.Localize("year") + " " + DateTime.Today.Year.ToString(StringTable.Get(78811));
                case "@Title":
                    // Both the title and the department describe the operator in SystemVars
                    // "operationby", not the employee whose rows are shown.
                    return (HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, GARRERIAMain.SystemVars["operationby"].ToString().Trim()));
                case "@Department_Name":
                    return (HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, GARRERIAMain.SystemVars["operationby"].ToString().Trim(),DateTime.Today));
            }
            // Names held in StringTable are checked after the switch; three of them read a
            // SystemVars entry under a different StringTable key than the parameter name.
            if (paraname == StringTable.Get(36352))
                return GARRERIAMain.SystemVars[StringTable.Get(36352)].ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
            // Unmatched names, including "@table" and the StringTable 19229 entry from the list,
            // return an empty string.
            return "";


        }


        /// <summary>
        /// Order of the names matters only to the consumer; each has a value from GetParameter,
        /// even if empty.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList plist = new ArrayList();
            plist.Add("@logo");
            plist.Add("@by");
            plist.Add("@pr_key");
            plist.Add(StringTable.Get(36352));
            plist.Add(StringTable.Get(19179));
            plist.Add(StringTable.Get(19206));
            plist.Add(StringTable.Get(19275));
            plist.Add(StringTable.Get(19229));
            plist.Add("@date");
            plist.Add("@table"); 
            plist.Add("@Title");
            plist.Add("@Department_Name");
            return plist;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, then the base class cleans up
            // its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
