/*
 * Lists membership records in a grid and, with the first full constructor, a tree of membership
 * classes beside it. The second full constructor takes an existing DataSet, binds only the grid
 * and hides the split. LoadData picks the Dm_Membership constructor from Mode, BindGrid and
 * BindTreeList read the tables it provides, and GetfrmDataEditDetail opens the detail form for a
 * row.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.POS;



namespace GARRERIA.ShareUI.POS {
    public partial class FrmDm_Membership_List : FrmDataList {

        #region: Init

        public FrmDm_Membership_List() {
            InitializeComponent();
        }

        /// <summary>
        /// Tree binding and tree setup happen only in this constructor, after the grid is bound.
        /// </summary>
        public FrmDm_Membership_List(GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "DM_MEMBERSHIP", condition) {

            InitializeComponent();
            BindGrid();
            BindTreeList();
            ConfigGrid();
            ConfigTree();
            ConfigAction();

            this.LoadLayout();
        }

        public FrmDm_Membership_List(GARRERIAMain ftsmain, DataSet ds, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_MEMBERSHIP", condition, val, allowempty) {

            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();

            this.LoadLayout();

            // Hidden because this constructor binds no tree.
            this.split.Visible = false;

        }

        private void ConfigTree() {
            // The tree is for viewing and navigation only; cells can't be edited.
            TreeList.OptionsBehavior.Editable = false;
            // Classes whose MEMBERSHIP_CLASS_PARENT_ID equals "0" become top-level nodes.
            TreeList.RootValue = "0";

            TreeList.OptionsMenu.EnableColumnMenu = false;
            TreeList.OptionsMenu.EnableFooterMenu = false;

            TreeList.OptionsView.EnableAppearanceEvenRow = true;
            TreeList.OptionsView.EnableAppearanceOddRow = true;
        }

        #endregion

        #region: Method

        /// <summary>
        /// In SELECT mode the object wraps the DataSet passed to the constructor; otherwise it is
        /// built from Condition alone.
        /// </summary>
        public override void LoadData() {
            if (this.Mode == ListMode.SELECT)
                DataObject = new Dm_Membership(GARRERIAMain, DataSet, Condition);
            else
                DataObject = new Dm_Membership(GARRERIAMain, Condition);
        }

        public override void BindGrid() {
            // Columns are declared between CreateGrid and BindData; USER_ID and FIRSTLOGIN appear
            // here although the detail form has no control for them.
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // MEMBERSHIP_ID is the only text column passed true.
            Grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_ID"), true);

            Grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_NAME"), false);

            // The class id cell shows the matching MEMBERSHIP_CLASS_NAME from DM_MEMBERSHIP_CLASS,
            // so that table must already be in the DataSet.
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_ID"), DataObject.DataSet.Tables["DM_MEMBERSHIP_CLASS"], "MEMBERSHIP_CLASS_NAME", "MEMBERSHIP_CLASS_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            Grid.SetDateColumn(DataObject.GetFieldInfo("DOB"));

            Grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);

            Grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);

            Grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), false);

            Grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), false);

            Grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            Grid.SetDateColumn(DataObject.GetFieldInfo("SHELF"));

            Grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            Grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CODE"), false);

            Grid.SetCheckColumn(DataObject.GetFieldInfo("FIRSTLOGIN"));

            Grid.SetCheckColumn(DataObject.GetFieldInfo("SEND_SMS_DOB"));

            Grid.SetCheckColumn(DataObject.GetFieldInfo("SEND_SMS_LOG"));

            Grid.SetCheckColumn(DataObject.GetFieldInfo("SEND_EMAIL_DOB"));

            Grid.SetCheckColumn(DataObject.GetFieldInfo("SEND_EMAIL_LOG"));

            Grid.BindData();
            
        }

        public override void BindTreeList() {
            this.TreeList.Visible = true;

            // Nodes are linked from MEMBERSHIP_CLASS_PARENT_ID to MEMBERSHIP_CLASS_ID, using the
            // same class table as the grid's combo column.
            TreeList.CreateTreeList(DataObject.DataSet.Tables["DM_MEMBERSHIP_CLASS"], "MEMBERSHIP_CLASS_ID", "MEMBERSHIP_CLASS_PARENT_ID");

            TreeList.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_ID"), false);
            TreeList.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_PARENT_ID"), false);

            TreeList.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_NAME"), false);
            TreeList.BindData();

            // Skips the column lookup when the tree has no columns; otherwise the class name is
            // moved to the first visible position.
            if (this.TreeList.Columns.Count > 0) {
                this.TreeList.Columns["MEMBERSHIP_CLASS_NAME"].VisibleIndex = 0;
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id) {
            // Opens with saveAndclose false, this list as parent, and the list's Condition passed
            // on to the detail form's data object.
            FormDataEditDetail = new FrmDm_Membership_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
        }

        #endregion
    }
}
