/*
 * Windows Forms list editor for step item prices, driven by a period combo, a day combo, an item
 * combo and a step value that together choose which rows the Pr_Step_Item_Price data object loads
 * into the inherited grid. The constructor fills the period and day combos and the item combo,
 * creates the data object, then configures and binds the grid and restores the step value from a
 * system variable. Changing the period or item, or pressing the get button, pushes Day_Start,
 * Day_End and Item_ID into the data object and reloads it. Editing the ratio column fills a
 * computed unit price, and saving writes the step value back to the same system variable.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_StepItemPrice : FrmDataEditList
    {
        #region Init
        /// <summary>
        /// Typed reference to the data object; after the first LoadData it points to the same
        /// instance as the inherited DataObject, so either name reaches the same DataSet.
        /// </summary>
        Pr_Step_Item_Price Pr_Step_Item_Price;
        #endregion

        #region Khai báo control

        private IContainer components = null;
        private GARRERIAComboCom ComboCom;
        private GARRERIAButton btnGet;
        private GARRERIAButton btnSet;
        private GARRERIASingleComboCom ComboPeriod;
        private GARRERIANumericCom numStep;
        private GARRERIALabel label1;
        private GARRERIACheckCom chkIs_Project;
        private GARRERIAComboCom cboDayStart;
        private GARRERIAButton btnNewItemSep;

        /// <summary>
        /// Start of the selected period; set from the constructor's day_start, replaced on each
        /// period combo change, and copied into Day_Start before loads.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the selected period, kept alongside reportOptionTwo and copied into Day_End.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Item ID last read from ComboCom; empty until an item is selected, and written into the
        /// data object's Item_ID before each load.
        /// </summary>
        private string _Item_ID = string.Empty;

        #endregion

        #region Contructor
        public FrmPr_StepItemPrice()
        {
            InitializeComponent();
        }


        public FrmPr_StepItemPrice(GARRERIAMain ftsmain,DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            _Item_ID = string.Empty;

            reportOptionTwo = day_start;
            reportPeriodDate = day_end;

            // Controls must exist before the period, day and item combos are filled below.
            InitializeComponent();
            
            Loadperiod(day_start, day_end);
            LoadCombo();
            LoadData();

            BindGrid();

            // Grid configuration and saved layout are applied only after BindGrid has created the
            // columns.
            base.ConfigGrid();
            base.LoadLayout();
            
            // Thêm vào để lưu số phần trăm
            numStep.NumericTextBox.EditValue = IntConstants.Get(104720);
            // Lấy giá trị của Setting đã lưu và set vào.
            numStep.NumericTextBox.EditValue = Convert.ToDecimal(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(324673)));

            // Whether the step editor is visible depends on whether the user's group matches the
            // configured group; each branch takes its flag from a different constant.
            if (GARRERIAMain.UserInfo.UserGroupID == StringTable.Get(278574))
            {
                numStep.Visible = IntConstants.Get(104724) != 0;
            }
            else
            {
                numStep.Visible = IntConstants.Get(104728) != 0;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Xây dựng lưới hiển thị dữ liệu
        /// </summary>
        public void BindGrid()
        {            
            // Tạo lưới dữ liệu
            // Tạo nguồn dữ liệu cho lưới
            grid.CreateGrid(Pr_Step_Item_Price.DataSet, Pr_Step_Item_Price.DataTable, Pr_Step_Item_Price.TableName);

            // Cột số
            grid.SetNumberColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(104176));
            // Columns are configured after CreateGrid has built the grid over the data object's
            // table.
            grid.SetDateColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(93145)), string.Empty, string.Empty);
            grid.SetDateColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(93164)), string.Empty, string.Empty);

            grid.SetTextColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(277135)), IntConstants.Get(104180) != 0, IntConstants.Get(104184) != 0);

            // Cột Combo
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(22259)), DataObject.DataSet.Tables[StringTable.Get(22244)], StringTable.Get(22274), StringTable.Get(22259), ComboComType.NameOnly, IntConstants.Get(104192) != 0);
  
            // Cột ký tự            
            grid.SetTextColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(277150)), IntConstants.Get(104196) != 0, IntConstants.Get(104200) != 0);
            grid.SetTextColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(279019)), IntConstants.Get(104204) != 0, IntConstants.Get(104208) != 0);
            grid.SetTextColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(279056)), IntConstants.Get(104212) != 0, IntConstants.Get(104216) != 0);

            // Cột số
            grid.SetNumberColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(23130)), IntConstants.Get(104220));
            grid.SetNumberColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(324453)), IntConstants.Get(104224));
            grid.SetNumberColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(324486)), IntConstants.Get(104228));
            grid.SetNumberColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(284414)), IntConstants.Get(104232));
            grid.SetNumberColumn(Pr_Step_Item_Price.GetFieldInfo(StringTable.Get(279097)), IntConstants.Get(104236));

            // BindData runs last so every column setup above applies before rows are shown.
            grid.BindData();
        }

        /// <summary>
        /// Xử lý sự kiện khi textbox Gridlookup có item được chọn
        /// </summary>
        /// <param name="gr">Lưới</param>
        /// <param name="textbox">Tên textbox</param>
        /// <param name="nrow">Vị trí dòng</param>
        /// <param name="ncol">Cột đang xét</param>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Only edits in the ratio column trigger the calculation; the field name is
                // upper-cased before comparing, so the table key must be in its upper-case form.
                if (ncol.FieldName.ToUpper() == StringTable.Get(23130))
                {
                    var ratio = decimal.Parse(grid.ViewGrid.GetFocusedDataRow()[StringTable.Get(23130)].ToString());
                    // Unit price is ratio plus ratio times step divided by the configured divisor:
                    // ratio 200 and step 5 give 200 + 1000 / divisor. The step text goes through
                    // Convert.ToInt32, so non-integer text throws and lands in the general catch.
                    var unit_price = ratio + ratio * Convert.ToDecimal(Convert.ToInt32(numStep.NumericTextBox.EditValue.ToString())) / new decimal(IntConstants.Get(104240));
                    // Gán giá trị
                    Grid.ViewGrid.GetFocusedDataRow()[StringTable.Get(324453)] = unit_price;
                }
            }
            catch (GARRERIAException lexcpt)
            {
                // Both catches pass the error to the exception manager, so a bad ratio or step
                // value does not stop grid editing.
                GARRERIAMain.ExceptionManager.ProcessException(lexcpt);
            }
            catch (Exception lexcpt)
            {
                GARRERIAMain.ExceptionManager.ProcessException(lexcpt);
            }
        }

        /// <summary>
        /// Xử lý sự kiện Thêm mới
        /// </summary>
        public override void NewRecord()
        {
            // Adding is refused silently unless the form allows new rows and the toolbar's New
            // item is enabled and always visible.
            if (!this.AllowNew || !this.ToolBar.NewEnable || this.ToolBar.NewVisible != DevExpress.XtraBars.BarItemVisibility.Always)
            {
                return;
            }
            CheckSecurityBussiess(DataAction.AddAction);

            // Bỏ lọc, xóa chọn, kết thúc sửa grid 
            grid.ViewGrid.ClearColumnsFilter();
            grid.ViewGrid.ClearSelection();
            // Filters and selection are cleared and any pending edit is ended before the new row
            // is added, so it appears in the unfiltered view.
            EndEdit();

            // The new row's date combines the period start's year and month with the day chosen in
            // cboDayStart; day 10 in a period starting in month 3 gives the 10th of month 3 of
            // that year. Convert.ToInt32 needs the combo value to be numeric text.
            var date = new DateTime(reportOptionTwo.Year, reportOptionTwo.Month, Convert.ToInt32(cboDayStart.ComboBox.EditValue));
            // Date_Change is assigned and AddNew runs only when CheckNewItem accepts that date;
            // otherwise a localized error is shown.
            if (Pr_Step_Item_Price.CheckNewItem(date))
            {
                Pr_Step_Item_Price.Date_Change = date;
                DataRow row = Pr_Step_Item_Price.AddNew();

                //Hien thi dong dang them
                BindingManagerBase bmgr = grid.BindingContext[grid.DataSource, grid.DataMember];
                // The binding position moves toward the end so the newly added row is focused; the
                // threshold and offset come from constants.
                if (bmgr.Count > IntConstants.Get(104260))
                    bmgr.Position = bmgr.Count - IntConstants.Get(104264);

                // Indicator width is recomputed from the new row count so row numbers fit.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                // Cập nhật thông tin
                UpdateInfo();
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(324519), StringTable.Get(324556)));
            }
        }


        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // First call creates the data object with the current period and stores it in both
            // DataObject and the typed field; later calls only reload the existing object with
            // whatever Day_Start, Day_End and Item_ID it already holds.
            if (Pr_Step_Item_Price == null)
            {
                DataObject = new Pr_Step_Item_Price(GARRERIAMain, reportOptionTwo, reportPeriodDate);
                Pr_Step_Item_Price = (Pr_Step_Item_Price) DataObject;
            }
            else
            {
                Pr_Step_Item_Price.LoadData();
            }
        }
        #endregion

        #region Load combo
        /// <summary>
        /// Tạo combo kỳ
        /// </summary>
        private void Loadperiod(DateTime day_start, DateTime day_end)
        {
            //Tạo Period
            ArrayList addPeriod = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            ComboPeriod.Set(addPeriod);

            // A default selection is set first so a period stays selected even when the loop finds
            // no match.
            ComboPeriod.ComboBox.SelectedIndex = IntConstants.Get(104268);


            // Matching uses only day_start: the month containing it gives the start and end that a
            // period must equal exactly, and day_end plays no part.
            var startDate = Functions.DayStartOfMonth(day_start.Month, day_start.Year);
            var endDate = Functions.DayEndOfMonth(day_start.Month, day_start.Year);
            for (int i = IntConstants.Get(104272); i < ComboPeriod.ComboBox.Properties.Items.Count; i = i + IntConstants.Get(104276))
            {
                ReportPeriod cbo_Item = (ReportPeriod)ComboPeriod.ComboBox.Properties.Items[i];
                if (cbo_Item.DayStart.Equals(startDate))
                {
                    if (cbo_Item.DayEnd.Equals(endDate))
                    {
                        ComboPeriod.ComboBox.SelectedIndex = i;
                        // The first period whose start and end both match is selected.
                        break;
                    }
                }
            }

            // Create DayStart
            cboDayStart.Set(Functions.GetListDayInMonth(startDate));
            // The day combo lists the days of the start month and preselects startDate's day as
            // text, the form NewRecord later converts back to a number.
            cboDayStart.ComboBox.EditValue = startDate.Day.ToString();
        }

        #endregion

        #region các phương thức tạo mới

        /// <summary>
        /// Tạo combo
        /// </summary>

        private void LoadCombo()
        {
            // Load  
            ComboCom.Set(GARRERIAMain, StringTable.Get(148399), Pr_Step_Item_Price.DataSet, StringTable.Get(277135), StringTable.Get(277150), ComboComType.NameOnly, IntConstants.Get(104284) != 0);

            // When the item table has enough rows, a fixed row is selected and its ID is mirrored
            // in _Item_ID and the data object so the next load filters by it.
            if ((Pr_Step_Item_Price.DataSet.Tables[StringTable.Get(148399)]).Rows.Count > IntConstants.Get(104288))
            {
                ComboCom.SetValue((Pr_Step_Item_Price.DataSet.Tables[StringTable.Get(148399)]).Rows[IntConstants.Get(104292)][StringTable.Get(277135)]);
                // Lấy giá trị được chọn
                _Item_ID = ComboCom.ComboBox.EditValue.ToString();
                // Thêm vào giá trị cho Pr_Step_Item_Price
                Pr_Step_Item_Price.Item_ID = _Item_ID;
            }
        }

        /// <summary>
        /// Xử lý sự kiện combocom 
        /// </summary>

        private void COMBO_ComboChange(object sender, EventArgs e)
        {
            // A cleared combo is ignored; otherwise old rows are dropped before reloading for the
            // new item.
            if (ComboCom.ComboBox.EditValue != null)
            {
                _Item_ID = ComboCom.ComboBox.EditValue.ToString();

                // Kiểm tra nếu datatable khác null thì xóa dữ liệu trong datatable đi
                if (Pr_Step_Item_Price.DataTable != null)
                {
                    Pr_Step_Item_Price.DataTable.Clear();
                }

                InternalLoadData();

            }
        }

        /// <summary>
        /// Load dữ liệu cho Pr_Step_Item_Price
        /// </summary>
        private void InternalLoadData()
        {
            // Keeps the last item when the combo is empty, then pushes period and item into the
            // data object before LoadData and UpdateData run in that order.
            if (ComboCom.ComboBox.EditValue != null)
            {
                _Item_ID = ComboCom.ComboBox.EditValue.ToString();
            } 

            Pr_Step_Item_Price.Day_Start = reportOptionTwo;
            Pr_Step_Item_Price.Day_End = reportPeriodDate;
            Pr_Step_Item_Price.Item_ID = _Item_ID;

            Pr_Step_Item_Price.LoadData();
            Pr_Step_Item_Price.UpdateData();
        }

        #endregion

        #region một số function kế thừa
        /// <summary>
        /// Lấy giao diện của những danh mục nằm trong form edit detail mà được gọi bởi grid.
        /// </summary>
        /// <param name="tablename">Table name của danh mục cần lấy</param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Type lookup is delegated to GetTypeDic by table name.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Lấy giao diện của form Edit danh sách.
        /// </summary>
        /// <param name="tablename">Table name của danh mục cần lấy</param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Xử lý sự kiện nút btnGet được nhấn
        /// </summary>

        private void btnGet_Click(object sender, EventArgs e)
        {
            // Any failure is shown as the full exception text, stack trace included.
            try
            {
                InternalLoadData();
            }
            catch (Exception err)
            {
                GARRERIAMessageBox.ShowErrorMessage(err.ToString());
            }
        }
        #endregion      

        #region hàm thực thi

        /// <summary>
        /// Xử lý sự kiện nhấn nút Sao chép
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Hiển thị form FrmGetPeriod
            FrmGetPeriod frmget = new FrmGetPeriod(GARRERIAMain);
            if (frmget.ShowDialog() == DialogResult.OK)
            {
                // Copying runs only when both the chosen period's start and end differ from the
                // current period; if either matches, a localized error is shown instead. The
                // current item is passed as _Item_ID.
                if ((!frmget.Period.DayStart.Equals(reportOptionTwo))
                    && (!frmget.Period.DayEnd.Equals(reportPeriodDate)))
                {
                    Pr_Step_Item_Price.CopyData(frmget.Period.DayStart, frmget.Period.DayEnd, _Item_ID);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(306481)));
                }                
            }
        }


        /// <summary>
        /// Ghi các thay đổi trên lưới
        /// </summary>
        public override void UpdateRecord()
        {
            // The step value is stored as an integer in the same system variable the constructor
            // reads, before the base save runs; only GARRERIAException is caught and sent to
            // background processing, so other exceptions reach the caller.
            try
            {
                // Thêm vào để lưu lại giá trị
                GARRERIAMain.SystemVars.SetSystemVarInt(StringTable.Get(324673), Convert.ToInt32(numStep.NumericTextBox.EditValue.ToString()));
                base.UpdateRecord();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Xử lý sự kiện khi ngày thay đổi trên combo
        /// </summary>

        private void ComboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The selected ReportPeriod becomes the new period, and the day combo is rebuilt
                // for its month with its start day preselected.
                ReportPeriod Period = (ReportPeriod)ComboPeriod.ComboBox.SelectedItem;
                reportOptionTwo = Period.DayStart;
                reportPeriodDate = Period.DayEnd;
                cboDayStart.Set(Functions.GetListDayInMonth(reportOptionTwo));
                cboDayStart.ComboBox.EditValue = reportOptionTwo.Day.ToString();

                // Skipped while the data object does not yet exist, that is before the first
                // LoadData.
                if (Pr_Step_Item_Price != null)
                {
                    Pr_Step_Item_Price.Day_Start = reportOptionTwo;
                    Pr_Step_Item_Price.Day_End = reportPeriodDate;

                    //Load lại thép mới theo ngày mới
                    Pr_Step_Item_Price.LoadOtherDm();
                    // After LoadOtherDm refreshes lookup data for the new dates, LoadCombo refills
                    // the item combo and reselects its fixed row.
                    LoadCombo();
                    // Old rows are cleared so none from the previous period remain when no item is
                    // selected.
                    if (Pr_Step_Item_Price.DataTable != null)
                    {
                        Pr_Step_Item_Price.DataTable.Clear();

                    }
                    // Load dữ liệu ngay sau khi load dm
                    if (ComboCom.ComboBox.EditValue != null)
                    {
                        _Item_ID = ComboCom.ComboBox.EditValue.ToString();
                        Pr_Step_Item_Price.Item_ID = _Item_ID;
                        // Is_Step is taken from chkIs_Project only here, on a period change.
                        Pr_Step_Item_Price.Is_Step = Convert.ToBoolean(chkIs_Project.CheckBox.EditValue);
                        // Load
                        LoadData();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            } //end try catch
        }

        /// <summary>
        /// Xử lý sự kiện nhấn nút btnNewItemSep
        /// </summary>

        private void btnNewItemSep_Click(object sender, EventArgs e)
        {

            // Khởi tạo form
            FrmSelectItemSep frmselect = new FrmSelectItemSep(GARRERIAMain, null);

            // Kiểm tra giá trị trả về
            if (frmselect.ShowDialog() == DialogResult.OK)
            {
                List<DataRow> p = frmselect.RetRowList;
                // Rows chosen in FrmSelectItemSep are handed to AddNewByAllStep; cancelling the
                // dialog adds nothing.
                Pr_Step_Item_Price.AddNewByAllStep(p);
            }
        }

        #endregion

        #region Clean up any resources being used.

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base class then
            // disposes its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion        

        #region Windows Form Designer generated code

        /// <summary>
        /// Positions, sizes and flags come from IntConstants and texts from StringTable; the item
        /// combo, button and period combo event handlers are wired here, so they can run only after
        /// this method.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_StepItemPrice));
            ComboCom = new GARRERIAComboCom();
            btnSet = new GARRERIAButton();
            btnGet = new GARRERIAButton();
            ComboPeriod = new GARRERIASingleComboCom();
            numStep = new GARRERIANumericCom();
            label1 = new GARRERIALabel();
            chkIs_Project = new GARRERIACheckCom();
            cboDayStart = new GARRERIAComboCom();
            btnNewItemSep = new GARRERIAButton();
            ((ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((ISupportInitialize)groupBox).BeginInit();
            ((ISupportInitialize)groupTop).BeginInit();
            groupTop.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Appearance.BackColor = SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(104304) != 0;
            groupGrid.Location = new Point(IntConstants.Get(104308), IntConstants.Get(104312));
            groupGrid.Margin = new Padding(IntConstants.Get(104316));
            groupGrid.Size = new Size(IntConstants.Get(104320), IntConstants.Get(104324));
            // 
            // groupBox
            // 
            groupBox.Appearance.BackColor = SystemColors.Control;
            groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(104328);
            groupBox.Dock = (DockStyle)IntConstants.Get(104332);
            groupBox.Location = new Point(IntConstants.Get(104336), IntConstants.Get(104340));
            groupBox.Margin = new Padding(IntConstants.Get(104344));
            groupBox.Size = new Size(IntConstants.Get(104348), IntConstants.Get(104352));
            // 
            // split
            // 
            split.Margin = new Padding(IntConstants.Get(104356));
            split.Size = new Size(IntConstants.Get(104360), IntConstants.Get(104364));
            // 
            // groupTop
            // 
            groupTop.Appearance.BackColor = SystemColors.Control;
            groupTop.Appearance.Options.UseBackColor = IntConstants.Get(104368) != 0;
            groupTop.Controls.Add(btnNewItemSep);
            groupTop.Controls.Add(cboDayStart);
            groupTop.Controls.Add(chkIs_Project);
            groupTop.Controls.Add(label1);
            groupTop.Controls.Add(numStep);
            groupTop.Controls.Add(btnSet);
            groupTop.Controls.Add(btnGet);
            groupTop.Controls.Add(ComboCom);
            groupTop.Controls.Add(ComboPeriod);
            groupTop.Margin = new Padding(IntConstants.Get(104372));
            groupTop.Size = new Size(IntConstants.Get(104376), IntConstants.Get(104380));
            // 
            // ComboCom
            // 
            ComboCom.BackColor = Color.Transparent;
            ComboCom.DisableBackColor = Color.WhiteSmoke;
            ComboCom.HelpText = "";
            ComboCom.IsChanged = IntConstants.Get(104384) != 0;
            ComboCom.LabelLength = IntConstants.Get(104388);
            ComboCom.LabelText = StringTable.Get(284285);
            ComboCom.Location = new Point(IntConstants.Get(104392), IntConstants.Get(104396));
            ComboCom.Margin = new Padding(IntConstants.Get(104400));
            ComboCom.Name = StringTable.Get(290013);
            ComboCom.Size = new Size(IntConstants.Get(104404), IntConstants.Get(104408));
            ComboCom.TabIndex = IntConstants.Get(104412);
            ComboCom.Text = StringTable.Get(284285);
            ComboCom.ComboChange += new EventHandler(COMBO_ComboChange);
            // 
            // btnSet
            // 
            btnSet.HelpText = "";
            btnSet.Image = (Image)resources.GetObject(StringTable.Get(311908));
            btnSet.Location = new Point(IntConstants.Get(104416), IntConstants.Get(104420));
            btnSet.Margin = new Padding(IntConstants.Get(104424));
            btnSet.Name = StringTable.Get(207859);
            btnSet.Size = new Size(IntConstants.Get(104428), IntConstants.Get(104432));
            btnSet.TabIndex = IntConstants.Get(104436);
            btnSet.Text = StringTable.Get(303256);
            btnSet.Click += new EventHandler(btnSet_Click);
            // 
            // btnGet
            // 
            btnGet.HelpText = "";
            btnGet.Image = (Image)resources.GetObject(StringTable.Get(56449));
            btnGet.Location = new Point(IntConstants.Get(104440), IntConstants.Get(104444));
            btnGet.Margin = new Padding(IntConstants.Get(104448));
            btnGet.Name = StringTable.Get(56484);
            btnGet.Size = new Size(IntConstants.Get(104452), IntConstants.Get(104456));
            btnGet.TabIndex = IntConstants.Get(104460);
            btnGet.Text = StringTable.Get(30460);
            btnGet.Click += new EventHandler(btnGet_Click);
            // 
            // ComboPeriod
            // 
            ComboPeriod.BackColor = Color.Transparent;
            ComboPeriod.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(104464), (FontStyle)IntConstants.Get(104468), (GraphicsUnit)IntConstants.Get(104472), (byte)IntConstants.Get(104476));
            ComboPeriod.HelpText = "";
            ComboPeriod.LabelLength = IntConstants.Get(104480);
            ComboPeriod.LabelText = StringTable.Get(11269);
            ComboPeriod.Location = new Point(IntConstants.Get(104484), IntConstants.Get(104488));
            ComboPeriod.Margin = new Padding(IntConstants.Get(104492));
            ComboPeriod.Name = StringTable.Get(11292);
            ComboPeriod.Size = new Size(IntConstants.Get(104496), IntConstants.Get(104500));
            ComboPeriod.TabIndex = IntConstants.Get(104504);
            ComboPeriod.Text = StringTable.Get(11269);
            ComboPeriod.ComboChange += new ComboChangedEventHandler(ComboPeriod_ComboChange);
            // 
            // numStep
            // 
            numStep.HelpText = "";
            numStep.IsChanged = IntConstants.Get(104508) != 0;
            numStep.LabelLength = IntConstants.Get(104512);
            numStep.LabelText = StringTable.Get(324710);
            numStep.Location = new Point(IntConstants.Get(104516), IntConstants.Get(104520));
            numStep.Margin = new Padding(IntConstants.Get(104524));
            numStep.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(104528)));
            numStep.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(104532)));
            numStep.Name = StringTable.Get(324743);
            numStep.Size = new Size(IntConstants.Get(104536), IntConstants.Get(104540));
            numStep.TabIndex = IntConstants.Get(104544);
            numStep.Text = StringTable.Get(324710);
            // 
            // label1
            // 
            label1.AutoSize = IntConstants.Get(104548) != 0;
            label1.HelpText = "";
            label1.Location = new Point(IntConstants.Get(104552), IntConstants.Get(104556));
            label1.Margin = new Padding(IntConstants.Get(104560), IntConstants.Get(104564), IntConstants.Get(104568), IntConstants.Get(104572));
            label1.Name = StringTable.Get(25070);
            label1.Size = new Size(IntConstants.Get(104576), IntConstants.Get(104580));
            label1.TabIndex = IntConstants.Get(104584);
            label1.Text = StringTable.Get(118168);
            label1.TextAlign = (ContentAlignment)IntConstants.Get(104588);
            // 
            // chkIs_Project
            // 
            chkIs_Project.HelpText = "";
            chkIs_Project.LabelLenght = IntConstants.Get(104592);
            chkIs_Project.LabelText = StringTable.Get(324768);
            chkIs_Project.Location = new Point(IntConstants.Get(104596), IntConstants.Get(104600));
            chkIs_Project.Name = StringTable.Get(324795);
            chkIs_Project.Size = new Size(IntConstants.Get(104604), IntConstants.Get(104608));
            chkIs_Project.TabIndex = IntConstants.Get(104612);
            chkIs_Project.Text = StringTable.Get(324768);
            // 
            // cboDayStart
            // 
            cboDayStart.DisableBackColor = Color.WhiteSmoke;
            cboDayStart.HelpText = "";
            cboDayStart.IsChanged = IntConstants.Get(104616) != 0;
            cboDayStart.LabelLength = IntConstants.Get(104620);
            cboDayStart.LabelText = StringTable.Get(324824);
            cboDayStart.Location = new Point(IntConstants.Get(104624), IntConstants.Get(104628));
            cboDayStart.Margin = new Padding(IntConstants.Get(104632));
            cboDayStart.Name = StringTable.Get(324897);
            cboDayStart.Size = new Size(IntConstants.Get(104636), IntConstants.Get(104640));
            cboDayStart.TabIndex = IntConstants.Get(104644);
            cboDayStart.Text = StringTable.Get(324824);
            // 
            // btnNewItemSep
            // 
            btnNewItemSep.HelpText = "";
            btnNewItemSep.Image = (Image)resources.GetObject(StringTable.Get(324924));
            btnNewItemSep.Location = new Point(IntConstants.Get(104648), IntConstants.Get(104652));
            btnNewItemSep.Margin = new Padding(IntConstants.Get(104656));
            btnNewItemSep.Name = StringTable.Get(324963);
            btnNewItemSep.Size = new Size(IntConstants.Get(104660), IntConstants.Get(104664));
            btnNewItemSep.TabIndex = IntConstants.Get(104668);
            btnNewItemSep.Text = StringTable.Get(324990);
            btnNewItemSep.ToolTip = StringTable.Get(324990);
            btnNewItemSep.Click += new EventHandler(btnNewItemSep_Click);
            // 
            // FrmPr_StepItemPrice
            // 
            AutoScaleDimensions = new SizeF(IntConstants.FloatResources(104672), IntConstants.FloatResources(104676));
            AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(104680);
            ClientSize = new Size(IntConstants.Get(104684), IntConstants.Get(104688));
            Margin = new Padding(IntConstants.Get(104692), IntConstants.Get(104696), IntConstants.Get(104700), IntConstants.Get(104704));
            Name = StringTable.Get(325019);
            Text = StringTable.Get(312491);
            ((ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(IntConstants.Get(104708) != 0);
            ((ISupportInitialize)groupBox).EndInit();
            ((ISupportInitialize)groupTop).EndInit();
            groupTop.ResumeLayout(IntConstants.Get(104712) != 0);
            groupTop.PerformLayout();
            ResumeLayout(IntConstants.Get(104716) != 0);
        }

        #endregion
    }
}
