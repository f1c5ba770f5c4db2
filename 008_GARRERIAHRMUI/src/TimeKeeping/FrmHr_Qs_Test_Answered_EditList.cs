/*
 * Shows test answer records in an editable grid, loaded through a Qs_Test_Answered business object
 * that the form keeps both as DataObject and as the typed field dat. The candidate constructor
 * initializes the form, stores the candidate id and then calls LoadData. BindGrid reads its
 * columns and the Qs_Test lookup table from DataObject's DataSet, so LoadData must have created
 * that object first.
 */
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping {
    public class FrmHr_Qs_Test_Answered_EditList : FrmDataEditList {
        /// <summary>
        /// Typed view of DataObject; it stays null until the first LoadData call, and LoadData uses
        /// that null to tell a first load from a reload.
        /// </summary>
        private GARRERIA.HRMBusiness.Question.Qs_Test_Answered dat = null;
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public FrmHr_Qs_Test_Answered_EditList() {
            InitializeComponent();
        }

        /// <summary>
        /// Candidate filter for reloads; it stays empty when the parameterless constructor is used.
        /// </summary>
        private string candidate_id = string.Empty;

        public FrmHr_Qs_Test_Answered_EditList(GARRERIAMain ftsmain, string candidate_id) : base(ftsmain) {
            InitializeComponent();
            LoadLayout();
            // Set before LoadData so that every later reload filters on this candidate.
            this.candidate_id = candidate_id;
            LoadData();
        }
        #endregion

        #region Methods
        public override void BindGrid() {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("qs_candidate_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("qs_test_type_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("routing_layout_id"), false, false);
            // Test_Id_Sum is shown as a multi-column combo backed by the Qs_Test table of the same
            // DataSet and keyed on qs_test_id; the cast reuses the ButtonType.IsEdit value as the
            // combo type.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Test_Id_Sum"), DataObject.DataSet.Tables["Qs_Test"], "qs_test_id", "Test_Id_Sum", (GARRERIA.Base.Controls.ComboComType)ButtonType.IsEdit, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("note"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("user_create_new"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("user_edit"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("approve"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("time_work_min_totalling"), 4);
            grid.SetNumberColumn(DataObject.GetFieldInfo("total_result"), 4);
            grid.SetNumberColumn(DataObject.GetFieldInfo("scrores_count"), 4);
            grid.SetDateColumn(DataObject.GetFieldInfo("approve_date"), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("created_new_date"), "dd/MM/yyyy HH:mm");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("edit_date"), "dd/MM/yyyy HH:mm");

            // Runs after every column is configured, so the grid binds with those settings.
            grid.BindData();
        }

        public override void LoadData() {
            // The first call only builds the business object and applies no candidate filter. Each
            // later call copies candidate_id into CandidatesId and reloads by candidate, passing
            // an empty candidate_id through unchanged.
            if (dat == null) {
                DataObject = new GARRERIA.HRMBusiness.Question.Qs_Test_Answered(base.GARRERIAMain, true);
                dat = (GARRERIA.HRMBusiness.Question.Qs_Test_Answered)DataObject;
            }
            else {
                dat.CandidatesId = candidate_id;
                dat.LoadDataByCandidateID();
            }

        }

        /// <summary>
        /// List form types come from the shared lookup, while edit-detail form types come from the
        /// HRM-specific lookup below.
        /// </summary>
        public override Type GetFrmDicList(string tablename) {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename) {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 21);
            this.groupGrid.Size = new System.Drawing.Size(471, 520);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1300, 520);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1300, 520);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1300, 21);
            // 
            // FrmHr_Qs_Test_Answered_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 541);
            this.Name = "FrmHr_Qs_test_answered_EditList";
            this.Text = "Kết quả kiểm tra";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
