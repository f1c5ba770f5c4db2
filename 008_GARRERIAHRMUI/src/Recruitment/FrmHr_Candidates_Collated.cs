/*
 * Shows and edits the contact rows tied to one candidate in an editable grid hosted by a
 * FrmDataEditList form. The data constructors store the candidate ID and condition, then run a
 * fixed sequence. LoadData builds the business object, BindGrid lays out columns over its DataSet,
 * and layout and controls are set last. Saving follows the base form's path unless the form was
 * opened as a dialog, where the grid is committed and checked before the business object writes
 * its own changes.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Candidates_Collated : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject, reassigned on every LoadData call so both always refer to the
        /// same business object.
        /// </summary>
        public Hr_Candidates_Collated mHr_Candidates_Collated;

        /// <summary>
        /// Chooses the save path in UpdateRecord: true saves directly through the business object,
        /// false defers to the base form.
        /// </summary>
        private bool blIsDialog;

        private System.ComponentModel.IContainer components;

        private string strCandidates_ID = string.Empty;

        /// <summary>
        /// Passed to the business object with the candidate ID and appended to the form Name, so
        /// forms opened with different conditions get different names.
        /// </summary>
        private string strCondition = string.Empty;

        /// <summary>
        /// Only builds the component container; it loads no data, binds no grid and leaves
        /// mHr_Candidates_Collated unset.
        /// </summary>
        public FrmHr_Candidates_Collated()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Candidates_Collated(GARRERIAMain ftsmain, string employee_id, string condition, bool isdlg)
            : base(ftsmain)
        {
            this.strCandidates_ID = string.Empty;
            this.strCondition = string.Empty;
            this.strCandidates_ID = employee_id;
            this.strCondition = condition;
            this.blIsDialog = isdlg == true;
            InitializeComponent();
            // With condition "A" the Name becomes "FrmHr_Candidates_CollatedA"; an empty condition
            // leaves the bare class name.
            this.Name = "FrmHr_Candidates_Collated" + strCondition;
            this.ShowTextFooter = false;
            this.ShowGroupPanel = false;
            if (isdlg == false)
            {
                this.ToolBar.CloseVisible = BarItemVisibility.Always;
                this.ToolBar.CopyVisible = BarItemVisibility.Always;
                this.ToolBar.SaveCloseVisible = BarItemVisibility.Always;
                this.ToolBar.FilterVisible = BarItemVisibility.Always;
                this.ToolBar.PreviousVisible = BarItemVisibility.Always;
                this.ToolBar.NextVisible = BarItemVisibility.Always;
                this.ToolBar.RefreshVisible = BarItemVisibility.Always;
                this.ToolBar.UndoVisible = BarItemVisibility.Always;
                this.ToolBar.HelpVisible = BarItemVisibility.Always;
            }
            // LoadData must come first because BindGrid reads DataObject, and the grid must exist
            // before ConfigGrid and LoadLayout act on it.
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Candidates_Collated(GARRERIAMain ftsmain, string candidates_id, string condition,
            bool isshowtoolbar, bool isdlg)
            : base(ftsmain, isdlg)
        {
            this.strCandidates_ID = string.Empty;
            this.strCondition = string.Empty;
            this.strCandidates_ID = candidates_id;
            this.strCondition = condition;
            this.blIsDialog = isdlg == true;
            InitializeComponent();
            this.Name = "FrmHr_Candidates_Collated" + strCondition;
            this.ShowTextFooter = false;
            this.ShowGroupPanel = false;
            if (isdlg == false)
            {
                this.ToolBar.CloseVisible = BarItemVisibility.Always;
                this.ToolBar.CopyVisible = BarItemVisibility.Always;
                this.ToolBar.SaveCloseVisible = BarItemVisibility.Always;
                this.ToolBar.FilterVisible = BarItemVisibility.Always;
                this.ToolBar.PreviousVisible = BarItemVisibility.Always;
                this.ToolBar.NextVisible = BarItemVisibility.Always;
                this.ToolBar.RefreshVisible = BarItemVisibility.Always;
                this.ToolBar.HelpVisible = BarItemVisibility.Always;
            }
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            // Relies on LoadData having set mHr_Candidates_Collated just above. The ID is pushed
            // again and the business object reloads before SetControls runs.
            mHr_Candidates_Collated.Candidates_ID = strCandidates_ID;
            mHr_Candidates_Collated.LoadData();
            SetControls();
        }

        /// <summary>
        /// Candidates_ID
        /// </summary>
        public string Candidates_ID
        {
            // Setting this only changes the ID used by the next LoadData call; it does not reload
            // or rebind the grid by itself.
            get { return strCandidates_ID; }
            set { strCandidates_ID = value; }
        }

        /// <summary>
        /// BindGrid
        /// </summary>
        public void BindGrid()
        {
            // Columns are defined against the DataSet of the current DataObject, so calling
            // LoadData afterwards leaves the grid on the old object until BindGrid runs again.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Candidates_ID),
                    false, true);
            // Both choice lists are fetched through GARRERIAMain each time BindGrid runs.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Collated_ID),
                Hr_Candidates_Collated_Type.GetEmployeeCollatedList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Collated_Name),
                    true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Collated_Phone),
                    true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Collated_Email),
                    true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.SexCodeList), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Collated_Address),
                    true, false);
            // The relation list comes from a table inside the same DataSet. Collated_Relation
            // serves as both value and display column, so the stored value equals the shown text.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Collated_Relation),
                DataObject.DataSet.Tables["Hr_Collated_Relation_List_Data"],
                                        "Collated_Relation", "Collated_Relation", GARRERIA.Base.Controls.ComboComType.NameOnly,
                                        true);
            // The create, modify and lock columns all get the false/true flag pair, while the
            // contact fields get true/false.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Create_By),
                    false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Create_Date),
                    false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Modify_By),
                    false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Modify_Date),
                    false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Lock_By),
                    false, true);
            // The field name and both flags for these two columns are read at run time from
            // StringTable and IntConstants, with any nonzero constant meaning true.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(981116)),
                    IntConstants.Get(384516) != 0, IntConstants.Get(384520) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(981137)),
                    IntConstants.Get(384524) != 0, IntConstants.Get(384528) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Candidates_Collated_Type.Lock_Date),
                    false, true);
            // Runs after every column is configured, so the settings above are in place when the
            // data is attached.
            grid.BindData();
        }

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // Each call builds a fresh business object from the current candidate ID and
            // condition, replacing the previous one.
            DataObject = new Hr_Candidates_Collated(GARRERIAMain, this.strCandidates_ID, strCondition);
            this.mHr_Candidates_Collated = (Hr_Candidates_Collated)DataObject;
        }

        /// <summary>
        /// DeleteAllRecord
        /// </summary>
        public void DeleteAllRecord()
        {
            // Deleted rows are followed by UpdateData so the removal is written out, not just
            // marked in memory.
            mHr_Candidates_Collated.DeleteAll();
            mHr_Candidates_Collated.UpdateData();
        }

        /// <summary>
        /// UpdateRecord
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (!blIsDialog)
                {
                    base.UpdateRecord();
                    return;
                }
                // Commits the cell being edited so its value is in the data before the
                // required-field check and save.
                EndEdit();
                // A GARRERIAException thrown here, such as a required cell left empty, skips
                // UpdateData and is passed to the exception manager instead of reaching the
                // caller.
                CheckGridRequire(grid);
                mHr_Candidates_Collated.UpdateData();
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Returns whether the business object holds unsaved changes. EndEdit runs first so a cell
        /// still being typed into is counted.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if (DataObject.HasChanged()) return true;
            return false;
        }
        /// <summary>
        /// CloseForm
        /// </summary>
        public override void CloseForm()
        {
            try
            {
                // If base.CloseForm throws a GARRERIAException, the layout is not saved and the
                // customization is not destroyed.
                base.CloseForm();
                this.SaveLayout(GARRERIAMain);
                DestroyCustomization();
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Disposes the designer container only for explicit disposal, then lets the base form
        /// release its own resources.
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
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHr_Candidates_Collated";
        }
    }
}
