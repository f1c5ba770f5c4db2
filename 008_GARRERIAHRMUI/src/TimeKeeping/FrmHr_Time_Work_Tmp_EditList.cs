/*
 * Shows a time-keeping edit list whose data comes from an Hr_Time_Work_Tmp business object, with
 * employees shown as a tree and their records in a linked grid. The parameterised constructor
 * fills the period and day combos, then loads data, binds the tree, configures grid and tree,
 * restores the layout and focuses the first node, all behind a wait dialog. LoadData builds the
 * business object on its first call and reloads that same instance on later calls using the stored
 * type and date range. UpdateRecord wraps the base save with a wait dialog and closes the form if
 * the save fails.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : FrmDataEditList
    {
        /// <summary>
        /// Date range handed to the business object when LoadData reloads; FillDayCombo sets dayEnd
        /// equal to dayStart, so a reload covers a single day.
        /// </summary>
        private DateTime dayStart, dayEnd;

        #region Public Data members

        /// <summary>
        /// Created by the first LoadData call and kept afterwards; it is the same instance as
        /// DataObject, cast to its concrete type.
        /// </summary>
        public Hr_Time_Work_Tmp mHr_Time_Work;

        #endregion Public Data members

        #region Private Menbers

        private string focusedNodeKey;
        private string tmpType;
        private string unusedText2;
        private bool isDataLoaded;
        private int decimalPlaces;
        private Stopwatch loadTimer;

        private WaitDialogForm waitDialog = null;
        private System.ComponentModel.IContainer components;
        #endregion Private Menbers

        #region "Constructor"
        public FrmHr_Time_Work_Tmp_EditList()
        {
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            focusedNodeKey = string.Empty;
            tmpType = string.Empty;
            unusedText2 = string.Empty;
            isDataLoaded = (Convert.ToInt32("0") != 0);
            loadTimer = new Stopwatch();
            InitializeComponent();
        }
        /// <summary>
        /// The relation fields are set before InitializeComponent, and the combos are filled before
        /// LoadData, because each later step relies on what the earlier steps produced.
        /// </summary>
        public FrmHr_Time_Work_Tmp_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end,string tmp_type)
            : base(ftsmain, (Convert.ToInt32("0") != 0))
        {
            // Any failure hides the wait dialog and rethrows, so the caller receives the exception
            // and no form is shown.
            try
            {
                this.RelTreeListIdField = "Emp_ID";
                this.RelGridIdField = "Emp_ID";
                this.ParentRelGridIdField = "Emp_Parent_ID";
                tmpType = tmp_type;
                
                InitializeComponent();
                
                waitDialog = new WaitDialogForm("Tính công...", GARRERIAMain.ResourceManager.GetString("AbcFrmGARRERIAWaitForm_Caption"), new Size(Convert.ToInt32("0"), Convert.ToInt32("0")));

                this.Name = string.Concat(this.Name, "");

                SelectReportPeriod(day_start, day_end);
                FillDayCombo(day_start, day_end);

                // Both expressions evaluate to false.
                this.ShowTreeList = (Convert.ToInt32("0") != 0);
                this.ShowTextFooter = (Convert.ToInt32("0") != 0);
                LoadData();
                BindTreeList();
                SetControls();
                ConfigGrid();
                ConfigTreeList();
                LoadLayout();
                // The first root node is focused only when the tree has nodes, so empty data
                // leaves nothing focused.
                if (treeList.Nodes.Count > Convert.ToInt32("0"))
                {
                    int o = treeList.SetFocusedNode(treeList.Nodes[Convert.ToInt32("0")]);
                }
                waitDialog.Hide();
            }
            catch (Exception ex) { if (waitDialog != null) { waitDialog.Hide(); }; throw ex; }
        }

        private void SelectReportPeriod(DateTime day_start, DateTime day_end)
        {
            // Picks the first monthly period whose start and end both equal the arguments; if no
            // period matches, index 0 set just before the loop stays selected.
            ArrayList arReportPeriod = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            periodCombo.Set(arReportPeriod);
            periodCombo.ComboBox.SelectedIndex = Convert.ToInt32("0");
            for (int iReportPeriod = Convert.ToInt32("0"); iReportPeriod < periodCombo.ComboBox.Properties.Items.Count; iReportPeriod += Convert.ToInt32("1"))
            {
                ReportPeriod reportPeriod = ((ReportPeriod)(periodCombo.ComboBox.Properties.Items[iReportPeriod]));
                if (DateTime.Equals((reportPeriod.DayStart), day_start))
                {
                    if (DateTime.Equals((reportPeriod.DayEnd), day_end))
                    {
                        periodCombo.ComboBox.SelectedIndex = iReportPeriod;
                        return;
                    }
                }
            }
        }

        private void FillDayCombo(DateTime day_start, DateTime day_end)
        {
            dayCombo.ComboBox.Properties.Items.Clear();
            ArrayList arDay = new ArrayList();
            // Offers day numbers 1 through day_end.Day, for example 1 to 30 when day_end falls on
            // the 30th; day_start does not limit the list.
            for (int i = Convert.ToInt32("1"); i <= day_end.Day;)
            {
                int oAdd = arDay.Add(i);
                i += Convert.ToInt32("1");
            }
            dayCombo.Set(arDay);
            dayCombo.ComboBox.SelectedIndex = Convert.ToInt32("0");
            dayEnd = dayStart;
            // A dayStart later than today selects today's day number; otherwise dayStart's own day
            // is selected.
            if (dayStart.CompareTo(DateTime.Today) > Convert.ToInt32("0"))
                dayCombo.ComboBox.EditValue = DateTime.Today.Day;
            else
                dayCombo.ComboBox.EditValue = dayStart.Day;
        }
        #endregion

        #region Data Access Load Data

        public override void LoadData()
        {
            try
            {
                // On the first call the range is the last day of the current year, clamped to
                // today when that day is still in the future, so a mid-year call loads today only.
                if (mHr_Time_Work == null)
                {
                    dayStart = GARRERIAMain.DayEndOfCurrentYear;
                    dayEnd = GARRERIAMain.DayEndOfCurrentYear;
                    if (dayStart.CompareTo(System.DateTime.Today) > Convert.ToInt32("0"))
                    {
                        dayStart = System.DateTime.Today;
                        dayEnd = System.DateTime.Today;
                    }
                    DataObject = new Hr_Time_Work_Tmp(GARRERIAMain, dayStart, dayEnd, tmpType);
                    mHr_Time_Work = ((Hr_Time_Work_Tmp)(DataObject));
                }
                else
                {
                    // On later calls the current type and range are pushed into the existing
                    // object before it reloads.
                    mHr_Time_Work.Tmp_Type = tmpType;
                    mHr_Time_Work.Day_Start = dayStart;
                    mHr_Time_Work.Day_End = dayEnd;
                    mHr_Time_Work.LoadData();
                    isDataLoaded = (Convert.ToInt32("0") != 0);
                }
                // A non-empty error string is shown even when no exception was thrown.
                if (String.Equals((mHr_Time_Work.error), string.Empty) == false)
                {
                    GARRERIAMessageBox.ShowErrorMessage(mHr_Time_Work.error);
                }
            }
            catch (Exception ea)
            {
                // On an exception, the business object's own error text is preferred; the
                // exception manager handles only cases without that text.
                isDataLoaded = (Convert.ToInt32("0") != 0);
                if (mHr_Time_Work != null && String.Equals((mHr_Time_Work.error), string.Empty) == false)
                    GARRERIAMessageBox.ShowErrorMessage(mHr_Time_Work.error);
                else
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ea);
                }
            }
        }
        #endregion

        #region Func FormSet

        /// <summary>
        /// Description: Update Record
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // A fresh wait dialog is created for each save, replacing the one kept from
                // construction.
                waitDialog = new WaitDialogForm("Tính công...", GARRERIAMain.MsgManager.Localize("AbcFrmGARRERIAWaitForm_Caption"), new Size(Convert.ToInt32("0"), Convert.ToInt32("0")));

                Cursor = Cursors.WaitCursor;
                base.UpdateRecord();
                Cursor = Cursors.Default;
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                // On failure the cursor is restored, the full exception text is shown and the form
                // is closed.
                Cursor = Cursors.Default;
                waitDialog.Hide();
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                this.CloseForm();
            }
        }

        public override void BindTreeList()
        {
            // Builds the hierarchy from the employee table, with Emp_ID as the node key and
            // Emp_Parent_ID as the parent link, which matches the relation fields set in the
            // constructor; the three text columns are added before BindData fills the tree.
            treeList.CreateTreeList(
                DataObject.DataSet.Tables[Hr_EmployeeInfo._TableName],
                Hr_EmployeeInfo._Field_Emp_ID,
                Hr_EmployeeInfo._Field_Emp_Parent_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_EmployeeInfo._Field_Emp_ID), (Convert.ToInt32("1") != 0));
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_EmployeeInfo._Field_Emp_Parent_ID), (Convert.ToInt32("1") != 0));
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_EmployeeInfo._Field_Emp_Name), (Convert.ToInt32("1") != 0));
            treeList.BindData();
        }
        #endregion
    }
}
