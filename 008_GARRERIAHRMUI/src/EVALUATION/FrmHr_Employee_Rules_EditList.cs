/*
 * Shows one employee's rule records in an editable grid, built on a base edit-list form. The
 * constructors store the employee id, and optionally a date range, then set up the toolbar, footer
 * and group panel from numeric constants before calling ConfigGrid and LoadLayout. LoadData
 * creates or refreshes a Hr_Employee_Rules business object, and BindGrid builds the grid columns
 * from that object's DataSet. LoadLayout and Check_Rule_Layout then decide which columns can be
 * edited. A click on certain percent cells shows a tooltip with another column's text, and
 * UpdateRecord saves either through the base form or directly through the business object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.EVALUATION;
using Resources;

namespace GARRERIA.HRMUI.EVALUATION
{
    /// <summary>
    /// Overrides LoadData, BindGrid, LoadLayout, UpdateRecord, GetFrmDicList and Dispose from
    /// FrmDataEditList, and adds Check_Rule_Layout and DeleteAllRecord for callers.
    /// </summary>
    public class FrmHr_Employee_Rules_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Null until the first LoadData call, which assigns it the same object as DataObject;
        /// Grid_CellClick, DeleteAllRecord and UpdateRecord dereference it, so LoadData must have
        /// run before them.
        /// </summary>
        public Hr_Employee_Rules pHr_Employee_Rules = null;
        /// <summary>
        /// Passed to the business object when it is created and again on every later LoadData call;
        /// it stays empty when the parameterless constructor is used.
        /// </summary>
        string p_EMPLOYEE_ID = string.Empty;

        /// <summary>
        /// Both dates default to today and are replaced only by the date-range constructor;
        /// LoadData copies them into the business object only after the object already exists.
        /// </summary>
        DateTime p_Start_date = DateTime.Today;
        DateTime p_End_date = DateTime.Today;

        /// <summary>
        /// Reassigned at the end of the date-range constructor from system variables parsed with
        /// Convert.ToInt32, so they then hold whole numbers; with the other constructors they keep
        /// 1, 1 and the decimal default 0.
        /// </summary>
        decimal p_Trao_doi = 1M;
        decimal p_Binh_thuong = 1M;
        decimal p_Duoi_muc_TB;


        /// <summary>
        /// Chooses the save path in UpdateRecord: true defers to the base form, false saves through
        /// pHr_Employee_Rules.
        /// </summary>
        bool isdlg = false;
        /// <summary>
        /// Set from a different constant in each constructor; Check_Rule_Layout reads it to decide
        /// whether any column editability is applied at all.
        /// </summary>
        public bool mAllow_edit;

        /// <summary>
        /// Created along with the field but configured in BindGrid; Grid_CellClick uses it to show
        /// and hide the hint.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController1 = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets only the edit flag and the form's size and caption; it stores no employee id and
        /// does no grid setup.
        /// </summary>
        public FrmHr_Employee_Rules_EditList()
        {
            mAllow_edit = (IntConstants.Get(465932) != 0) ? true : false;

            InitializeComponent();
        }

        /// <summary>
        /// The base form receives ftsmain and isdlg; isdlg is also kept locally for UpdateRecord.
        /// </summary>
        public FrmHr_Employee_Rules_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg)
            : base(ftsmain,isdlg )
        {
            mAllow_edit = (IntConstants.Get(465936) != 0) ? true : false;

            p_EMPLOYEE_ID = employee_id;
            this.isdlg = isdlg;
            // Applies the form's scale, size, name and caption before the toolbar and grid are set
            // up below.
            InitializeComponent();



            ShowTextFooter = (IntConstants.Get(465940) != 0) ? true : false;
            ShowGroupPanel = (IntConstants.Get(465944) != 0) ? true : false;

            // When isshowtoolbar is false, only the toolbar's overall visibility is set; otherwise
            // the New, Print and Filter items each get a visibility cast from an integer constant
            // to BarItemVisibility.
            if (!isshowtoolbar)
                ToolBar.Visible = (IntConstants.Get(465948) != 0) ? true : false;
            else
            {
                ToolBar.NewVisible= (DevExpress.XtraBars.BarItemVisibility)( IntConstants.Get(465952));
                ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(465956));
                ToolBar.FilterVisible =(DevExpress.XtraBars.BarItemVisibility)( IntConstants.Get(465960));
            }
               
            // This constructor does not call LoadData, so pHr_Employee_Rules stays null until the
            // caller or the base form loads data.
            ConfigGrid();
            LoadLayout();
        }

        //Kỳ nhận điểm đánh giá
        public FrmHr_Employee_Rules_EditList(GARRERIAMain ftsmain, string employee_id,
            DateTime start_date, DateTime end_date, bool isshowtoolbar, bool isdlg)
            : base(ftsmain,isdlg )
        {
            mAllow_edit = (IntConstants.Get(465964) != 0) ? true : false;

            p_EMPLOYEE_ID = employee_id;
            p_Start_date = start_date;
            p_End_date = end_date;
            this.isdlg = isdlg;
            InitializeComponent();



            ShowTextFooter = (IntConstants.Get(465968) != 0) ? true : false;
            ShowGroupPanel = (IntConstants.Get(465972) != 0) ? true : false;

            if (!isshowtoolbar)
                ToolBar.Visible = (IntConstants.Get(465976) != 0) ? true : false;
            else
            {
                ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(465980));
                ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(465984));
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(465988));
            }
            
            ConfigGrid();
            LoadLayout();

            // On a new form pHr_Employee_Rules is still null, so this call only creates the
            // business object with the employee id; start_date and end_date reach it on the next
            // LoadData call.
            LoadData();

            // Each system variable is turned to text and parsed with Convert.ToInt32, so a value
            // that is not integer text throws FormatException out of the constructor.
            p_Trao_doi = Convert.ToInt32(GARRERIAMain.SystemVars[StringTable.Get(91491)].ToString());
            p_Binh_thuong = Convert.ToInt32(GARRERIAMain.SystemVars[StringTable.Get(91538)].ToString());
            p_Duoi_muc_TB = Convert.ToInt32(GARRERIAMain.SystemVars[StringTable.Get(91595)].ToString());
        }
        #region main function

        /// <summary>
        /// Works in two stages: the first call builds the business object from GARRERIAMain and the
        /// employee id and returns without calling its LoadData. Each later call copies the id and
        /// the date range into the existing object and then reloads it.
        /// </summary>
        public override void LoadData()
        {
            if (pHr_Employee_Rules == null)
            {
                DataObject = new Hr_Employee_Rules(GARRERIAMain, p_EMPLOYEE_ID);

                // Keeps a typed reference to the same object that the base form holds as
                // DataObject, so both names point to one data source.
                pHr_Employee_Rules = DataObject as Hr_Employee_Rules;
                return;
            }
            else
            {
                pHr_Employee_Rules.EMPLOYEE_ID = p_EMPLOYEE_ID;
                pHr_Employee_Rules.Start_date = p_Start_date;
                pHr_Employee_Rules.End_date = p_End_date;
            }

            pHr_Employee_Rules.LoadData();
        }

        /// <summary>
        /// Every column is looked up through DataObject.GetFieldInfo, and each combo column takes
        /// its lookup table by name from the same DataSet, so those tables must already be loaded
        /// when this runs.
        /// </summary>
        public override void BindGrid()
        {
            // Read once and shared by the five percent columns that follow; the percent column set
            // earlier gets its own constant.
            int percentbehaviour = IntConstants.Get(465592);

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), (IntConstants.Get(465596)) != 0, (IntConstants.Get(465600) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), (IntConstants.Get(465604)) != 0, (IntConstants.Get(465608)) != 0);

            // The combo's lookup rows come from another table in DataObject.DataSet, matched
            // through the two key strings; the combo style and the final flag come from constants.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(1254879)), DataObject.DataSet.Tables[StringTable.Get(153266)],
                                   StringTable.Get(1254894), StringTable.Get(1254879), (GARRERIA.Base.Controls.ComboComType)(IntConstants.Get( 465612)),(IntConstants.Get(465616))!=0);

            // Both date columns pass empty strings for the two text arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1210)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1231)), "", "");

            // All four date-time columns share one format string, and the column set further below
            // uses it as well.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(1258056)), StringTable.Get(1258087));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(1258110)), StringTable.Get(1258087));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(1258137)), StringTable.Get(1258087));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(1258176)), StringTable.Get(1258087));
           
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(1254337)), DataObject.DataSet.Tables[StringTable.Get(153431)],
                                    StringTable.Get(1254376), StringTable.Get(1254337), (GARRERIA.Base.Controls.ComboComType)(IntConstants.Get(465620)),(IntConstants.Get(465624))!=0);



            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1258211)), (IntConstants.Get(465628)) != 0, (IntConstants.Get(465632) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1258240)), (IntConstants.Get(465636)) != 0, (IntConstants.Get(465640) != 0));
            grid.SetPercentColumn(DataObject.GetFieldInfo(StringTable.Get(1258271)), IntConstants.Get(465644));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1251346)), IntConstants.Get(465648));

            grid.SetPercentColumn(DataObject.GetFieldInfo(StringTable.Get(1259055)), percentbehaviour);
            grid.SetPercentColumn(DataObject.GetFieldInfo(StringTable.Get(1259080)), percentbehaviour);
            grid.SetPercentColumn(DataObject.GetFieldInfo(StringTable.Get(1259105)), percentbehaviour);
            grid.SetPercentColumn(DataObject.GetFieldInfo(StringTable.Get(1259130)), percentbehaviour);
            grid.SetPercentColumn(DataObject.GetFieldInfo(StringTable.Get(1259155)), percentbehaviour);

            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(381448)), StringTable.Get(1258087));

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(1258613)), DataObject.DataSet.Tables[StringTable.Get(8084)],
                                    StringTable.Get(1110), StringTable.Get(4996), (GARRERIA.Base.Controls.ComboComType)(IntConstants.Get(465652)), (IntConstants.Get(465656))!=0);

            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(645624)));

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), (IntConstants.Get(465660)) != 0, (IntConstants.Get(465664)) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(11042)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1259180)),  (IntConstants.Get(465668)) != 0, (IntConstants.Get(465672) != 0));

            // Binds the data only after every column editor has been assigned.
            grid.BindData();

            // Tooltip appearance is set here rather than in the constructor, so it takes effect
            // once the grid is bound.
            toolTipController1.Rounded = (IntConstants.Get(465676)) != 0;
            toolTipController1.ShowBeak = (IntConstants.Get(465680)) != 0;
            toolTipController1.ToolTipType = (DevExpress.Utils.ToolTipType)(IntConstants.Get(465684));
            toolTipController1.ShowShadow = (IntConstants.Get(465688)) != 0;
            toolTipController1.AllowHtmlText = (IntConstants.Get(465692)) != 0;
            grid.CellClick += Grid_CellClick;
        }

        /// <summary>
        /// Reacts to the grid's own CellClick event: a click on one of six percent columns shows a
        /// hint, and a click on any other column hides it.
        /// </summary>
        private void Grid_CellClick(object sender, GARRERIA.Base.Controls.CellClickEventArgs e)
        {
            try
            {



                string f = e.col.Name;
                // Compares the clicked column's name with the percent column from the first group
                // and the five percent columns that share percentbehaviour.
                if (f == StringTable.Get(1258271)
                    || f == StringTable.Get(1259055)
                    || f == StringTable.Get(1259080)
                    || f == StringTable.Get(1259105)
                    || f == StringTable.Get(1259130)
                    || f == StringTable.Get(1259155)
                        )
                {
                    // Uses e.row directly as an index into pHr_Employee_Rules.DataTable.Rows and
                    // reads the text column bound last in BindGrid from that row.
                    toolTipController1.SetToolTip(grid, pHr_Employee_Rules.DataTable.Rows[e.row][StringTable.Get(1259180)].ToString());

                    // Places the hint at the screen position of the clicked control's Location.
                    toolTipController1.ShowHint(toolTipController1.GetToolTip(grid), grid.PointToScreen(e.control.Location));

                }
                else
                    toolTipController1.HideHint();

            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ce)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ce);
            }

        }


        /// <summary>
        /// Applies the base layout first, so these per-column AllowEdit values override whatever it
        /// restored; columns are found by field name, so each one must exist in the view.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = (IntConstants.Get(465696)) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1254879)].OptionsColumn.AllowEdit = (IntConstants.Get(465700)) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1210)].OptionsColumn.AllowEdit = (IntConstants.Get(465704)) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1231)].OptionsColumn.AllowEdit = (IntConstants.Get(465708)) != 0;
            grid.ViewGrid.Columns[StringTable.Get(381448)].OptionsColumn.AllowEdit = (IntConstants.Get(465712)) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1258613)].OptionsColumn.AllowEdit = (IntConstants.Get(465716)) != 0;
            grid.ViewGrid.Columns[StringTable.Get(645624)].OptionsColumn.AllowEdit = (IntConstants.Get(465720)) != 0;

            grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = (IntConstants.Get(465724)) != 0;

        }

        /// <summary>
        /// If mAllow_edit is false, only the grid-wide Editable flag is set and the method returns,
        /// so column flags from LoadLayout stay as they were. Otherwise each branch sets AllowEdit
        /// on the same fourteen columns, using a separate set of constants for managers and for
        /// others.
        /// </summary>
        public void Check_Rule_Layout(bool is_manage)
        {
            if (!mAllow_edit)
            {
                grid.ViewGrid.OptionsBehavior.Editable =(IntConstants.Get(465728)) != 0;
                return;
            }

            grid.ViewGrid.OptionsBehavior.Editable = (IntConstants.Get(465732)) != 0;
            if (is_manage)
            {

                grid.ViewGrid.Columns[StringTable.Get(1258240)].OptionsColumn.AllowEdit = (IntConstants.Get(465736)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1251346)].OptionsColumn.AllowEdit = (IntConstants.Get(465740)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259055)].OptionsColumn.AllowEdit = (IntConstants.Get(465744)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259080)].OptionsColumn.AllowEdit =(IntConstants.Get(465748)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259105)].OptionsColumn.AllowEdit = (IntConstants.Get(465752)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259130)].OptionsColumn.AllowEdit = (IntConstants.Get(465756)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259155)].OptionsColumn.AllowEdit = (IntConstants.Get(465760)) != 0;

                grid.ViewGrid.Columns[StringTable.Get(1258137)].OptionsColumn.AllowEdit = (IntConstants.Get(465764)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1258176)].OptionsColumn.AllowEdit = (IntConstants.Get(465768)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1254337)].OptionsColumn.AllowEdit = (IntConstants.Get(465772)) != 0;

                grid.ViewGrid.Columns[StringTable.Get(1258211)].OptionsColumn.AllowEdit = (IntConstants.Get(465776)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1258271)].OptionsColumn.AllowEdit = (IntConstants.Get(465780)) != 0;

                grid.ViewGrid.Columns[StringTable.Get(1258056)].OptionsColumn.AllowEdit = (IntConstants.Get(465784)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1258110)].OptionsColumn.AllowEdit =(IntConstants.Get(465788)) != 0;
            }
            else
            {

                grid.ViewGrid.Columns[StringTable.Get(1258240)].OptionsColumn.AllowEdit = (IntConstants.Get(465792)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1251346)].OptionsColumn.AllowEdit = (IntConstants.Get(465796)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259055)].OptionsColumn.AllowEdit = (IntConstants.Get(465800)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259080)].OptionsColumn.AllowEdit = (IntConstants.Get(465804)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259105)].OptionsColumn.AllowEdit = (IntConstants.Get(465808)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259130)].OptionsColumn.AllowEdit = (IntConstants.Get(465812)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1259155)].OptionsColumn.AllowEdit = (IntConstants.Get(465816)) != 0;

                grid.ViewGrid.Columns[StringTable.Get(1258137)].OptionsColumn.AllowEdit = (IntConstants.Get(465820)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1258176)].OptionsColumn.AllowEdit = (IntConstants.Get(465824)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1254337)].OptionsColumn.AllowEdit = (IntConstants.Get(465828)) != 0;

                grid.ViewGrid.Columns[StringTable.Get(1258211)].OptionsColumn.AllowEdit = (IntConstants.Get(465832)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1258271)].OptionsColumn.AllowEdit = (IntConstants.Get(465836)) != 0;

                grid.ViewGrid.Columns[StringTable.Get(1258056)].OptionsColumn.AllowEdit = (IntConstants.Get(465840)) != 0;
                grid.ViewGrid.Columns[StringTable.Get(1258110)].OptionsColumn.AllowEdit = (IntConstants.Get(465844)) != 0;
            }

        }

        /// <summary>
        /// DeleteAll marks the rows and UpdateData then writes the change, so both calls are needed
        /// to persist it; pHr_Employee_Rules must already exist.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Employee_Rules.DeleteAll();
            pHr_Employee_Rules.UpdateData();
        }

        /// <summary>
        /// Any exception from either save path is passed to ExceptionManager and does not
        /// propagate, so callers are not told whether the save succeeded.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {


                if (isdlg)
                    base.UpdateRecord();
                else
                {

                    // Commits the cell still being edited so that its value is included in the
                    // required-field check and the save.
                    EndEdit();

                    // Runs before UpdateData; if it throws, the catch below handles it and nothing
                    // is saved.
                    CheckGridRequire(grid);

                    pHr_Employee_Rules.UpdateData();

                }
            }
            catch (Exception Exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Exp);
            }
        }

        #endregion main function


        #region open from

        /// <summary>
        /// Passes the table name to GetTypeDic.GetTypeList and returns the form type it gives back.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion open from

        #region Designer

        /// <summary>
        /// Disposes the components container when it is set and always calls the base Dispose last.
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

        /// <summary>
        /// Takes the scale, client size and layout flag from numeric constants, and uses one string
        /// for both Name and Text.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmHr_Employee_Rules_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(465908), IntConstants.FloatResources(465912));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(465916);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(465920), IntConstants.Get(465924));
            this.Name = StringTable.Get(1259207);
            this.Text = StringTable.Get(1259207);
            this.ResumeLayout(IntConstants.Get(465928)!=0);

        }

        #endregion Designer


    }
}
