/*
 * Lists work-position records in a grid inside the shared data-list form. The main constructor
 * wires the form to the "Dm_Workposition" table, then builds the grid columns, configures the grid
 * and restores the saved layout. LoadData picks how the data object is built from the form's mode.
 * Editing opens a detail form that gets this list and its current Condition.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors.Repository;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Controls;

namespace GARRERIA.ShareUI.HRM {
    public class FrmDm_Workposition_List : FrmDataList {
        private IContainer components = null;
        private bool isUpdateByRow;

	    public FrmDm_Workposition_List()	{
		    InitializeComponent();
	    }

	    /// <summary>
	    /// BindGrid reads DataObject, so DataObject must already be set when this body runs.
	    /// LoadLayout comes last so the saved layout is applied to columns that already exist.
	    /// </summary>
	    public FrmDm_Workposition_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Workposition") {		
		    InitializeComponent();	
            this.BindGrid();
            this.ConfigGrid();
            LoadLayout();
	    }
        public override void LoadData() {
            // In SELECT mode the data object reuses the DataSet and TableName the form already
            // holds; otherwise it builds its own.
            if (this.Mode == ListMode.SELECT) {
                this.DataObject = new Dm_Workposition(GARRERIAMain, DataSet, TableName);
            }else {
                this.DataObject = new Dm_Workposition(GARRERIAMain);
            }

	    }

 
	    public override  void BindGrid() {
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                grid.SetTextColumn(DataObject.GetFieldInfo("WorkpositionCode"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("WorkpositionName"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("Description"), true, false);          
                grid.SetCheckColumn(DataObject.GetFieldInfo("IsActive"));
			grid.BindData();
		}   
		
	
	    public override void GetfrmDataEditDetail(bool isnew, object id) {
			// Each call replaces frmDataEditDetail with a new edit form.
			frmDataEditDetail = new FrmDm_Workposition_EditDetail(GARRERIAMain, this, isnew, isUpdateByRow, id, Condition);
			
	   }
	
	   public override Type GetFrmDicEditList(string tablename) {
		    // The form type is looked up from the table name.
		    return GetTypeDic.GetTypeEditList(tablename);
	    }


        protected override void LayoutGrid() {
            base.LayoutGrid();
            // Relies on BindGrid having created these columns; code is placed first and name
            // second, after the base layout.
            grid.ViewGrid.Columns["WorkpositionCode"].VisibleIndex = 0;
            grid.ViewGrid.Columns["WorkpositionName"].VisibleIndex = 1;

        }

        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)(this.palBottom)).BeginInit();
            ((ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(800, 28);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(800, 422);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(800, 422);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 392);
            this.palBottom.Size = new System.Drawing.Size(800, 30);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(600, 0);
            this.palRight.Size = new System.Drawing.Size(200, 392);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(595, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 392);
            // 
            // FrmDm_Workposition_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "FrmDm_Workposition_List";
            this.Text = "FrmDm_Workposition_List";
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((ISupportInitialize)(this.palBottom)).EndInit();
            ((ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
