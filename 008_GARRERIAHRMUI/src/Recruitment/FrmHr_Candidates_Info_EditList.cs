/*
 * An editable grid form that builds its data object on first load and reloads it on later loads.
 * BindGrid creates the grid from that object's DataSet and gives each field a text, date, number,
 * check, combo or lookup editor. LayoutGrid then turns editing on or off for individual columns.
 * Lookup columns form two three-level chains: a value chosen at one level clears the levels below
 * it, and the candidate list for a lower level is filtered by the value above it. Column headers
 * are painted by hand so long captions end in an ellipsis instead of wrapping.
 */
#region

using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using Resources;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Candidates_Info_EditList : FrmDataEditList
    {
        #region Khai báo biến hệ thống

        /// <summary>
        /// Same object as DataObject once LoadData has run, typed so LoadData can reload it. While
        /// it is null, LoadData knows the data object has not been built yet.
        /// </summary>
        private Hr_Candidates_Info hrCandidatesInfo;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Both constructors that take a main-form reference reset this first; the constructor that
        /// takes an id then stores the caller's value.
        /// </summary>
        private string _mCandidates_Id = string.Empty;
        #endregion

        #region Constructor

        public FrmHr_Candidates_Info_EditList()
        {
            // Designer-only constructor: it builds the controls but loads no data and configures
            // no grid.
            InitializeComponent();
        }

        public FrmHr_Candidates_Info_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            _mCandidates_Id = string.Empty;
            InitializeComponent();
            
            // Unlike the other main-form constructor, this one sets only the footer option and
            // does not call LoadData itself.
            ShowTextFooter = IntConstants.ReadInt(357424) != 0;
            ConfigGrid();
            LoadLayout();
            // Runs last, after the data and grid setup, so the row indicator is sized for the rows
            // already in the view.
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        public FrmHr_Candidates_Info_EditList(GARRERIAMain ftsmain, string mCandidates_Id)
            : base(ftsmain)
        {
            _mCandidates_Id = string.Empty;
            // Overwrites the empty value set on the line above, so the field ends up holding the
            // argument, including a null argument.
            _mCandidates_Id = mCandidates_Id;
            InitializeComponent();

            // The two display flags are set before LoadData and ConfigGrid, so they are already in
            // place when the grid is first configured.
            ShowTextFooter = IntConstants.ReadInt(357428) != 0;
            ShowGroupPanel = IntConstants.ReadInt(357432) != 0;
            // This constructor loads data before ConfigGrid and LoadLayout, so the grid is built
            // over a populated DataObject.
            LoadData();
            ConfigGrid();
            LoadLayout();
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        #endregion

        #region Các hàm khởi tạo của lớp

        public override void LoadData()
        {
            try
            {
                // The first call builds the data object and publishes it through DataObject, which
                // the base form and BindGrid read. Every later call reloads the same instance, so
                // references to DataObject held elsewhere stay valid.
                if (hrCandidatesInfo == null)
                {
                    this.DataObject = new Hr_Candidates_Info(this.GARRERIAMain, StringTable.Get(8117));
                    hrCandidatesInfo = (Hr_Candidates_Info)DataObject;
                }
                else
                {
                    // Reloads data into the existing object rather than replacing it.
                    hrCandidatesInfo.LoadData();
                }
            }
            catch (Exception ex)
            {
                // Any failure in building or reloading the data goes back to the caller; nothing
                // is handled here.
                throw ex;
            }
        }

        public override void BindGrid()
        {
            // Must come first, since each Set*Column call below configures a column that this
            // creates from DataObject's field list.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Each text column takes two flags from IntConstants, read as true when non-zero.
            // Number columns take one integer option, and date columns are given empty strings for
            // both format arguments.
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612299)), IntConstants.ReadInt(356768) != 0, IntConstants.ReadInt(356772) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(627463)), IntConstants.ReadInt(356776) != 0, IntConstants.ReadInt(356780) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(48992)), IntConstants.ReadInt(356784) != 0, IntConstants.ReadInt(356788) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49013)), IntConstants.ReadInt(356792) != 0, IntConstants.ReadInt(356796) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(82365)), IntConstants.ReadInt(356800) != 0, IntConstants.ReadInt(356804) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25718)), IntConstants.ReadInt(356808) != 0, IntConstants.ReadInt(356812) != 0);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(942774)), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(942801)), IntConstants.ReadInt(356816) != 0, IntConstants.ReadInt(356820) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(28117)), IntConstants.ReadInt(356824) != 0, IntConstants.ReadInt(356828) != 0);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(19322)), "", "");
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(437615)), IntConstants.ReadInt(356832));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49032)), IntConstants.ReadInt(356836) != 0, IntConstants.ReadInt(356840) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49417)), IntConstants.ReadInt(356844) != 0, IntConstants.ReadInt(356848) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.ReadInt(356852) != 0, IntConstants.ReadInt(356856) != 0);
            // This combo and the one for the result status get their item lists from static
            // helpers. All the other combos read a table already in DataObject.DataSet, so those
            // tables have to be loaded with the data object before BindGrid runs.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            // Arguments after the field: the source table, two of its column names used by the
            // combo, a display mode that shows names only, and one flag read from IntConstants.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49268)), DataObject.DataSet.Tables[StringTable.Get(136314)], StringTable.Get(915128), StringTable.Get(49268), ComboComType.NameOnly, IntConstants.ReadInt(356864) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(45140)), DataObject.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169), StringTable.Get(45140), ComboComType.NameOnly, IntConstants.ReadInt(356872) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49373)), DataObject.DataSet.Tables[StringTable.Get(136170)], StringTable.Get(915167), StringTable.Get(49373), ComboComType.NameOnly, IntConstants.ReadInt(356880) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49394)), DataObject.DataSet.Tables[StringTable.Get(136291)], StringTable.Get(915307), StringTable.Get(49394), ComboComType.NameOnly, IntConstants.ReadInt(356888) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3645)), DataObject.DataSet.Tables[StringTable.Get(3670)], StringTable.Get(3695), StringTable.Get(3645), ComboComType.NameOnly, IntConstants.ReadInt(356896) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933457)), IntConstants.ReadInt(356900) != 0, IntConstants.ReadInt(356904) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(25922)), DataObject.DataSet.Tables[StringTable.Get(25941)], StringTable.Get(25966), StringTable.Get(25922), ComboComType.NameOnly, IntConstants.ReadInt(356912) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(942830)), DataObject.DataSet.Tables[StringTable.Get(136349)], StringTable.Get(942869), StringTable.Get(942830), ComboComType.NameOnly, IntConstants.ReadInt(356920) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(934072)), DataObject.DataSet.Tables[StringTable.Get(915192)], StringTable.Get(942912), StringTable.Get(942955), ComboComType.NameOnly, IntConstants.ReadInt(356928) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(942994)), Hr_Candidates_Rec_Status.GetResultStatus(this.GARRERIAMain));
            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(941282)), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933523)), IntConstants.ReadInt(356932) != 0, IntConstants.ReadInt(356936) != 0);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(933486)), IntConstants.ReadInt(356940));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933544)), IntConstants.ReadInt(356944) != 0, IntConstants.ReadInt(356948) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933555)), IntConstants.ReadInt(356952) != 0, IntConstants.ReadInt(356956) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.ReadInt(356960) != 0, IntConstants.ReadInt(356964) != 0);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(933568)), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933593)), IntConstants.ReadInt(356968) != 0, IntConstants.ReadInt(356972) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933624)), IntConstants.ReadInt(356976) != 0, IntConstants.ReadInt(356980) != 0);
            // Lookup text columns are edited through GridTextBoxLookup. Each is followed by a
            // plain text column that the lookup fills in.
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(184837)), IntConstants.ReadInt(356984) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184860)), IntConstants.ReadInt(356988) != 0, IntConstants.ReadInt(356992) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(189212)), IntConstants.ReadInt(356996) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189185)), IntConstants.ReadInt(357000) != 0, IntConstants.ReadInt(357004) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(189320)), IntConstants.ReadInt(357008) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189293)), IntConstants.ReadInt(357012) != 0, IntConstants.ReadInt(357016) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(244428)), IntConstants.ReadInt(357020) != 0, IntConstants.ReadInt(357024) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(19399)), IntConstants.ReadInt(357028) != 0, IntConstants.ReadInt(357032) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(936080)), IntConstants.ReadInt(357036) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943015)), IntConstants.ReadInt(357040) != 0, IntConstants.ReadInt(357044) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(936113)), IntConstants.ReadInt(357048) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943052)), IntConstants.ReadInt(357052) != 0, IntConstants.ReadInt(357056) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(943089)), IntConstants.ReadInt(357060) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943122)), IntConstants.ReadInt(357064) != 0, IntConstants.ReadInt(357068) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943159)), IntConstants.ReadInt(357072) != 0, IntConstants.ReadInt(357076) != 0);
            // The only checkbox column in the grid.
            this.grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(943184)));
            // Configures the same field as the date column set earlier, so this second call's
            // settings are the ones left in effect.
            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(933568)), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943215)), IntConstants.ReadInt(357080) != 0, IntConstants.ReadInt(357084) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934179)), IntConstants.ReadInt(357088) != 0, IntConstants.ReadInt(357092) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934158)), IntConstants.ReadInt(357096) != 0, IntConstants.ReadInt(357100) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934131)), IntConstants.ReadInt(357104) != 0, IntConstants.ReadInt(357108) != 0);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934105)), IntConstants.ReadInt(357112));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934118)), IntConstants.ReadInt(357116));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934204)), IntConstants.ReadInt(357120) != 0, IntConstants.ReadInt(357124) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934231)), IntConstants.ReadInt(357128) != 0, IntConstants.ReadInt(357132) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943248)), IntConstants.ReadInt(357136) != 0, IntConstants.ReadInt(357140) != 0);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934256)), IntConstants.ReadInt(357144));
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(612798)), DataObject.DataSet.Tables[StringTable.Get(146939)], StringTable.Get(915334), StringTable.Get(612798), ComboComType.NameOnly, IntConstants.ReadInt(357152) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612827)), IntConstants.ReadInt(357156) != 0, IntConstants.ReadInt(357160) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25636)), IntConstants.ReadInt(357164) != 0, IntConstants.ReadInt(357168) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25881)), IntConstants.ReadInt(357172) != 0, IntConstants.ReadInt(357176) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(398125)), IntConstants.ReadInt(357180) != 0, IntConstants.ReadInt(357184) != 0);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(341725)), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(943277)), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(916062)), IntConstants.ReadInt(357188) != 0, IntConstants.ReadInt(357192) != 0);
            // Called last, after every column has its editor, so the data is bound with those
            // editors in place.
            this.grid.BindData();
        }

        public override void UpdateRecord()
        {
            // Adds nothing to the base behaviour. The override exists only as a place to add
            // custom handling later.
            base.UpdateRecord();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Passes straight through to the base layout loading.
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Phương thức cấu hình lưới.
        /// </summary>
        protected override void LayoutGrid()
        {
            // Base layout runs first. The settings below then override what it set for the
            // auto-filter row, the header row height and per-column editing. The columns named
            // below have to exist from BindGrid, because they are looked up by name.
            base.LayoutGrid();
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.ReadInt(357196) != 0;
            // The header height comes from IntConstants. It gives room for the captions that
            // GridColumnHeaderCustomDraw renders on a single line.
            this.grid.ViewGrid.ColumnPanelRowHeight = IntConstants.ReadInt(357200);
            ((ColumnView)grid.ViewGrid).Columns[StringTable.Get(612299)].OptionsColumn.AllowEdit = IntConstants.ReadInt(357204) != 0;
            ((ColumnView)grid.ViewGrid).Columns[StringTable.Get(942994)].OptionsColumn.AllowEdit = IntConstants.ReadInt(357208) != 0;
            ((ColumnView)grid.ViewGrid).Columns[StringTable.Get(25636)].OptionsColumn.AllowEdit = IntConstants.ReadInt(357212) != 0;
            ((ColumnView)grid.ViewGrid).Columns[StringTable.Get(25881)].OptionsColumn.AllowEdit = IntConstants.ReadInt(357216) != 0;
            ((ColumnView)grid.ViewGrid).Columns[StringTable.Get(398125)].OptionsColumn.AllowEdit = IntConstants.ReadInt(357220) != 0;
            ((ColumnView)grid.ViewGrid).Columns[StringTable.Get(341725)].OptionsColumn.AllowEdit = IntConstants.ReadInt(357224) != 0;
            ((ColumnView)grid.ViewGrid).Columns[StringTable.Get(943277)].OptionsColumn.AllowEdit = IntConstants.ReadInt(357228) != 0;
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // The caption area is captured before the caption is cleared, so the text can
                    // be drawn by hand in the same place afterwards.
                    Rectangle clipClient = e.Info.CaptionRect;
                    // With the caption blanked, the painter draws the header background and glyphs
                    // but no text, so the default text never appears under the hand-drawn text.
                    e.Info.Caption = "";
                    // Paints the blank header using the normal header painter.
                    e.Painter.DrawObject(e.Info);
                    // Save graphics state.
                    GraphicsState State = e.Graphics.Save();
                    // Single-line format: text too long for the rectangle is cut at a character
                    // and ends in an ellipsis, and because of NoClip a glyph at the edge is not
                    // cut off.
                    StringFormat stringF = new StringFormat();
                    stringF.Trimming = StringTrimming.EllipsisCharacter;
                    stringF.FormatFlags = stringF.FormatFlags | StringFormatFlags.NoWrap;
                    stringF.FormatFlags = stringF.FormatFlags | StringFormatFlags.NoClip; ;
                    // Draw header text.
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), Converter.ConvertRectangleToRectangleF(clipClient), stringF);
                    // Restore graphics state.
                    e.Graphics.Restore(State);
                    // Marks the header as drawn, so the grid skips its default header painting.
                    // Any exception in this block is caught and ignored, leaving the header as far
                    // as it had been drawn.
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through the shared resolver.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type through the HRM-specific resolver, not the shared
            // one used for list forms.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The value is saved before the lookup runs so the code can tell afterwards
                // whether the lookup changed the cell. Only a change clears the dependent cells.
                object old = gr.GetValue(nrow, ncol);
                // Field names are upper-cased before the compare, so the StringTable values being
                // matched have to be upper-case.
                string UpCol = ncol.FieldName.ToUpper();
                // First level of the first chain. It needs no parent value, so its lookup is
                // unfiltered.
                if (UpCol == StringTable.Get(184837))
                {
                    ProcessLookupColumn(gr, textbox, StringTable.Get(136460), StringTable.Get(8117), nrow, ncol, new string[] { StringTable.Get(184860) }, new string[] { StringTable.Get(184860) });
                    // Example: with the first three lookup levels and their text columns filled,
                    // picking a different first-level value empties all four cells for the lower
                    // two levels. The user then has to pick those levels again.
                    if (grid.GetValue(nrow, ncol) != old)
                    {
                        grid.SetValue(nrow, StringTable.Get(189212), "");
                        grid.SetValue(nrow, StringTable.Get(189320), "");
                        grid.SetValue(nrow, StringTable.Get(189185), "");
                        grid.SetValue(nrow, StringTable.Get(189293), "");
                    }
                }
                else if (UpCol == StringTable.Get(189212))
                {
                    // If the parent level is empty, the method does nothing: no list is loaded and
                    // no lookup is shown. The lower level can only be picked after its parent.
                    if (((grid.GetValue(nrow, StringTable.Get(184837)))).ToString().Trim() != string.Empty)
                    {
                        // Builds the filter from the parent cell's value, doubling any single
                        // quote so a value containing an apostrophe stays inside the quoted
                        // literal. The filtered table is loaded into the DataSet before the lookup
                        // that reads it.
                        DataTable dtsWards = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(136572), StringTable.Get(23943), StringTable.Get(446064) + grid.GetValue(nrow, StringTable.Get(184837))?.ToString()?.Replace("'", "''") + StringTable.Get(6511));
                        ProcessLookupColumn(gr, textbox, StringTable.Get(136572), StringTable.Get(8117), nrow, ncol, new string[] { StringTable.Get(189185) }, new string[] { StringTable.Get(189185) });
                        // Only the third level and its text cell are cleared here. The parent
                        // level stays as it is.
                        if (grid.GetValue(nrow, ncol) != old)
                        {
                            grid.SetValue(nrow, StringTable.Get(189320), "");
                            grid.SetValue(nrow, StringTable.Get(189293), "");
                        }
                    }
                }
                else if (UpCol == StringTable.Get(189320))
                {
                    // Last level of the first chain. It is filtered by the second level, and
                    // nothing below it needs clearing.
                    if (((grid.GetValue(nrow, StringTable.Get(189212)))).ToString().Trim() != string.Empty)
                    {
                        // Same filter construction as the level above, keyed on the second-level
                        // value and loading a different table.
                        DataTable dtsDistrict = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(136485), StringTable.Get(23943), StringTable.Get(446095) + grid.GetValue(nrow, StringTable.Get(189212))?.ToString()?.Replace("'", "''") + StringTable.Get(6511));
                        ProcessLookupColumn(gr, textbox, StringTable.Get(136485), StringTable.Get(8117), nrow, ncol, new string[] { StringTable.Get(189293) }, new string[] { StringTable.Get(189293) });
                    }
                }
                else if (UpCol == StringTable.Get(936080))
                {
                    // Second chain, built like the first one. It reuses the first chain's lookup
                    // tables but fills its own text columns.
                    ProcessLookupColumn(gr, textbox, StringTable.Get(136460), StringTable.Get(8117), nrow, ncol, new string[] { StringTable.Get(943015) }, new string[] { StringTable.Get(184860) });
                    if (grid.GetValue(nrow, ncol) != old)
                    {
                        // Clears the second chain's lower two levels and their text cells. The
                        // first chain's cells are left untouched.
                        grid.SetValue(nrow, StringTable.Get(936113), "");
                        grid.SetValue(nrow, StringTable.Get(943089), "");
                        grid.SetValue(nrow, StringTable.Get(943052), "");
                        grid.SetValue(nrow, StringTable.Get(943122), "");
                    }
                }
                else if (UpCol == StringTable.Get(936113))
                {
                    // Requires this chain's first level, not the first chain's, before the
                    // second-level lookup opens.
                    if (((grid.GetValue(nrow, StringTable.Get(936080)))).ToString().Trim() != string.Empty)
                    {
                        DataTable dtsWards = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(136572), StringTable.Get(23943), StringTable.Get(446064) + grid.GetValue(nrow, StringTable.Get(936080))?.ToString()?.Replace("'", "''") + StringTable.Get(6511));
                        ProcessLookupColumn(gr, textbox, StringTable.Get(136572), StringTable.Get(8117), nrow, ncol, new string[] { StringTable.Get(943052) }, new string[] { StringTable.Get(189185) });
                        // Same rule as the first chain: only a changed value clears the level
                        // below it.
                        if (grid.GetValue(nrow, ncol) != old)
                        {
                            grid.SetValue(nrow, StringTable.Get(943089), "");
                            grid.SetValue(nrow, StringTable.Get(943122), "");
                        }
                    }
                }
                else if (UpCol == StringTable.Get(943089))
                {
                    // Final level of the second chain, filtered by that chain's second level.
                    if (((grid.GetValue(nrow, StringTable.Get(936113)))).ToString().Trim() != string.Empty)
                    {
                        DataTable dtsDistrict = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(136485), StringTable.Get(23943), StringTable.Get(446095) + grid.GetValue(nrow, StringTable.Get(936113))?.ToString()?.Replace("'", "''") + StringTable.Get(6511));
                        ProcessLookupColumn(gr, textbox, StringTable.Get(136485), StringTable.Get(8117), nrow, ncol, new string[] { StringTable.Get(943122) }, new string[] { StringTable.Get(189293) });
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handed to the exception manager. Any other exception,
                // for example from calling ToString on a null parent cell, goes up to the caller.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Các hàm khởi tạo của mặc nhiên

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the designer container is disposed here. The inherited controls are
                // released by base.Dispose.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, including when disposing is false, so base cleanup still runs.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts the inherited group controls and sets the form size. Every BeginInit and
        /// SuspendLayout here is paired with an EndInit and ResumeLayout at the end, so the
        /// controls apply their changes all at once.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(groupGrid)).BeginInit();
            groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupTop)).BeginInit();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = true;
            groupGrid.Location = new System.Drawing.Point(0, 0);
            groupGrid.Size = new System.Drawing.Size(0, 0);
            // 
            // groupBox
            // 
            groupBox.Location = new System.Drawing.Point(277, 23);
            groupBox.Size = new System.Drawing.Size(621, 338);
            // 
            // split
            // 
            split.Size = new System.Drawing.Size(899, 5);
            // 
            // groupTop
            // 
            groupTop.Size = new System.Drawing.Size(899, 23);
            // 
            // FrmHr_Candidates_Info_EditList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(899, 366);
            Name = "FrmHr_Candidates_Info_EditList";
            Text = "FrmHr_Candidates_Info_EditList";
            ((System.ComponentModel.ISupportInitialize)(groupGrid)).EndInit();
            groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupTop)).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
