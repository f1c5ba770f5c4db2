/*
 * Builds an edit-list form for employee insurance payment records, with a tree of rows from the
 * dataset's "Hr_Company" table beside a grid of the records. The constructor first names the
 * relation fields that tie a tree node to grid rows. It then reads display flags and runs the
 * configuration steps in order: grid, view, tree, actions and layout. LoadData creates or
 * refreshes the business object held in DataObject, and BindGrid and BindTreeList build columns
 * from that object's dataset. When a tree node is focused, its record's code and company code are
 * kept in form fields, and the grid's row indicator is resized.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data.Filtering;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using Resources;

namespace GARRERIA.HRMUI.SI
{
    public class FrmHr_Employee_Payment_Ins_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same instance stored in the inherited DataObject. It stays null
        /// until the first LoadData call, which is how LoadData tells creation apart from a reload.
        /// </summary>
        private GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins oHr_Employee_Payment_Ins;
        private IContainer components = null;

        string valueFilter = string.Empty;
        /// <summary>
        /// Holds the RelTreeListIdField value of the focused tree node's record, or empty if focus
        /// handling failed part way.
        /// </summary>
        string keyvalue = string.Empty;
        /// <summary>
        /// Holds the ParentRelGridIdField (company code) value of the focused tree node's record,
        /// set together with keyvalue.
        /// </summary>
        string valueParentFilter = string.Empty;


        public FrmHr_Employee_Payment_Ins_EditList()
        {
            // Parameterless constructor: it only creates the designer container and runs none of
            // the configuration the other constructor performs.
            InitializeComponent();
        }


        public FrmHr_Employee_Payment_Ins_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            valueFilter = string.Empty;
            keyvalue = string.Empty;
            valueParentFilter = string.Empty;
            // The tree and the grid are both keyed on the payment code, and the company code is
            // the parent link. FocusedNodeChanged later reads these two field names from the
            // focused node's record.
            this.RelTreeListIdField = GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Employee_Payment_Ins_Code.ToString();
            this.RelGridIdField = GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Employee_Payment_Ins_Code.ToString();
            this.ParentRelGridIdField = GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Company_Code.ToString();
            // InitializeComponent runs after the relation fields are set but before any grid or
            // tree setup, so the component container exists when configuration starts.
            InitializeComponent();
            // A nonzero setting turns the tree panel on. This is read before ConfigGrid and the
            // steps after it run.
            ShowTreeList = IntConstants.ReadInt(57136) != 0;
            ShowTextFooter = IntConstants.ReadInt(57140) != 0;
            // ConfigGrid, ConfigTreeList, ConfigAction and LoadLayout are inherited. ConfigView
            // and BindTreeList index grid columns and dataset tables by name, so the data and grid
            // columns must exist by the time they run.
            ConfigGrid();
            ConfigView();
            BindTreeList();
            ConfigTreeList();
            ConfigAction();
            LoadLayout();
        }


        /// <summary>
        /// Calls the base layout first, then overrides toolbar visibility and per-column
        /// editability from integer settings. Every column named below must exist in the grid view
        /// when this runs.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The integer setting is cast straight to the DevExpress BarItemVisibility enum, so
            // its number is used as an enum value.
            ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(56700);
            ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(56704);
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(56708);
            // For each column, a nonzero setting allows in-grid editing and zero makes it
            // read-only. Columns are found either by a field constant or by a name read from
            // StringTable.
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Is_From_Ois.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56712) != 0;
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Service_Date.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56716) != 0;
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Si_Pay_Tran_Type_Code.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56720) != 0;
            grid.ViewGrid.Columns[StringTable.Get(180306)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56724) != 0;
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Ins_Ref_code.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56728) != 0;
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Employee_Payment_Ins_Code.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56732) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56736) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56740) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3509)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56744) != 0;
            grid.ViewGrid.Columns[StringTable.Get(195932)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56748) != 0;
            grid.ViewGrid.Columns[StringTable.Get(188807)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56752) != 0;
            grid.ViewGrid.Columns[StringTable.Get(188828)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56756) != 0;
            grid.ViewGrid.Columns[StringTable.Get(193371)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56760) != 0;
            grid.ViewGrid.Columns[StringTable.Get(188595)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56764) != 0;
            grid.ViewGrid.Columns[StringTable.Get(188643)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56768) != 0;
            grid.ViewGrid.Columns[StringTable.Get(188616)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56772) != 0;
            grid.ViewGrid.Columns[StringTable.Get(188668)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56776) != 0;
            grid.ViewGrid.Columns[StringTable.Get(184837)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56780) != 0;
            grid.ViewGrid.Columns[StringTable.Get(184887)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56784) != 0;
            grid.ViewGrid.Columns[StringTable.Get(188710)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56788) != 0;
            grid.ViewGrid.Columns[StringTable.Get(188737)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56792) != 0;
            grid.ViewGrid.Columns[StringTable.Get(195949)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56796) != 0;
            grid.ViewGrid.Columns[StringTable.Get(195968)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56800) != 0;
            grid.ViewGrid.Columns[StringTable.Get(195989)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56804) != 0;
            grid.ViewGrid.Columns[StringTable.Get(196028)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56808) != 0;
            grid.ViewGrid.Columns[StringTable.Get(196083)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56812) != 0;
            grid.ViewGrid.Columns[StringTable.Get(196138)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56816) != 0;
            grid.ViewGrid.Columns[StringTable.Get(196187)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56820) != 0;
            grid.ViewGrid.Columns[StringTable.Get(180704)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56824) != 0;
            grid.ViewGrid.Columns[StringTable.Get(196238)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56828) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56832) != 0;
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Period_Code.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56836) != 0;
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Company_Code.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56840) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56844) != 0;
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Sex_Name.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56848) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1271)].OptionsColumn.AllowEdit = IntConstants.ReadInt(56852) != 0;
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.BirthDay.ToString()].OptionsColumn.AllowEdit = IntConstants.ReadInt(56856) != 0;
        }


        /// <summary>
        /// Loads data on first call by building the business object, and on later calls asks the
        /// same object to reload. Any exception is shown as its full text in an error box and is
        /// not rethrown, so callers continue with whatever data was there before.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (oHr_Employee_Payment_Ins == null)
                {
                    // The new object is assigned to the inherited DataObject first and then cast
                    // back into the typed field, so both names point at one instance.
                    DataObject = new GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins(GARRERIAMain, true);
                    oHr_Employee_Payment_Ins = (GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins)DataObject;
                }
                else
                {
                    // Reloading reuses the existing instance instead of replacing it, so
                    // DataObject keeps the same reference across refreshes.
                    oHr_Employee_Payment_Ins.LoadData();
                }


            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Creates the grid from DataObject's dataset and table and then gives each field an
        /// editor: text, date, date-time, number or multi-column combo. Data is bound only at the
        /// end. If any step throws, the error text is shown and BindData is skipped, leaving the
        /// grid unbound.
        /// </summary>
        public override void BindGrid()
        {
            try
            {
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                // In SetTextColumn, the two boolean arguments come from consecutive integer
                // settings, each meaning true when nonzero.
                grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Is_From_Ois.ToString()), IntConstants.ReadInt(56864) != 0, IntConstants.ReadInt(56868) != 0);
                grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Service_Date.ToString()));
                // The combo items come from the transaction type list built by the business class,
                // not from a table in this form's dataset.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Si_Pay_Tran_Type_Code.ToString()), GARRERIA.HRMBusiness.SI.Si_Pay_Tran_Type.GetAllTranTypeList(GARRERIAMain));
                // This combo and the next read their items from lookup tables inside
                // DataObject.DataSet, so the "Si_Pay_Tran_Type" and "Si_Source_Ins" tables must
                // have been loaded with the data.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(180306)), DataObject.DataSet.Tables["Si_Pay_Tran_Type"], GARRERIA.HRMConstant.Si_Pay_Tran_TypeField.Si_Pay_Tran_Type_Name.ToString(), StringTable.Get(180306), ComboComType.NameOnly, IntConstants.ReadInt(56876) != 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Ins_Ref_code.ToString()), DataObject.DataSet.Tables["Si_Source_Ins"], GARRERIA.HRMConstant.Si_Source_InsField.Si_Source_Ins_Name.ToString(), GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Ins_Ref_code.ToString(), ComboComType.NameOnly, IntConstants.ReadInt(56884) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Employee_Payment_Ins_Code.ToString()), IntConstants.ReadInt(56888) != 0, IntConstants.ReadInt(56892) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Period_Code.ToString()), IntConstants.ReadInt(56896) != 0, IntConstants.ReadInt(56900) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Company_Code.ToString()), IntConstants.ReadInt(56904) != 0, IntConstants.ReadInt(56908) != 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Status.ToString()), GARRERIA.HRMBusiness.SI.Si_Status_Reg.Get_Status_Reg_List(GARRERIAMain));
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.ReadInt(56912) != 0, IntConstants.ReadInt(56916) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.ReadInt(56920) != 0, IntConstants.ReadInt(56924) != 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Sex_Name.ToString()), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1271)));
                grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.BirthDay.ToString()));
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.ReadInt(56928) != 0, IntConstants.ReadInt(56932) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.ReadInt(56936) != 0, IntConstants.ReadInt(56940) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(30672)), IntConstants.ReadInt(56944) != 0, IntConstants.ReadInt(56948) != 0);
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(195932)));
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188807)));
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188828)));
                // SetNumberColumn receives a single integer setting, passed through without any
                // boolean conversion.
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(193371)), IntConstants.ReadInt(56952));
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(196339)), IntConstants.ReadInt(56956) != 0, IntConstants.ReadInt(56960) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188595)), IntConstants.ReadInt(56964) != 0, IntConstants.ReadInt(56968) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188616)), IntConstants.ReadInt(56972) != 0, IntConstants.ReadInt(56976) != 0);
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188643)));
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188668)), IntConstants.ReadInt(56980) != 0, IntConstants.ReadInt(56984) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184837)), IntConstants.ReadInt(56988) != 0, IntConstants.ReadInt(56992) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184887)), IntConstants.ReadInt(56996) != 0, IntConstants.ReadInt(57000) != 0);
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188710)));
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188737)));
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(195949)), IntConstants.ReadInt(57004));
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(195968)), IntConstants.ReadInt(57008));
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(195989)), IntConstants.ReadInt(57012) != 0, IntConstants.ReadInt(57016) != 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(196028)), IntConstants.ReadInt(57020));
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(196083)), IntConstants.ReadInt(57024));
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(196138)), IntConstants.ReadInt(57028));
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(196187)), IntConstants.ReadInt(57032));
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(180704)), IntConstants.ReadInt(57036));
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(196238)), IntConstants.ReadInt(57040));
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(193219)), IntConstants.ReadInt(57044) != 0, IntConstants.ReadInt(57048) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(193244)), IntConstants.ReadInt(57052) != 0, IntConstants.ReadInt(57056) != 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(196372)), IntConstants.ReadInt(57060));
                grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(196397)), IntConstants.ReadInt(57064));
                // Write_Date is shown as a date-time column, with Write_Date_Time passed as a
                // second field name.
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Write_Date.ToString()), GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Write_Date_Time.ToString());
                grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.ReadInt(57068) != 0, IntConstants.ReadInt(57072) != 0);

                // Binding comes after every column editor is set, so the editors are in place
                // before rows are shown.
                grid.BindData();
            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the look and behaviour of the grid view and adds the default grouping. It indexes
        /// columns by name, so the columns must already exist on the view.
        /// </summary>
        private void ConfigView()
        {
            // Focused-cell highlighting and the focus rectangle are turned off together.
            grid.ViewGrid.OptionsSelection.EnableAppearanceFocusedCell = false;
            grid.ViewGrid.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.ShowFooter = IntConstants.ReadInt(57088) != 0;
            // Hides the filter panel and the group panel, so the grouping set below cannot be
            // changed by dragging headers.
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            grid.ViewGrid.OptionsSelection.MultiSelect = IntConstants.ReadInt(57096) != 0;
            // band option
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.ReadInt(57100) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.ReadInt(57104) != 0;
            // The even-row colour is fixed to WhiteSmoke, but it is applied only if the even-row
            // appearance setting above is nonzero.
            grid.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            grid.ViewGrid.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(57108);

            // Groups by transaction type code first, then by the StringTable-named column inside
            // each group. For example, three rows sharing one type code, with two distinct values
            // in the second column, show as one outer group holding two inner groups.
            grid.ViewGrid.Columns[GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Si_Pay_Tran_Type_Code.ToString()].Group();
            grid.ViewGrid.Columns[StringTable.Get(180306)].Group();
            // A nonzero setting expands all groups automatically, and zero leaves them collapsed.
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = IntConstants.ReadInt(57112) != 0;
            ShowContextMenu = IntConstants.ReadInt(57116) != 0;
        }

        /// <summary>
        /// Builds the tree from the "Hr_Company" table of DataObject's dataset, passing the payment
        /// code and company code field names. That table must be present, so this needs LoadData to
        /// have run.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Company"], GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Employee_Payment_Ins_Code.ToString(), GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Company_Code.ToString());
            // Each tree column's boolean argument is a nonzero test on its own integer setting.
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Employee_Payment_Ins_Code.ToString()), IntConstants.ReadInt(57120) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Company_Code.ToString()), IntConstants.ReadInt(57124) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMConstant.Hr_Employee_Payment_InsField.Hr_Period_Code.ToString()), IntConstants.ReadInt(57128) != 0);
            // Data is bound only after the three tree columns are defined.
            treeList.BindData();
        }

        /// <summary>
        /// Handles focus moving to another tree node. It lets the base handler run, then records
        /// the focused record's key and company code, and resizes the grid's row indicator.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Both values are cleared before anything can fail, so a caught exception leaves
                // them empty rather than holding the previous node's values.
                keyvalue = string.Empty;
                valueParentFilter = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's data record is used as a DataRowView and read by column name, so the
                // tree's rows must contain both the RelTreeListIdField and ParentRelGridIdField
                // columns.
                keyvalue = ((System.Data.DataRowView)(TreeList.GetDataRecordByNode(node)))[RelTreeListIdField].ToString();
                valueParentFilter = ((System.Data.DataRowView)(TreeList.GetDataRecordByNode(node)))[ParentRelGridIdField].ToString();
                // This runs after the base handler, so the indicator width follows the grid's row
                // count at this point.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught and passed to the main form's exception
                // manager, while other exception types propagate.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Returns the list-form type for a dictionary table name by delegating to the shared
        /// lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the edit-detail form type for a dictionary table name through the same shared
        /// lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }



        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container only on explicit disposal, then always lets the base
        /// form release its own resources.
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
        /// Creates the component container and sets the form's scaling mode, text and name. Both
        /// constructors call it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHr_Employee_Payment_Ins_EditList";
            this.Name = "FrmHr_Employee_Payment_Ins_EditList";
        }
        #endregion

    }
}
