/*
 * Shows candidate-group records in a list grid backed by a Dm_Group_Candidate data object bound to
 * the table name "dm_group_candidate". The constructor that takes the main object builds the grid,
 * configures it and then loads the saved layout, in that order. LoadData chooses how the data
 * object is built from the list mode, BindGrid turns its fields into grid columns, and LayoutGrid
 * moves the id and name columns to the front after the base layout has run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.Recruitment
{
	public class FrmDm_Group_Candidate_List : FrmDataList
	{
		private System.ComponentModel.Container components = null;
		public FrmDm_Group_Candidate_List()
		{
			InitializeComponent();
		}

		public FrmDm_Group_Candidate_List(GARRERIAMain ftsmain)
			: base(ftsmain, "dm_group_candidate")
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			this.LoadLayout();
		}

		public override void LoadData()
		{
			// In SELECT mode the data object is built on the form's own DataSet and TableName; in
			// any other mode it receives only the main object.
			if (this.Mode == ListMode.SELECT)
			{
				this.DataObject = new Dm_Group_Candidate(this.GARRERIAMain, this.DataSet, this.TableName);
			}
			else
			{
				this.DataObject = new Dm_Group_Candidate(this.GARRERIAMain);
			}
		}

		public override void BindGrid()
		{
			// Uses DataObject, so it must already be set; columns are declared only after
			// CreateGrid, and BindData comes last.
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("group_candidate_id"), true, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("group_candidate_name"), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("notes"), true, false);
			// The active flag is shown as a check box, unlike the text columns around it.
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("isactive"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("xtra_code"), true, false);
			this.grid.BindData();
		}

		public override void GetfrmDataEditDetail(bool isnew, object id)
		{

		}

		public override Type GetFrmDicEditList(string tablename)
		{
			// Maps a table name to its dictionary edit-list form type through GetTypeHRMDic.
			return GetTypeHRMDic.GetTypeEditList(tablename);
		}
		protected override void LayoutGrid()
		{
			// The base layout runs first so these visible indexes override it, putting the id at
			// position 0 and the name at position 1.
			base.LayoutGrid ();
			((DevExpress.XtraGrid.Views.Base.ColumnView)(this.grid.ViewGrid)).Columns["group_candidate_id"].VisibleIndex = 0;
			((DevExpress.XtraGrid.Views.Base.ColumnView)(this.grid.ViewGrid)).Columns["group_candidate_name"].VisibleIndex = 1;
		}


		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		
		#region private void InitializeComponent()
		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(776, 38);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Size = new System.Drawing.Size(784, 561);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(784, 3);
			// 
			// palBottom
			// 
			this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palBottom.Location = new System.Drawing.Point(0, 637);
			this.palBottom.Size = new System.Drawing.Size(784, 35);
			// 
			// palRight
			// 
			this.palRight.Location = new System.Drawing.Point(787, 0);
			this.palRight.Size = new System.Drawing.Size(0, 672);
			// 
			// splitRight
			// 
			this.splitRight.Location = new System.Drawing.Point(784, 0);
			this.splitRight.Size = new System.Drawing.Size(3, 672);
			// 
			// FrmDm_Group_Candidate_List
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(787, 672);
			this.Name = "dm_group_candidate";
			this.Text = "Manage Candidate Group";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
