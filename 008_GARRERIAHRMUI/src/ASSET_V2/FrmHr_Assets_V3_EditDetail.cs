/*
 * Sets up an edit form for one Hr_Assets_V3 record on the FrmDataEditDetail_Layout base, holding
 * many text, combo, date, numeric, check and memo editors arranged in DevExpress layout items and
 * a tabbed group. Two constructors cover two entry paths: one takes a menu form and reads from its
 * Tag whether the record is new, the other takes a parent list form, an explicit new flag, a
 * record id and a condition string. Both run InitializeComponent, LoadLayout, LayoutItems,
 * BinControls and SetControls in that order. The list path puts NewRecord or LoadDataByID between
 * layout and binding. LoadData creates the business object and keeps a typed reference to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASSET_V2;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class FrmHr_Assets_V3_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Typed view of DataObject; LoadData assigns both from the same new Hr_Assets_V3 instance,
        /// so after that call they refer to one object and this field avoids casting DataObject at
        /// each use.
        /// </summary>
        public Hr_Assets_V3 pHr_Assets_V3;
        private IContainer ComponentContainer;
        /// <summary>
        /// Editor controls, grouped by kind in their names (Text, Combo, Date, Numeric, Check,
        /// Memo); the number in a name only tells fields of the same kind apart.
        /// </summary>
        private GARRERIATextCom TextField01;
        private GARRERIATextCom TextField02;
        private GARRERIAComboCom ComboField01;
        private GARRERIAComboCom ComboField02;
        private GARRERIADateCom DateField01;
        private GARRERIATextCom TextField03;
        private GARRERIADateCom DateField02;
        private GARRERIATextCom TextField04;
        private GARRERIATextCom TextField05;
        private GARRERIATextCom TextField06;
        private GARRERIATextCom TextField07;
        private GARRERIATextCom TextField08;
        /// <summary>
        /// A DevExpress LayoutControlItem wraps one control and gives it a caption and a place in
        /// the layout control, so editors are positioned through these items, not by setting their
        /// own bounds.
        /// </summary>
        private LayoutControlItem LayoutItem01;
        private LayoutControlItem LayoutItem02;
        private LayoutControlItem LayoutItem03;
        private LayoutControlItem LayoutItem04;
        private LayoutControlItem LayoutItem05;
        private LayoutControlItem LayoutItem06;
        private LayoutControlItem LayoutItem07;
        private LayoutControlItem LayoutItem08;
        private LayoutControlItem LayoutItem09;
        private LayoutControlItem LayoutItem10;
        private LayoutControlItem LayoutItem11;
        private LayoutControlItem LayoutItem12;
        private LayoutControlItem LayoutItem13;
        private LayoutControlItem LayoutItem14;
        private LayoutControlItem LayoutItem15;
        private LayoutControlItem LayoutItem16;
        private GARRERIATextCom TextField09;
        private GARRERIATextCom TextField10;
        private GARRERIATextCom TextField11;
        /// <summary>
        /// An EmptySpaceItem takes up layout space without holding a control, which keeps
        /// neighbouring items from stretching into that area.
        /// </summary>
        private EmptySpaceItem EmptySpaceItem01;
        private GARRERIATextCom TextField12;
        private GARRERIATextCom TextField13;
        private GARRERIATextCom TextField14;
        private GARRERIAComboCom ComboField03;
        private GARRERIAComboCom ComboField04;
        private GARRERIAComboCom ComboField05;
        private GARRERIAComboCom ComboField06;
        private GARRERIAComboCom ComboField07;
        private GARRERIATextCom TextField15;
        private GARRERIATextCom TextField16;
        private GARRERIATextCom TextField17;
        private GARRERIATextCom TextField18;
        private GARRERIADateCom DateField03;
        private GARRERIADateCom DateField04;
        private GARRERIADateCom DateField05;
        private GARRERIATextCom TextField19;
        private GARRERIATextCom TextField20;
        private GARRERIANumericCom NumericField01;
        private GARRERIANumericCom NumericField02;
        private GARRERIATextCom TextField21;
        private GARRERIATextCom TextField22;
        private GARRERIATextCom TextField23;
        private GARRERIANumericCom NumericField03;
        private GARRERIANumericCom NumericField04;
        private GARRERIANumericCom NumericField05;
        private GARRERIANumericCom NumericField06;
        private GARRERIANumericCom NumericField07;
        private GARRERIANumericCom NumericField08;
        private GARRERIANumericCom NumericField09;
        private GARRERIANumericCom NumericField10;
        private GARRERIACheckCom CheckField01;
        private GARRERIANumericCom NumericField11;
        private GARRERIANumericCom NumericField12;
        private GARRERIANumericCom NumericField13;
        private GARRERIANumericCom NumericField14;
        private GARRERIATextCom TextField24;
        private GARRERIATextCom TextField25;
        private GARRERIATextCom TextField26;
        private GARRERIATextCom TextField27;
        private GARRERIATextCom TextField28;
        private GARRERIATextCom TextField29;
        /// <summary>
        /// A TabbedControlGroup shows layout groups as tab pages, so the layout groups declared
        /// next to it can split the editors across tabs.
        /// </summary>
        private TabbedControlGroup TabbedGroup;
        private LayoutControlGroup LayoutGroup01;
        private LayoutControlGroup LayoutGroup02;
        private LayoutControlItem LayoutItem17;
        private LayoutControlItem LayoutItem18;
        private LayoutControlItem LayoutItem19;
        private LayoutControlItem LayoutItem20;
        private LayoutControlItem LayoutItem21;
        private LayoutControlItem LayoutItem22;
        private LayoutControlItem LayoutItem23;
        private EmptySpaceItem EmptySpaceItem02;
        private LayoutControlItem LayoutItem24;
        private LayoutControlItem LayoutItem25;
        private LayoutControlItem LayoutItem26;
        private LayoutControlItem LayoutItem27;
        private LayoutControlItem LayoutItem28;
        private LayoutControlItem LayoutItem29;
        private LayoutControlItem LayoutItem30;
        private LayoutControlItem LayoutItem31;
        private LayoutControlItem LayoutItem32;
        private LayoutControlItem LayoutItem33;
        private LayoutControlItem LayoutItem34;
        private LayoutControlItem LayoutItem35;
        private LayoutControlItem LayoutItem36;
        private LayoutControlItem LayoutItem37;
        private LayoutControlItem LayoutItem38;
        private LayoutControlItem LayoutItem39;
        private LayoutControlItem LayoutItem40;
        private LayoutControlItem LayoutItem41;
        private LayoutControlItem LayoutItem42;
        private LayoutControlItem LayoutItem43;
        private LayoutControlItem LayoutItem44;
        private LayoutControlItem LayoutItem45;
        private LayoutControlItem LayoutItem46;
        private LayoutControlItem LayoutItem47;
        private LayoutControlItem LayoutItem48;
        private LayoutControlItem LayoutItem49;
        private LayoutControlItem LayoutItem50;
        private LayoutControlItem LayoutItem51;
        private LayoutControlItem LayoutItem52;
        private LayoutControlItem LayoutItem53;
        private LayoutControlItem LayoutItem54;
        private LayoutControlItem LayoutItem55;
        private LayoutControlItem LayoutItem56;
        private LayoutControlItem LayoutItem57;
        private LayoutControlItem LayoutItem58;
        private LayoutControlItem LayoutItem59;
        private LayoutControlItem LayoutItem60;
        private LayoutControlItem LayoutItem61;
        private LayoutControlItem LayoutItem62;
        private LayoutControlItem LayoutItem63;
        private LayoutControlItem LayoutItem64;
        private LayoutControlItem LayoutItem65;
        private LayoutControlItem LayoutItem66;
        private LayoutControlItem LayoutItem67;
        private GARRERIATextCom TextField30;
        private GARRERIATextCom TextField31;
        private GARRERIADateCom DateField06;
        private LayoutControlItem LayoutItem68;
        private LayoutControlItem LayoutItem69;
        private LayoutControlItem LayoutItem70;
        private GARRERIATextCom TextField32;
        private LayoutControlItem LayoutItem71;
        private GARRERIAComboCom ComboField08;
        private GARRERIAComboCom ComboField09;
        private GARRERIAComboCom ComboField10;
        private GARRERIAComboCom ComboField11;
        private GARRERIATextCom TextField33;
        private GARRERIATextCom TextField34;
        private GARRERIATextCom TextField35;
        private GARRERIATextCom TextField36;
        private GARRERIATextCom TextField37;
        private GARRERIATextCom TextField38;
        private GARRERIATextCom TextField39;
        private GARRERIATextCom TextField40;
        private GARRERIADateCom DateField07;
        private GARRERIADateCom DateField08;
        private GARRERIADateCom DateField09;
        private GARRERIADateCom DateField10;
        private LayoutControlItem LayoutItem72;
        private LayoutControlItem LayoutItem73;
        private LayoutControlItem LayoutItem74;
        private LayoutControlItem LayoutItem75;
        private LayoutControlItem LayoutItem76;
        private LayoutControlItem LayoutItem77;
        private LayoutControlItem LayoutItem78;
        private LayoutControlItem LayoutItem79;
        private LayoutControlItem LayoutItem80;
        private LayoutControlItem LayoutItem81;
        private LayoutControlItem LayoutItem82;
        private LayoutControlItem LayoutItem83;
        private LayoutControlItem LayoutItem84;
        private LayoutControlItem LayoutItem85;
        private LayoutControlItem LayoutItem86;
        private LayoutControlItem LayoutItem87;
        private GARRERIANumericCom NumericField15;
        private LayoutControlItem LayoutItem88;
        private GARRERIAMemoCom MemoField01;
        private LayoutControlItem LayoutItem89;

        #region Constructor

        /// <summary>
        /// Menu entry path: the base gets only the main object and the save-and-close choice, and
        /// whether the record is new comes from the calling form's Tag, not from a parameter.
        /// </summary>
        public FrmHr_Assets_V3_EditDetail(GARRERIAMain ftsmain, Form frm, bool SaveandClose, bool isshowtoolbar)
            : base(ftsmain, SaveandClose)
        {
            // Convert.ToInt32 turns a null Tag into 0 and throws on a non-numeric string; only a
            // Tag equal to the TypeMenuTag.New value sets FlagNew to true, any other number leaves
            // it false.
            FlagNew = Convert.ToInt32(frm.Tag) == (int)TypeMenuTag.New ? true : false;

            // InitializeComponent runs first so the later steps work on the form's editors and
            // layout items; LoadLayout then applies the layout and LayoutItems sets which items
            // are visible and where they sit on the detail panel.
            InitializeComponent();
            //get control
            LoadLayout();

            //create control visible, and position on panel detail
            LayoutItems();
            // Binding comes after layout, and SetControls comes after binding, so it works on
            // controls that already carry their data links.
            BinControls();
            SetControls();

            // Toolbar visibility is the last step here and is set straight from the argument; the
            // list path below leaves it as the base sets it.
            toolbar.Visible = isshowtoolbar;
        }

        /// <summary>
        /// List entry path: the base also gets the condition string, and the caller passes the
        /// parent list, the new flag and the record id directly instead of going through a menu
        /// Tag.
        /// </summary>
        public FrmHr_Assets_V3_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These assignments come before any setup because the branch below reads FlagNew and
            // IdValue; FrmParent keeps a link back to the list form that opened this editor.
            FrmParent = frm;
            FlagNew = isnew;
            IdValue = id;

            InitializeComponent();
            //get control of Theme Default Layout
            LoadLayout();

            //create control visible, and position on panel detail
            LayoutItems();
            // A new record is started with NewRecord; otherwise the record is read by IdValue.
            // This constructor does not create DataObject, so it has to exist by this point for
            // LoadDataByID to work.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);

            // Binding runs only after the data is in place, so the editors show either the fresh
            // record or the one loaded by id.
            BinControls();
            SetControls();
        }

        #endregion
        /// <summary>
        /// Replaces DataObject with a fresh Hr_Assets_V3 and updates pHr_Assets_V3 to match, so the
        /// typed field and DataObject never point to different objects after this method.
        /// </summary>
        public override void LoadData()
        {
            // The new flag given to Hr_Assets_V3 comes from Menu.Tag, not from FlagNew; for
            // example, a Menu.Tag equal to TypeMenuTag.New passes true even on a form that the
            // list path opened for an existing id.
            DataObject = new Hr_Assets_V3(GARRERIAMain, Convert.ToInt32(Menu.Tag) == (int)TypeMenuTag.New);
            // The cast always succeeds here because the line above has just stored a Hr_Assets_V3
            // in DataObject.
            pHr_Assets_V3 = (Hr_Assets_V3)DataObject;
        }
    }
}
