/*
 * Shows the records of an Ncovid_Info business object in a read-only grid, with a tree built over
 * the same people by PPLID and PARENTID. The main constructor sets the relation key fields, then
 * loads data, and only after that binds the tree and the grid, because both binders read
 * mNcovid_Info.DataSet. LoadLayout hides the new and delete buttons and turns off editing for the
 * view and every column. When the focused tree node changes, its PPLID is stored as text in
 * cRelTreeListIdValue and the grid's row indicator is resized.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.HR
{
    public class FrmNcovid_Info_List : FrmDataList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject. It is assigned only when LoadData
        /// creates that object, and later reloads go through it.
        /// </summary>
        public Ncovid_Info mNcovid_Info;

        /// <summary>
        /// PPLID of the focused tree node as text. It is reset to empty at the start of each focus
        /// change, so it stays empty if reading the node fails.
        /// </summary>
        private string cRelTreeListIdValue = string.Empty;
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs only the designer setup. No data object is created and nothing is bound, so the
        /// grid and tree stay empty.
        /// </summary>
        public FrmNcovid_Info_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base class receives the main object and a fixed string key. The steps below depend
        /// on that base state.
        /// </summary>
        public FrmNcovid_Info_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "traHSYTe_Ncovid_List")
        {
            InitializeComponent();
            // Both ID fields are PPLID and the grid's parent field is PARENTID, matching the key
            // and parent columns that BindTreeList passes to CreateTreeList.
            this.RelTreeListIdField = "PPLID";
            this.RelGridIdField = "PPLID";
            this.ParentRelGridIdField = "PARENTID";
            this.Name = "ERMNCOVID_LIST";

            // Must run before BindTreeList and BindGrid. On this first call DataObject is null, so
            // the data object and mNcovid_Info are created here, and both binders would fail on a
            // null mNcovid_Info without it.
            LoadData();
            // The tree is hidden, but it is still built and focused below.
            this.ShowTreeList = false;
            BindTreeList();
            BindGrid();
            // The count check prevents an index error when the tree table has no rows.
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();
        }

        /// <summary>
        /// Adds to the base layout: the toolbar shows Edit but never New or Delete, and the grid
        /// view is made non-editable.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.EditVisible = BarItemVisibility.Always;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;
            grid.ViewGrid.OptionsBehavior.Editable = false;

            // Each column is looked up again by its FieldName and locked, so no cell accepts input
            // even if the view-level setting changes.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                grid.ViewGrid.Columns[col.FieldName].OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// The first call creates the object with GARRERIAMain and true and stores it in both
        /// DataObject and mNcovid_Info. Later calls ask that existing object to reload instead of
        /// replacing it.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Ncovid_Info(GARRERIAMain, true);
                mNcovid_Info = (Ncovid_Info)DataObject;
            }
            else
                mNcovid_Info.LoadData();
        }

        public override void BindGrid()
        {
            // Creates the columns from the data object's table before any column is configured.
            // BindData at the end attaches the rows only after every column has its editor.
            grid.CreateGrid(mNcovid_Info.DataSet, mNcovid_Info.DataTable, mNcovid_Info.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PPLNAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PPLCODE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("F1TLDVNAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("F2QHNAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PPLID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENTNAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("F3PXNAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SDT"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("NCOVIDFDATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("NCOVIDEDATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("VM_NCOVIDDX_SORT"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCVIDDXTHM"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDDXR"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDNCR"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDPPN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDPCD"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCVINPLPKSD"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDBTVTD"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDBNBD"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCVIDNBVD"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDBN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("XNBTL"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("YHCTL"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDKHAC"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TSBENHNEN"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("MDXDDCN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("MDXDDCND"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("TIEPXUCCG"));
            grid.SetTextColumn(DataObject.GetFieldInfo("LOAIXUCCG"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("NGAYTXCGIA"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("NOITXCGIA"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("GBVDNBTN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HYBLSUCBT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NCOVIDTTNOI"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("NGAYXHG"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("KTXHG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NOIXHG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TINHTRANGXV"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("COTRIEXMOI"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("DABIEUUNG"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("DAKHONGBIEUUNG"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CHUABIEUUNG"));
            grid.SetTextColumn(DataObject.GetFieldInfo("LYDOKHONGBIEUUNG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("THOIGIANAMTINH"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("GHILOPTYTE"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("NGAYBATDAU"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("NGAYKETTHUC"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("THOIGIANDIEUTRI"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SONGAYDIEUTRI"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HAIVIRUSAMTINH"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CHITIET"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENTID"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("SHARED"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("SENTAUSER"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("SENTGOV"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ISOLATED"));
            grid.SetDateColumn(DataObject.GetFieldInfo("LASTDATE"), "", "");
            // Number column with 0 passed as its last argument.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DSNCVIDEPID"), 0);
            // These combo columns take their choices from other tables in the same DataSet, so the
            // data object must already have loaded those tables when BindGrid runs.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMPLSIGNID"), DataObject.DataSet.Tables["hre_voucherrowapproved"], "VOUCHERROWAPPROVEDID", "VOUCHERROWAPPROVEDNAME", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMPLID"), DataObject.DataSet.Tables["hrm_voucherapproved"], "VOUCHERAPPROVEDNAME", "VOUCHERAPPROVEDID", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SIGNID"), DataObject.DataSet.Tables["hre_voucherrowapproved"], "VOUCHERROWAPPROVEDID", "VOUCHERROWAPPROVEDNAME", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SIGNIDNAME"), DataObject.DataSet.Tables["hrm_voucherapproved"], "VOUCHERAPPROVEDNAME", "VOUCHERAPPROVEDID", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SIGNEE"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("YTADUNGTUYEN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("YTADUNGTUYENW"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("TIEPXUCCAONGUYCO"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("TIEPXUCVOIND"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ND115"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ND116"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NCOVIDFHD"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("QB"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("H"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("SC"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("TH"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("THT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("MARITALSTATUS"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NOILAMVIEC"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("XAPHUONG"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("f3pxid"));
            // Must stay last so that data is attached only after all column setups are done.
            grid.BindData();
        }

        /// <summary>
        /// Builds the tree from the Hrm_PPLNCOVID table, with PPLID as the key and PARENTID as the
        /// parent. For example, a row with PPLID 5 and PARENTID 2 appears under the node whose
        /// PPLID is 2.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(mNcovid_Info.DataSet.Tables["Hrm_PPLNCOVID"], "PPLID", "PARENTID");
            treeList.SetTextColumn(mNcovid_Info.GetFieldInfo("PPLID"), false);
            treeList.SetTextColumn(mNcovid_Info.GetFieldInfo("PARENTID"), false);
            treeList.SetTextColumn(mNcovid_Info.GetFieldInfo("PARENTNAME"), false);
            treeList.BindData();
        }

        /// <summary>
        /// Clears the stored ID, then lets the base handle the change, then reads the node's record
        /// as a DataRowView and takes its RelTreeListIdField value, which is PPLID.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                cRelTreeListIdValue = string.Empty;
                base.FocusedNodeChanged(node);
                cRelTreeListIdValue = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                // Sizes the row indicator from the grid's row count, read after the base call has
                // run.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                // Errors are passed to the exception manager instead of escaping the focus event.
                // cRelTreeListIdValue then stays empty.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, while the base is
            // disposed in every case.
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
        /// Creates the components container that Dispose releases, then sets font scaling, a 372 by
        /// 205 client size, and the caption. The form Name is set separately in the constructor.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 205);
            this.Text = "ERMNCOVID_LIST";

        }

        #endregion

    }
}
