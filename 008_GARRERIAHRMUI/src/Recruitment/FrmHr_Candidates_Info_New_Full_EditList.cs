/*
 * Shows candidate records in an editable DevExpress grid. Each constructor sets options, then
 * calls ConfigGrid, LoadLayout and LoadData. The first LoadData call creates the
 * Hr_Candidates_Info_New business object and stores it both as DataObject and in _information.
 * Later calls only reload that object for the id in mCandidates_Id. BindGrid gives every field of
 * DataObject's table an editor type, LayoutGrid adjusts the view after the base layout, and
 * GridColumnHeaderCustomDraw paints every header caption vertically. GridTextBoxLookup serves the
 * lookup columns: two three-level chains, where a new parent value clears its children, and one
 * column filled from a selection dialog.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// Form built on FrmDataEditList. It overrides the base hooks for loading data, binding and
    /// laying out the grid, drawing column headers, lookups and dictionary form types. It adds no
    /// event handlers of its own.
    /// </summary>
    public class FrmHr_Candidates_Info_New_Full_EditList : FrmDataEditList
    {
        /// <summary>
        /// Holds the same reference as DataObject, cast to Hr_Candidates_Info_New. It is null until
        /// the first LoadData call, and LoadData uses that null check to choose between creating
        /// the business object and reloading it.
        /// </summary>
        Hr_Candidates_Info_New _information;
        /// <summary>
        /// Designer container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Candidate id that LoadData copies into the business object's CandidatesId before each
        /// reload. An empty string is its starting value and the value the list constructor sets.
        /// </summary>
        string mCandidates_Id = string.Empty;


        #region --- Constructor ---

        /// <summary>
        /// Builds the controls only. It reads no options and sets up no grid or layout. No data is
        /// loaded, so _information stays null until LoadData is called.
        /// </summary>
        public FrmHr_Candidates_Info_New_Full_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hiển thị toàn bộ danh sách ứng viên
        /// </summary>
                
        public FrmHr_Candidates_Info_New_Full_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // The list constructor keeps the id empty, so every reload passes an empty
            // CandidatesId to the business object.
            mCandidates_Id = string.Empty;
            InitializeComponent();
            // Each IntConstants.ReadInt(id) != 0 in this file turns a stored integer into a flag:
            // zero gives false and any other value gives true.
            ShowTextFooter = IntConstants.ReadInt(351628) != 0;
            // The grid is configured and its layout loaded before any data exists here. This
            // constructor calls LoadData only once, and that call creates the business object.
            ConfigGrid();
            LoadLayout();
            // Sizes the row indicator from the row count the view holds at this moment. In this
            // constructor that count is read before LoadData runs.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            LoadData();
            
        }
        /// <summary>
        /// Hiển thị thông tin ứng viên . mCandidates_Id
        /// </summary>

        public FrmHr_Candidates_Info_New_Full_EditList(GARRERIAMain ftsmain, string mCandidates_Id )
            : base(ftsmain)
        {
            mCandidates_Id = string.Empty;
            this.mCandidates_Id = mCandidates_Id;
            InitializeComponent();
            // Two separate stored flags control the footer text and the group panel in this
            // constructor. The list constructor sets only the footer.
            ShowTextFooter = IntConstants.ReadInt(351632) != 0;
            ShowGroupPanel = IntConstants.ReadInt(351636) != 0;
            // This first call finds _information null and creates the business object, so
            // DataObject exists before ConfigGrid and LoadLayout run. The second call below takes
            // the other branch and reloads the object with the current id and an empty condition.
            LoadData();
            ConfigGrid();
            LoadLayout();
            // Uses the row count after the first load, unlike the list constructor.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            LoadData();  
        }


        #endregion

        #region --- LoadData ---

        /// <summary>
        /// Works in two steps across calls. The first call builds the business object, which gives
        /// the base form a DataObject. Every later call reuses that object: it sets CandidatesId
        /// from mCandidates_Id, clears Condittion and asks the object to load again. Nothing on the
        /// first path sets CandidatesId.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (_information == null)
                {
                        // The business object takes the main form and a flag read from a stored
                        // constant. It is assigned to the base DataObject, which BindGrid and
                        // GridTextBoxLookup read later.
                        DataObject = new Hr_Candidates_Info_New(GARRERIAMain, IntConstants.ReadInt(350376) != 0);   
                    // The as cast returns the same instance, so _information and DataObject refer
                    // to one object, and reloading through _information changes what DataObject
                    // holds.
                    _information = DataObject as Hr_Candidates_Info_New;
                }
                else
                {
                        // Id and condition are set before the reload so that the reload uses them.
                        // Clearing Condittion drops any filter text left from an earlier call.
                        _information.CandidatesId = mCandidates_Id;
                        _information.Condittion = string.Empty;
                        _information.LoadData();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        #endregion

        #region --- Form Method ---

        /// <summary>
        /// Builds the grid from DataObject's DataSet, main table and table name. It then gives
        /// every field an editor, each identified by a StringTable id and its field info: text
        /// columns with two stored flags, date columns, number columns with a stored integer, check
        /// boxes, multi-column combos and one lookup text column. BindData runs last, after every
        /// column has been set up.
        /// </summary>
        public override void BindGrid()
        {
            // Runs first, so the grid is created from DataObject's current table before any column
            // is set up.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Each SetTextColumn call passes the field's info and two flags, each read from its
            // own stored constant, so each text column can be switched on its own.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612299)), IntConstants.ReadInt(350380) != 0, IntConstants.ReadInt(350384) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(627463)), IntConstants.ReadInt(350388) != 0, IntConstants.ReadInt(350392) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933206)), IntConstants.ReadInt(350396) != 0, IntConstants.ReadInt(350400) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933233)), IntConstants.ReadInt(350404) != 0, IntConstants.ReadInt(350408) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(48992)), IntConstants.ReadInt(350412) != 0, IntConstants.ReadInt(350416) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49013)), IntConstants.ReadInt(350420) != 0, IntConstants.ReadInt(350424) != 0);
            // This combo takes its list from Hr_Employee_Sex with the main form, not from a table
            // in DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1271)), "", "");
            // Number columns get the stored integer itself, not a flag derived from it.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(437615)), IntConstants.ReadInt(350428));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49032)), IntConstants.ReadInt(350432) != 0, IntConstants.ReadInt(350436) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(28117)), IntConstants.ReadInt(350440) != 0, IntConstants.ReadInt(350444) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49055)), IntConstants.ReadInt(350448) != 0, IntConstants.ReadInt(350452) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25718)), IntConstants.ReadInt(350456) != 0, IntConstants.ReadInt(350460) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(25741)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25780)), IntConstants.ReadInt(350464) != 0, IntConstants.ReadInt(350468) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612326)), IntConstants.ReadInt(350472) != 0, IntConstants.ReadInt(350476) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612373)), IntConstants.ReadInt(350480) != 0, IntConstants.ReadInt(350484) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612426)), IntConstants.ReadInt(350488) != 0, IntConstants.ReadInt(350492) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25821)), IntConstants.ReadInt(350496) != 0, IntConstants.ReadInt(350500) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(49918)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49078)), IntConstants.ReadInt(350504) != 0, IntConstants.ReadInt(350508) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(50049)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49119)), IntConstants.ReadInt(350512) != 0, IntConstants.ReadInt(350516) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(50172)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49148)), IntConstants.ReadInt(350520) != 0, IntConstants.ReadInt(350524) != 0);
            // Combo fed from a table looked up by name in DataObject.DataSet. A name that
            // DataTableCollection does not find gives null, so the matching table must already be
            // loaded there. The two following ids name the columns the combo uses, and the last
            // argument is again a stored flag.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49268)), DataObject.DataSet.Tables[StringTable.Get(136314)], StringTable.Get(915128), StringTable.Get(49268), ComboComType.NameOnly, IntConstants.ReadInt(350532) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933266)), IntConstants.ReadInt(350536) != 0, IntConstants.ReadInt(350540) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(933295)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933340)), IntConstants.ReadInt(350544) != 0, IntConstants.ReadInt(350548) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(933387)), "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49373)), DataObject.DataSet.Tables[StringTable.Get(136170)], StringTable.Get(915167), StringTable.Get(49373), ComboComType.NameOnly, IntConstants.ReadInt(350556) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49394)), DataObject.DataSet.Tables[StringTable.Get(136291)], StringTable.Get(915307), StringTable.Get(49394), ComboComType.NameOnly, IntConstants.ReadInt(350564) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(45140)), DataObject.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169), StringTable.Get(45140), ComboComType.NameOnly, IntConstants.ReadInt(350572) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49417)), IntConstants.ReadInt(350576) != 0, IntConstants.ReadInt(350580) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.ReadInt(350584) != 0, IntConstants.ReadInt(350588) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.ReadInt(350592) != 0, IntConstants.ReadInt(350596) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49484)), IntConstants.ReadInt(350600) != 0, IntConstants.ReadInt(350604) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.ReadInt(350608) != 0, IntConstants.ReadInt(350612) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933434)), IntConstants.ReadInt(350616) != 0, IntConstants.ReadInt(350620) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), DataObject.DataSet.Tables[StringTable.Get(23615)], StringTable.Get(5304), StringTable.Get(5273), ComboComType.NameOnly, IntConstants.ReadInt(350628) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3645)), DataObject.DataSet.Tables[StringTable.Get(3670)], StringTable.Get(3695), StringTable.Get(3645), ComboComType.NameOnly, IntConstants.ReadInt(350636) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(25922)), DataObject.DataSet.Tables[StringTable.Get(25941)], StringTable.Get(25966), StringTable.Get(25922), ComboComType.NameOnly, IntConstants.ReadInt(350644) != 0);
            // Unlike most combos here, the fourth argument is a different id from the field being
            // set up.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(933457)), DataObject.DataSet.Tables[StringTable.Get(136706)], StringTable.Get(915661), StringTable.Get(915632), ComboComType.NameOnly, IntConstants.ReadInt(350652) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(933486)), IntConstants.ReadInt(350656));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933523)), IntConstants.ReadInt(350660) != 0, IntConstants.ReadInt(350664) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933544)), IntConstants.ReadInt(350668) != 0, IntConstants.ReadInt(350672) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933555)), IntConstants.ReadInt(350676) != 0, IntConstants.ReadInt(350680) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(933568)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933593)), IntConstants.ReadInt(350684) != 0, IntConstants.ReadInt(350688) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933624)), IntConstants.ReadInt(350692) != 0, IntConstants.ReadInt(350696) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(612798)), DataObject.DataSet.Tables[StringTable.Get(146939)], StringTable.Get(915334), StringTable.Get(612798), ComboComType.NameOnly, IntConstants.ReadInt(350704) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612827)), IntConstants.ReadInt(350708) != 0, IntConstants.ReadInt(350712) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(612909)), DataObject.DataSet.Tables[StringTable.Get(136149)], StringTable.Get(616535), StringTable.Get(933655), ComboComType.NameOnly, IntConstants.ReadInt(350720) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189127)), IntConstants.ReadInt(350724) != 0, IntConstants.ReadInt(350728) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189235)), IntConstants.ReadInt(350732) != 0, IntConstants.ReadInt(350736) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189343)), IntConstants.ReadInt(350740) != 0, IntConstants.ReadInt(350744) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(612909)), DataObject.DataSet.Tables[StringTable.Get(136149)], StringTable.Get(616535), StringTable.Get(933655), ComboComType.NameOnly, IntConstants.ReadInt(350752) != 0);
            // The three tables used in this group and the next (ids 136460, 136572, 136485) are
            // the same tables GridTextBoxLookup filters level by level. The value columns given
            // here (184837, 189212, 189320) are the ones the first lookup chain compares against.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(189100)), DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), ComboComType.NameOnly, IntConstants.ReadInt(350760) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(189158)), DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(933676), StringTable.Get(189212), ComboComType.NameOnly, IntConstants.ReadInt(350768) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(189266)), DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(933719), StringTable.Get(189320), ComboComType.NameOnly, IntConstants.ReadInt(350776) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189039)), IntConstants.ReadInt(350780) != 0, IntConstants.ReadInt(350784) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189058)), IntConstants.ReadInt(350788) != 0, IntConstants.ReadInt(350792) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189083)), IntConstants.ReadInt(350796) != 0, IntConstants.ReadInt(350800) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(612978)), DataObject.DataSet.Tables[StringTable.Get(136149)], StringTable.Get(616535), StringTable.Get(933655), ComboComType.NameOnly, IntConstants.ReadInt(350808) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(244564)), IntConstants.ReadInt(350812) != 0, IntConstants.ReadInt(350816) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(244533)), IntConstants.ReadInt(350820) != 0, IntConstants.ReadInt(350824) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(244502)), IntConstants.ReadInt(350828) != 0, IntConstants.ReadInt(350832) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(612978)), DataObject.DataSet.Tables[StringTable.Get(136149)], StringTable.Get(616535), StringTable.Get(933655), ComboComType.NameOnly, IntConstants.ReadInt(350840) != 0);
            // Second group over the same three tables. Its field ids 613003, 613030 and 613057 are
            // the levels of the second lookup chain in GridTextBoxLookup.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(613003)), DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), ComboComType.NameOnly, IntConstants.ReadInt(350848) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(613030)), DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(933676), StringTable.Get(189212), ComboComType.NameOnly, IntConstants.ReadInt(350856) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(613057)), DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(933719), StringTable.Get(189320), ComboComType.NameOnly, IntConstants.ReadInt(350864) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612934)), IntConstants.ReadInt(350868) != 0, IntConstants.ReadInt(350872) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612953)), IntConstants.ReadInt(350876) != 0, IntConstants.ReadInt(350880) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(244485)), IntConstants.ReadInt(350884) != 0, IntConstants.ReadInt(350888) != 0);
            // Combo over the table with id 915192. It shows names only, like every other table-fed
            // combo in this method.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(934072)), DataObject.DataSet.Tables[StringTable.Get(915192)], StringTable.Get(915266), StringTable.Get(915229), ComboComType.NameOnly, IntConstants.ReadInt(350896) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934105)), IntConstants.ReadInt(350900));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934118)), IntConstants.ReadInt(350904));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934131)), IntConstants.ReadInt(350908) != 0, IntConstants.ReadInt(350912) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934158)), IntConstants.ReadInt(350916) != 0, IntConstants.ReadInt(350920) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934179)), IntConstants.ReadInt(350924) != 0, IntConstants.ReadInt(350928) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934204)), IntConstants.ReadInt(350932) != 0, IntConstants.ReadInt(350936) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934231)), IntConstants.ReadInt(350940) != 0, IntConstants.ReadInt(350944) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934256)), IntConstants.ReadInt(350948));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), ComboComType.NameOnly, IntConstants.ReadInt(350956) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.ReadInt(350960) != 0, IntConstants.ReadInt(350964) != 0);
            // Only lookup text column. GridTextBoxLookup handles this field by opening a selection
            // dialog, not by ProcessLookupColumn.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(915838)), IntConstants.ReadInt(350968) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(909769)), DataObject.DataSet.Tables[StringTable.Get(147365)], StringTable.Get(909810), StringTable.Get(909769), ComboComType.NameOnly, IntConstants.ReadInt(350976) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934285)), IntConstants.ReadInt(350980) != 0, IntConstants.ReadInt(350984) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(934332)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(919962)), IntConstants.ReadInt(350988) != 0, IntConstants.ReadInt(350992) != 0);
            // Status combo whose list comes from Hr_Candidates_Rec_Status with the main form, not
            // from DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(934375)), Hr_Candidates_Rec_Status.GetStatusCandidates(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934410)), IntConstants.ReadInt(350996) != 0, IntConstants.ReadInt(351000) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934429)), IntConstants.ReadInt(351004) != 0, IntConstants.ReadInt(351008) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934448)), IntConstants.ReadInt(351012) != 0, IntConstants.ReadInt(351016) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934467)), IntConstants.ReadInt(351020) != 0, IntConstants.ReadInt(351024) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934486)), IntConstants.ReadInt(351028) != 0, IntConstants.ReadInt(351032) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934505)), IntConstants.ReadInt(351036) != 0, IntConstants.ReadInt(351040) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934524)), IntConstants.ReadInt(351044) != 0, IntConstants.ReadInt(351048) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934543)), IntConstants.ReadInt(351052) != 0, IntConstants.ReadInt(351056) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934562)), IntConstants.ReadInt(351060) != 0, IntConstants.ReadInt(351064) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934581)), IntConstants.ReadInt(351068) != 0, IntConstants.ReadInt(351072) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934600)), IntConstants.ReadInt(351076) != 0, IntConstants.ReadInt(351080) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934619)), IntConstants.ReadInt(351084) != 0, IntConstants.ReadInt(351088) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934638)), IntConstants.ReadInt(351092) != 0, IntConstants.ReadInt(351096) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934657)), IntConstants.ReadInt(351100) != 0, IntConstants.ReadInt(351104) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934676)), IntConstants.ReadInt(351108) != 0, IntConstants.ReadInt(351112) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934695)), IntConstants.ReadInt(351116) != 0, IntConstants.ReadInt(351120) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934714)), IntConstants.ReadInt(351124) != 0, IntConstants.ReadInt(351128) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934733)), IntConstants.ReadInt(351132) != 0, IntConstants.ReadInt(351136) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934752)), IntConstants.ReadInt(351140));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934773)), IntConstants.ReadInt(351144));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934794)), IntConstants.ReadInt(351148));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934815)), IntConstants.ReadInt(351152));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934836)), IntConstants.ReadInt(351156));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934857)), IntConstants.ReadInt(351160));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934878)), IntConstants.ReadInt(351164));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934899)), IntConstants.ReadInt(351168));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934920)), IntConstants.ReadInt(351172));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934941)), IntConstants.ReadInt(351176));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934962)), IntConstants.ReadInt(351180));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934983)), IntConstants.ReadInt(351184));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(935004)), IntConstants.ReadInt(351188));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(935025)), IntConstants.ReadInt(351192));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(935046)), IntConstants.ReadInt(351196));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(935067)), IntConstants.ReadInt(351200));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(935088)), IntConstants.ReadInt(351204));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(935109)), IntConstants.ReadInt(351208));
            // Boolean fields shown as check boxes. SetCheckColumn takes no extra options.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935130)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935149)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935168)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935187)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935206)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935225)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935244)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935263)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935282)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935301)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935320)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935339)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935358)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935377)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935396)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935415)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935434)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935453)));
            // Date columns pass empty strings for both string arguments, like every other
            // SetDateColumn call in this method.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(935472)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(935491)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(935510)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(935529)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(935548)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.ReadInt(351212) != 0, IntConstants.ReadInt(351216) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4606)), IntConstants.ReadInt(351220) != 0, IntConstants.ReadInt(351224) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4662)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4689)), IntConstants.ReadInt(351228) != 0, IntConstants.ReadInt(351232) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4716)), IntConstants.ReadInt(351236) != 0, IntConstants.ReadInt(351240) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(11042)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(935854)));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(201489)), DataObject.DataSet.Tables[StringTable.Get(138899)], StringTable.Get(19123), StringTable.Get(201489), ComboComType.NameOnly, IntConstants.ReadInt(351248) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(935883)), IntConstants.ReadInt(351252) != 0, IntConstants.ReadInt(351256) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(935922)), IntConstants.ReadInt(351260) != 0, IntConstants.ReadInt(351264) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(935961)), IntConstants.ReadInt(351268) != 0, IntConstants.ReadInt(351272) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(936000)), IntConstants.ReadInt(351276) != 0, IntConstants.ReadInt(351280) != 0);
            // These two pairs use table ids 136508 and 136541, not the tables of the two lookup
            // chains. They reuse the same value and display column ids as the chain levels.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(933762)), DataObject.DataSet.Tables[StringTable.Get(136508)], StringTable.Get(184860), StringTable.Get(184837), ComboComType.NameOnly, IntConstants.ReadInt(351288) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(933797)), DataObject.DataSet.Tables[StringTable.Get(136541)], StringTable.Get(933719), StringTable.Get(189320), ComboComType.NameOnly, IntConstants.ReadInt(351296) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933902)), IntConstants.ReadInt(351300) != 0, IntConstants.ReadInt(351304) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933929)), IntConstants.ReadInt(351308) != 0, IntConstants.ReadInt(351312) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933962)), IntConstants.ReadInt(351316) != 0, IntConstants.ReadInt(351320) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(933832)), DataObject.DataSet.Tables[StringTable.Get(136508)], StringTable.Get(184860), StringTable.Get(184837), ComboComType.NameOnly, IntConstants.ReadInt(351328) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(933867)), DataObject.DataSet.Tables[StringTable.Get(136541)], StringTable.Get(933719), StringTable.Get(189320), ComboComType.NameOnly, IntConstants.ReadInt(351336) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933987)), IntConstants.ReadInt(351340) != 0, IntConstants.ReadInt(351344) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934014)), IntConstants.ReadInt(351348) != 0, IntConstants.ReadInt(351352) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934047)), IntConstants.ReadInt(351356) != 0, IntConstants.ReadInt(351360) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(364106)), IntConstants.ReadInt(351364) != 0, IntConstants.ReadInt(351368) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(936039)), IntConstants.ReadInt(351372) != 0, IntConstants.ReadInt(351376) != 0);
            // Binds the data after all column set-up, so the grid shows rows with the editors
            // configured above.
            grid.BindData();
        }

        /// <summary>
        /// Adds nothing to the base update.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        #endregion  

        #region --- Định dạng Layout ---

        /// <summary>
        /// Passes straight to the base layout loader.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Calls the base layout first, so the three settings below replace whatever the base
        /// layout set for the same properties.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // Shows or hides the auto-filter row from a stored flag.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.ReadInt(351380) != 0;
            // Header row height comes from a stored integer. The captions are drawn rotated, so
            // this height sets how much caption text fits before the ellipsis trimming takes
            // effect.
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.ReadInt(351384);
            // Indexes the column by the same field id as the first text column in BindGrid, so
            // BindGrid must have run before this line.
            grid.ViewGrid.Columns[StringTable.Get(612299)].OptionsColumn.AllowEdit = IntConstants.ReadInt(351388) != 0;
        }
        #endregion

        #region --- Grid event ---
        /// <summary>
        /// Repaints every column header: the switch has only a default branch, so each column takes
        /// it. The header background is drawn with an empty caption, then the caption is drawn
        /// vertically inside the original caption rectangle. Any exception is swallowed, so a
        /// failed draw leaves the header as far as it was painted.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    switch (e.Column.FieldName)
                    {
                        default:
                            // Rectangle is a value type, so this keeps a copy of the caption area
                            // before the painter draws.
                            Rectangle newRect = e.Info.CaptionRect;
                            // Clearing the caption makes DrawObject paint the header without text.
                            // Without this the horizontal caption would appear under the vertical
                            // one.
                            e.Info.Caption = "";
                            e.Painter.DrawObject(e.Info);

                            // Saving and later restoring the graphics state leaves the Graphics
                            // object as it was for the headers drawn after this one.
                            GraphicsState state = e.Graphics.Save();
                            StringFormat strFormat = new StringFormat();
                            strFormat.Trimming = StringTrimming.EllipsisCharacter;
                            // Draws the text rotated, top to bottom. EllipsisCharacter trimming
                            // ends over-long captions with an ellipsis.
                            strFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
                            strFormat.FormatFlags |= StringFormatFlags.NoClip;
                            e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), newRect, strFormat);
                            e.Graphics.Restore(state);
                            // Tells the grid the header is fully drawn, so it skips its own
                            // drawing and the caption is not painted twice.
                            e.Handled = true;
                            break;
                    }
                }

            }
            catch
            { }

        }
        #endregion

        #region --- Search Method ---
        /// <summary>
        /// Returns the list form type for a table name from the shared dictionary helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the edit-detail form type for a table name from the HRM dictionary helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Chooses its action by the column's upper-cased field name. Two three-level chains share
        /// one pattern: the first level looks up from the full table. Each lower level runs only
        /// when its parent cell is not blank, reloads its table with a filter on the parent value,
        /// then runs the lookup. When a level's value changes, the levels below it are cleared. One
        /// more column opens a selection dialog instead.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Captures the cell value before the lookup, so the code after ProcessLookupColumn
                // can tell whether it changed.
                object oldObj = gr.GetValue(nrow, ncol);
                FrmHr_Recruitment_New_List_Selection frm;
                // The field name is upper-cased before comparison, so a StringTable value matches
                // only if it is itself upper case.
                string fieldName = ncol.FieldName.ToUpper();
                if (fieldName == StringTable.Get(184837))
                {
                    // First level of the first chain. Both one-element arrays name the same column
                    // id, 184860.
                    ProcessLookupColumn(gr, textbox, StringTable.Get(136460), StringTable.Get(8117), nrow, ncol, new[] { StringTable.Get(184860) }, new[] { StringTable.Get(184860) });
                    // Here != on two object values compares references, so the clearing runs
                    // whenever GetValue returns a different instance than before the lookup.
                    if (grid.GetValue(nrow, ncol) != oldObj)
                    {
                        // Clears both lower levels and their companion columns (189185, 189293),
                        // so no child value stays paired with a parent it may not belong to.
                        grid.SetValue(nrow, StringTable.Get(189212), "");
                        grid.SetValue(nrow, StringTable.Get(189320), "");
                        grid.SetValue(nrow, StringTable.Get(189185), "");
                        grid.SetValue(nrow, StringTable.Get(189293), "");
                    }
                }
                else if (fieldName == StringTable.Get(189212))
                {
                    // The second level does nothing while its parent cell is blank after trimming.
                    // A parent of only spaces counts as blank.
                    if (!grid.GetValue(nrow, StringTable.Get(184837)).ToString().Trim().Equals(string.Empty))
                    {
                        // Loads the child table into DataObject.DataSet with a filter made of a
                        // prefix, the parent value and a suffix. Single quotes in the value are
                        // doubled, as in SQL string literals: a value O'Ren becomes O''Ren. The
                        // same table name is then passed to ProcessLookupColumn.
                        DataTable data = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(136572), StringTable.Get(23943),
                            StringTable.Get(446064) + grid.GetValue(nrow, StringTable.Get(184837))?.ToString()?.Replace("'", "''") + StringTable.Get(6511));
                        ProcessLookupColumn(gr, textbox, StringTable.Get(136572), StringTable.Get(8117), nrow, ncol, new[] { StringTable.Get(189185) }, new[] { StringTable.Get(189185) });
                        // A new second-level value clears only the third level and its companion
                        // column, and leaves the parent untouched.
                        if (grid.GetValue(nrow, ncol) != oldObj)
                        {
                            grid.SetValue(nrow, StringTable.Get(189320), "");
                            grid.SetValue(nrow, StringTable.Get(189293), "");
                        }
                    }
                }
                else if (fieldName == StringTable.Get(189320))
                {
                    // Third level of the first chain. It works only when the second-level cell is
                    // filled, and it clears nothing after the lookup because no level sits below
                    // it.
                    if (!grid.GetValue(nrow, StringTable.Get(189212)).ToString().Trim().Equals(string.Empty))
                    {
                        // Same quoting and loading pattern as the second level, with prefix id
                        // 446095 and table 136485.
                        DataTable data = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(136485), StringTable.Get(23943),
                            StringTable.Get(446095) + grid.GetValue(nrow, StringTable.Get(189212))?.ToString()?.Replace("'", "''") + StringTable.Get(6511));
                        ProcessLookupColumn(gr, textbox, StringTable.Get(136485), StringTable.Get(8117), nrow, ncol, new[] { StringTable.Get(189293) }, new[] { StringTable.Get(189293) });
                    }
                }
                else if (fieldName == StringTable.Get(613003))
                {
                    // First level of the second chain. It reads source column 184860 like the
                    // first chain but writes to a different target column (244564), while in the
                    // first chain both arrays name the same column.
                    ProcessLookupColumn(gr, textbox, StringTable.Get(136460), StringTable.Get(8117), nrow, ncol, new[] { StringTable.Get(244564) }, new[] { StringTable.Get(184860) });
                    if (grid.GetValue(nrow, ncol) != oldObj)
                    {
                        // Clears the two lower levels of this chain and their companion columns
                        // 244533 and 244502.
                        grid.SetValue(nrow, StringTable.Get(613030), "");
                        grid.SetValue(nrow, StringTable.Get(613057), "");
                        grid.SetValue(nrow, StringTable.Get(244533), "");
                        grid.SetValue(nrow, StringTable.Get(244502), "");
                    }
                }
                else if (fieldName == StringTable.Get(613030))
                {
                    if (!grid.GetValue(nrow, StringTable.Get(613003)).ToString().Trim().Equals(string.Empty))
                    {
                        DataTable data = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(136572), StringTable.Get(23943),
                            StringTable.Get(446064) + grid.GetValue(nrow, StringTable.Get(936080))?.ToString()?.Replace("'", "''") + StringTable.Get(6511));
                        // Writes into target column 244533 from source column 189185, following
                        // the same target and source split as the level above.
                        ProcessLookupColumn(gr, textbox, StringTable.Get(136572), StringTable.Get(8117), nrow, ncol, new[] { StringTable.Get(244533) }, new[] { StringTable.Get(189185) });
                        if (grid.GetValue(nrow, ncol) != oldObj)
                        {
                            grid.SetValue(nrow, StringTable.Get(613057), "");
                            grid.SetValue(nrow, StringTable.Get(244502), "");
                        }
                    }
                }
                else if (fieldName == StringTable.Get(613057))
                {
                    if (!grid.GetValue(nrow, StringTable.Get(613030)).ToString().Trim().Equals(string.Empty))
                    {
                        DataTable data = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(136485), StringTable.Get(23943),
                            StringTable.Get(446095) + grid.GetValue(nrow, StringTable.Get(936113))?.ToString()?.Replace("'", "''") + StringTable.Get(6511));
                        // Last level of the second chain, so nothing is cleared after the lookup.
                        ProcessLookupColumn(gr, textbox, StringTable.Get(136485), StringTable.Get(8117), nrow, ncol, new[] { StringTable.Get(244502) }, new[] { StringTable.Get(189293) });
                    }
                }
                else if (fieldName == StringTable.Get(915838))
                {
                    // Opens the selection form on DataObject.DataSet with two StringTable ids, an
                    // empty string and a stored flag.
                    frm = new FrmHr_Recruitment_New_List_Selection(GARRERIAMain, DataObject.DataSet, StringTable.Get(915859), StringTable.Get(8117), "", IntConstants.ReadInt(351540) != 0);
                    // The shared main form becomes the dialog's owner, and ShowDialog(this) blocks
                    // until the dialog closes.
                    frm.Owner = MainFormHolder.SharedForm;
                    DialogResult result = frm.ShowDialog(this);
                    // Only an OK result writes the cell. Any other result leaves the value
                    // unchanged. The written value is the ToString of one column of the returned
                    // row.
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetRowCellValue(nrow,
                            ncol, frm.RetRow[StringTable.Get(4761)].ToString());
                }
            }
            catch (GARRERIAException loi)
            {
                // Only GARRERIAException is handled here. Any other exception type passes on to the
                // caller.
                GARRERIAMain.ExceptionManager.ProcessException(loi);
            }
        }
        #endregion

        #region --- Dispose ---

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true. The base Dispose
            // always runs afterwards, whatever the flag.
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
        #region --- IniComponent ---
        /// <summary>
        /// Sets up inherited panels in designer style. Each panel is put into initialization and
        /// layout is suspended before sizes and positions are set, then both are ended in matching
        /// order. Every panel width equals the 1182-pixel client width. groupTop is 33 pixels tall,
        /// and groupBox starts at y 33, just below it. The form's Name and Text are set to the same
        /// caption.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 129);
            this.groupGrid.Size = new System.Drawing.Size(1182, 238);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 33);
            this.groupBox.Size = new System.Drawing.Size(1182, 97);

            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1182, 8);

            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1182, 33);
            // 
            // FrmHr_Candidates_Info_New_Full_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 380);
            this.Name = "Hồ sơ ứng viên";
            this.Text = "Hồ sơ ứng viên";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
