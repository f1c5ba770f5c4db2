/*
 * Shows training target positions in an editable grid whose columns come from the rows of the
 * HR_TRN_TARGET_POSITION table. Each non-deleted row's TABLE_NAME value names a field that becomes
 * a check column, next to a TRAINING_ID check-list combo. The main constructor loads the business
 * object into DataObject, binds the grid and then applies the layout. LayoutGrid restores column
 * positions, widths and flags from the grid manager, takes captions from the same table, and grows
 * the header row so the wrapped captions drawn by GridColumnHeaderCustomDraw have room. Save
 * reloads the data and rebinds the grid.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Training
{
	public class FrmHr_Training_Target_Position : FrmDataEditList
	{
		#region ========== Member Variables ==========
		/// <summary>
		/// Same object as DataObject, cast to its concrete type in LoadData; it is null until
		/// LoadData first runs, so every method that uses it depends on that call.
		/// </summary>
		private Hr_Training_Target_Position objHr_Training_Target_Position;
		/// <summary>
		/// Passed to the business object when it is created; while false, BindGrid turns each
		/// target row into a check column.
		/// </summary>
		private bool isRate = false;
		#endregion

		#region ========== Contructor ==========
		/// <summary>
		/// Builds the controls only; no data is loaded and no grid is bound.
		/// </summary>
		public FrmHr_Training_Target_Position() : base()
		{
			InitializeComponent();
		}

		public FrmHr_Training_Target_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base (ftsmain)
		{
			InitializeComponent();
            // LoadData must run before BindGrid, which reads its tables from DataObject.DataSet.
            LoadData();
            BindGrid();
            this.ShowTextFooter = true;
            ConfigGrid();

            LoadLayout();

            SetControls();

            // The button group is brought forward first and the grid group last, so the grid group
            // ends up on top of the z-order.
            groupBox.BringToFront();
            groupGrid.BringToFront();
        }
		#endregion

		#region ========== Methods ==========
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
		}

		public void BindGrid()
		{
			//create grid
            grid.CreateGrid(
				DataObject.DataSet,
				DataObject.DataSet.Tables["HR_TRN_TARGET_POSITION"],
				"HR_TRN_TARGET_POSITION"
				);

            grid.SetComboCheckList(DataObject.GetFieldInfo("TRAINING_ID"), DataObject.DataSet.Tables["HR_TRN_TRAINING_LIST"], "TRAINING_ID", "TRAINING_ID", ComboComType.NameOnly, true);

            // Each row describes one column: its TABLE_NAME value is the field name passed to
            // GetFieldInfo. Deleted rows are skipped because reading a field of a deleted DataRow
            // throws.
            foreach (DataRow r in DataObject.DataSet.Tables["HR_TRN_TARGET_POSITION"].Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    if (!isRate)
                    {
                        grid.SetCheckColumn(DataObject.GetFieldInfo(r["TABLE_NAME"].ToString()));
                    }
                }
            }

			grid.BindData();

        }

		public override void LoadData()
		{
			// The first call creates the business object and keeps a typed reference to it; later
			// calls reload the existing object instead.
			if(DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.Training.Hr_Training_Target_Position(GARRERIAMain, true, isRate);
                objHr_Training_Target_Position = (Hr_Training_Target_Position)DataObject;
			}
			else
				objHr_Training_Target_Position.LoadData();
		}

		public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
		{
			if (e.Column != null)
			{
				
				// Every header except TRAINING_ID is painted here so that its caption can wrap
				// over several lines inside the caption rectangle.
				if (e.Column.FieldName.CompareTo("TRAINING_ID") != 0)
				{

                    // The rectangle is read before the caption is cleared; the painter then draws
                    // the header without text, and the caption is drawn on top.
                    Rectangle rect = e.Info.CaptionRect;
					e.Info.Caption = "";

					e.Painter.DrawObject(e.Info);

					System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();

					StringFormat sf = new StringFormat();
					sf.Trimming = StringTrimming.EllipsisCharacter;
					// Because NoWrap is not set the text wraps; LineLimit shows only whole lines
					// and EllipsisCharacter trims the last line that fits.
					sf.FormatFlags |= StringFormatFlags.LineLimit;
					sf.FormatFlags |= StringFormatFlags.FitBlackBox;
					e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), rect, sf);
                  
                    e.Graphics.Restore(state);
					// Stops the grid from drawing its own caption over this one.
					e.Handled = true;
				}
			}
		}

		protected override void LayoutGrid()
		{
			foreach (GridColumn col in grid.ViewGrid.Columns)
			{

                // The first pass gives each column its stored position, or its absolute index when
                // nothing is stored.
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, "DataTables", col.FieldName, col.AbsoluteIndex);
			}

			foreach (GridColumn col in grid.ViewGrid.Columns)
			{

                GARRERIAGridColumnInfo gridInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, "DataTables", col.FieldName);
				col.VisibleIndex = gridInfo.VisibleIndex;
				col.Width = gridInfo.Width;
				col.OptionsColumn.AllowEdit = gridInfo.Enabled;
				col.OptionsFilter.AllowFilter = gridInfo.Filtered;
                if (string.Compare(col.FieldName, "TRAINING_ID") != 0)
				{
					// The caption is looked up through the table manager in HR_TRN_TARGET_POSITION
					// with TABLE_NAME and the field name; the tooltip holds the training name for
					// that field.
					col.Caption = GARRERIAMain.TableManager.GetRowValueByColumn(DataObject.DataSet.Tables["HR_TRN_TARGET_POSITION"],"HR_TRN_TARGET_POSITION","TABLE_NAME",col.FieldName);
					col.ToolTip = objHr_Training_Target_Position.GetContent_Training_Name(col.FieldName);
				}
				else
				{
					col.Caption = gridInfo.DisplayName;
				}
				col.Fixed = gridInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
				if (gridInfo.IsSum)
				{
					grid.SetSummary(col, gridInfo.SumType);
				}
                IRequire iReq = col as IRequire;
				if (iReq != null)
				{
					iReq.Require = gridInfo.Require;
                    if (iReq.Require)
                    {
                        // Required columns get the Info system colour as their cell background.
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
				}
				if (string.Compare(col.FieldName, "TRAINING_ID") != 0)
				{
					int headerHeight = 0;
					try
					{
						// The caption is measured as a single line in the header font; if
						// measuring throws, headerHeight stays 0.
						headerHeight = System.Convert.ToInt32(CreateGraphics().MeasureString(col.Caption, grid.ViewGrid.Appearance.HeaderPanel.Font).Width);
					}
					catch
					{
					}

					// The header row only grows. Example: a caption 120 pixels wide gives 145, so
					// a row height below 145 becomes 160. With headerHeight 0, the row is raised
					// to 40 only when it is below 25.
					if ((grid.ViewGrid.ColumnPanelRowHeight) < (headerHeight + 25))
					{
						grid.ViewGrid.ColumnPanelRowHeight = headerHeight + 40;
					}


				}
			}

			// For Japanese and Lao, the whole grid switches to a font that covers that script.
			if (this.GARRERIAMain.Language == Language.JP) 
			{
				grid.SetFont("MS Gothic");
			}
			if (this.GARRERIAMain.Language == Language.LAOS) 
			{
				grid.SetFont("Phetsarath OT");
			}

		}

		/// <summary>
		/// Both lookups pass the table name to GetTypeDic: this one returns the list form type and
		/// the next returns the edit-detail form type.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}
		#endregion

		#region ========== Event Methods ==========
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// Reloads the data and rebinds the grid. A GARRERIAException goes to the exception
				// manager, and any other exception propagates.
				objHr_Training_Target_Position.LoadData();
				grid.BindData();
			}
			catch (GARRERIA.Base.Systems.GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}			
		}
		#endregion


		public override void SetControls()
		{
		}

		private void btnReload_Click(object sender, EventArgs e)
		{
		}

		#region ========== Dispose ==========
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer; the
			// base form is disposed in both cases.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ========== Windows Form Designer generated code ==========
		private IContainer components;
        /// <summary>
        /// Save and Reload sit in groupButtons, which is docked left inside groupBox, and groupBox
        /// is docked to the top of the form.
        /// </summary>
        private GARRERIAGroupBox groupButtons;
        private GARRERIAButton btnSave;
        private GARRERIAButton btnReload;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Training_Target_Position));
            groupButtons = new GARRERIAGroupBox();
            btnReload = new GARRERIAButton();
            btnSave = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupTop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupButtons).BeginInit();
            groupButtons.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Appearance.BackColor = SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = true;
            groupGrid.Location = new System.Drawing.Point(0, 0);
            groupGrid.Size = new System.Drawing.Size(0, 404);
            // 
            // groupBox
            // 
            groupBox.Appearance.BackColor = SystemColors.Control;
            groupBox.Appearance.Options.UseBackColor = true;
            groupBox.Controls.Add(groupButtons);
            groupBox.Dock = DockStyle.Top;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.Size = new System.Drawing.Size(686, 40);
            //
            // split
            //
            split.Size = new System.Drawing.Size(686, 5);
            //
            // groupTop
            //
            groupTop.Size = new System.Drawing.Size(260, 60);
            //
            // groupButtons
            //
            groupButtons.Controls.Add(btnReload);
            groupButtons.Controls.Add(btnSave);
            groupButtons.Dock = DockStyle.Left;
            groupButtons.Location = new System.Drawing.Point(0, 0);
            this.groupButtons.Name = "groupTop";
            groupButtons.Size = new System.Drawing.Size(392, 40);
            this.groupButtons.TabIndex = 0;
            this.groupButtons.Text = "";
            // 
            // btnReload
            // 
            this.btnReload.HelpText = "";
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(67, 5);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(60, 30);
            this.btnReload.TabIndex = 1;
            this.btnReload.Text = "Reload";
            this.btnReload.ToolTip = "Reload";
            this.btnReload.Click += new EventHandler(this.btnReload_Click);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // this
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 404);
            this.Name = "FrmHr_Traning_Target_Position";
            this.Text = "FrmHr_Traning_Target_Position";
            ((System.ComponentModel.ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.groupBox).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupButtons)).EndInit();
            this.groupButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
