/*
 * Shows and edits one candidate's emergency contacts in a grid form built on FrmDataEditList. Each
 * constructor that takes ftsmain stores the candidate id, name or tab flag, then calls ConfigGrid
 * and LoadLayout in that order; the constructors that take a candidate id also call LoadData
 * before them. LoadData creates the Hr_Candidates_Emergency_Contact object that also serves as
 * DataObject, BindGrid lays typed columns over that object's table, and LoadLayout adjusts editing
 * and the title. In tab mode, saving goes straight to the business object and the close buttons
 * are hidden; otherwise saving follows the base form.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using Resources;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Candidates_Emergency_Contact_EditList : FrmDataEditList
    {
        private string mCandidates_ID = string.Empty;
        private string mCandidates_Name = string.Empty;
        /// <summary>
        /// True when the form is built with is_Tab; UpdateRecord and LoadLayout branch on it.
        /// </summary>
        private bool mbTab = false;
        /// <summary>
        /// Once LoadData has run, this holds the same object as DataObject, so DeleteAllRecord and
        /// tab-mode saving act on the rows the grid shows.
        /// </summary>
        public Hr_Candidates_Emergency_Contact mHr_Candidates_Emergency_Contact;
        private System.ComponentModel.IContainer components;

        #region Constructor

        public FrmHr_Candidates_Emergency_Contact_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the other two constructors that take ftsmain, this one never calls LoadData, so
        /// DataObject is left to whatever the base form sets.
        /// </summary>
        public FrmHr_Candidates_Emergency_Contact_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            mCandidates_ID = string.Empty;
            mCandidates_Name = string.Empty;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(385912) != 0;
            ConfigGrid();
            LoadLayout();

        }

        public FrmHr_Candidates_Emergency_Contact_EditList(GARRERIAMain ftsmain, string mCandidates_Id, string candidatename)
            : base(ftsmain)
        {
            mCandidates_ID = string.Empty;
            mCandidates_Name = string.Empty;

            // The id is set before InitializeComponent and LoadData because LoadData reads it to
            // choose the rows.
            mCandidates_ID = mCandidates_Id;

            // A non-empty name is appended to the window title by LoadLayout.
            mCandidates_Name = candidatename;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(385916) != 0;
            ShowGroupPanel = IntConstants.ReadInt(385920) != 0;
            LoadData();
            ConfigGrid();
            LoadLayout();
        }

        public FrmHr_Candidates_Emergency_Contact_EditList(GARRERIAMain ftsmain, string mCandidates_Id, bool is_Tab)
            : base(ftsmain)
        {
            mCandidates_ID = string.Empty;
            mCandidates_Name = string.Empty;
            mCandidates_ID = mCandidates_Id;
            mbTab = is_Tab;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(385924) != 0;
            ShowGroupPanel = IntConstants.ReadInt(385928) != 0;
            LoadData();
            ConfigGrid();
            LoadLayout();
        }

        #endregion Constructor

        #region Properities

        public string Candidates_ID
        {
            set { mCandidates_ID = value; }
            get { return mCandidates_ID; }
        }

        public string Candidates_Name
        {
            set { mCandidates_Name = value; }
            get { return mCandidates_Name; }
        }

        #endregion Properities

        #region Function

        /// <summary>
        /// The first call only creates the business object and assigns it to both DataObject and
        /// the typed field, without setting an id or loading rows. Rows for the candidate are
        /// loaded only on a later call, once the field is set and mCandidates_ID is not empty. With
        /// an empty id, a later call leaves the object as it is.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (mHr_Candidates_Emergency_Contact == null)
                {
                    DataObject = new Hr_Candidates_Emergency_Contact(GARRERIAMain);
                    mHr_Candidates_Emergency_Contact = (Hr_Candidates_Emergency_Contact)DataObject;
                }
                else
                {
                    if (mCandidates_ID != string.Empty)
                    {
                        mHr_Candidates_Emergency_Contact.Candidates_id = mCandidates_ID;
                        mHr_Candidates_Emergency_Contact.LoadData();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public override void BindGrid()
        {
            // The grid is built from the DataObject's own DataSet and table, so the column setup
            // below refers to that object's fields by name.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo("Line"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Candidates_Id"), IntConstants.ReadInt(385692) != 0, IntConstants.ReadInt(385696) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Family_name"), IntConstants.ReadInt(385700) != 0, IntConstants.ReadInt(385704) != 0);
            // The Sex column is a combo whose choices come from the employee sex list rather than
            // from this DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sex"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("Type_of_relationship"), IntConstants.ReadInt(385708) != 0, IntConstants.ReadInt(385712) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Home_address"), IntConstants.ReadInt(385716) != 0, IntConstants.ReadInt(385720) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Work_address"), IntConstants.ReadInt(385724) != 0, IntConstants.ReadInt(385728) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Mobile_number"), IntConstants.ReadInt(385732) != 0, IntConstants.ReadInt(385736) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Email"), IntConstants.ReadInt(385740) != 0, IntConstants.ReadInt(385744) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(19399)), IntConstants.ReadInt(385748) != 0, IntConstants.ReadInt(385752) != 0);

            // The date format for Created_Date is read from the system variables held by
            // GARRERIAMain.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Created_Date"), GARRERIAMain.SystemVars[StringTable.Get(437584)].ToString());
            grid.SetCheckColumn(DataObject.GetFieldInfo("For_Emer"));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(982586)), IntConstants.ReadInt(385756) != 0, IntConstants.ReadInt(385760) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Attachment_file"), IntConstants.ReadInt(385764) != 0, IntConstants.ReadInt(385768) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Path_Attachment_file"), IntConstants.ReadInt(385772) != 0, IntConstants.ReadInt(385776) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("For_Person"), IntConstants.ReadInt(385780) != 0, IntConstants.ReadInt(385784) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(982667)));
            grid.SetCheckColumn(DataObject.GetFieldInfo("For_Person1"));
            // This combo draws its rows from another table in the same DataSet and stores the
            // Employee_Id value of the chosen row.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(193188)), DataObject.DataSet.Tables[StringTable.Get(137220)], "Employee_Id", StringTable.Get(193188), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.ReadInt(385792) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Line"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Birthday"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), IntConstants.ReadInt(385796) != 0, IntConstants.ReadInt(385800) != 0);
            // BindData runs after every column has been configured, so the grid binds with the
            // column types set above.
            grid.BindData();



        }

        /// <summary>
        /// The base layout runs first so the view's columns exist before their edit options are
        /// changed.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ((grid.ViewGrid)).Columns["Line"].OptionsColumn.AllowEdit = IntConstants.ReadInt(385804) != 0;
            ((grid.ViewGrid)).Columns["Candidates_Id"].OptionsColumn.AllowEdit = IntConstants.ReadInt(385808) != 0;
            if (mbTab)
            {
                ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            // For example, a name "An" appends the separator text and "An" to the trimmed designer
            // title.
            if (mCandidates_Name.Length > 0)
            {
                Text = Text.Trim() + StringTable.Get(26727) + mCandidates_Name;
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename); ;
        }

        /// <summary>
        /// Marks every row deleted and then persists at once. It depends on LoadData having created
        /// the business object.
        /// </summary>
        public void DeleteAllRecord()
        {
            mHr_Candidates_Emergency_Contact.DeleteAll();
            mHr_Candidates_Emergency_Contact.UpdateData();
        }
        #endregion Function

        #region Event

        /// <summary>
        /// Outside tab mode, saving is left entirely to the base form. In tab mode, the pending
        /// cell edit is committed, the grid's required columns are checked, and only then are
        /// changes written. Only GARRERIAException is reported here; other exceptions pass to the
        /// caller.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (!mbTab)
                {
                    base.UpdateRecord();
                    return;
                }
                EndEdit();
                CheckGridRequire(grid);
                mHr_Candidates_Emergency_Contact.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// EndEdit comes first so that a cell still being edited counts as a change. The result is
        /// one of two configured flags, chosen by whether DataObject has changed.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            return DataObject.HasChanged() ? IntConstants.ReadInt(385824) != 0 : IntConstants.ReadInt(385828) != 0;
        }

        /// <summary>
        /// The layout is saved after the base close and before customization is torn down; any
        /// exception on the way is reported through the exception manager.
        /// </summary>
        public override void CloseForm()
        {
            try
            {
                base.CloseForm();
                SaveLayout(GARRERIAMain);
                DestroyCustomization();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion Event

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
        /// Designer layout: each BeginInit or SuspendLayout is paired with an EndInit or
        /// ResumeLayout at the end. Name and Text come from the string table, and LoadLayout may
        /// later extend Text.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(groupGrid)).BeginInit();
            groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = true;
            groupGrid.Location = new System.Drawing.Point(25, 373);
            groupGrid.Size = new System.Drawing.Size(1227, 377);
            // 
            // groupBox
            // 
            groupBox.Location = new System.Drawing.Point(25, 71);
            groupBox.Size = new System.Drawing.Size(1227, 302);
            // 
            // split
            // 
            split.Size = new System.Drawing.Size(1277, 755);
            // 
            // groupTop
            // 
            groupTop.Size = new System.Drawing.Size(1277, 35);
            // 
            // FrmHr_Candidates_Emergency_Contact_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1282, 780);
            this.Name = StringTable.Get(982771);
            this.Text = StringTable.Get(982771);
            ((System.ComponentModel.ISupportInitialize)(groupGrid)).EndInit();
            groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupTop)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
