/*
 * Lets the user give one column a single value across every selected row of the salary list grid
 * through a context-menu command, and lays out the form's filter bar. The grid menu handler checks
 * edit rights and the focused cell, asks for the value in a dialog, then writes it into the data
 * rows behind the selection. The allowEdit field is held true while the dialog and the writes run,
 * and the handler returns at once while it is set.
 */
namespace GARRERIA.HRMUI.PR
{
    #region

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Tools;

    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    #endregion

    public partial class FrmPr_Employee_Salary_New_List : FrmDataList
    {
        private void OnGridMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the menu item named with the same constant given to columnValueMenuItem in
            // InitializeComponent is handled; clicks on any other item do nothing.
            if (
                string.Equals(
                    e.ClickedItem.Name,
                    GlobalStrings._319817))
            {
                if (this.allowEdit)
                {
                    return;
                }

                // The edit-rights check runs before the grid is read.
                this.CheckSecurityBussiess(DataAction.EditAction);
                int rowhandle = ((ColumnView)this.grid.ViewGrid).FocusedRowHandle;
                string currentcolumnname = this.grid.CurrentColumnName;
                // The command is dropped when the focused column is read-only or the focused
                // handle is negative, since negative handles are not data rows.
                if (!((ColumnView)this.grid.ViewGrid).Columns[currentcolumnname].OptionsColumn.AllowEdit
                    || rowhandle < 0)
                {
                    return;
                }

                GridColumn interesting_col = ((ColumnView)this.grid.ViewGrid).Columns[currentcolumnname];
                FrmAdd_Value_Column_Permission frmedit = new FrmAdd_Value_Column_Permission(this.GARRERIAMain, interesting_col);
                this.allowEdit = true;
                DialogResult result = frmedit.ShowDialog();
                if (frmedit.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        // Selected handles become DataRow references before any value is written,
                        // so the later loop works on rows rather than on handles.
                        int[] rowhandlelist = ((ColumnView)this.grid.ViewGrid).GetSelectedRows();
                        ArrayList al = new ArrayList();
                        for (int ii = 0; ii < ((ColumnView)this.grid.ViewGrid).SelectedRowsCount; ii++)
                        {
                            // Negative handles in the selection are skipped, so only data rows are
                            // changed.
                            if (rowhandlelist[ii] >= 0)
                            {
                                al.Add(((ColumnView)this.grid.ViewGrid).GetDataRow(rowhandlelist[ii]));
                            }
                        }

                        ((ColumnView)this.grid.ViewGrid).BeginUpdate();
                        for (int ii = 0; ii < al.Count; ii++)
                        {
                            DataRow dr = al[ii] as DataRow;
                            // Every collected row gets the same value from the dialog, and EndEdit
                            // commits each row's edit.
                            dr[currentcolumnname] = frmedit.value;
                            dr.EndEdit();
                        }
                    }
                    finally
                    {
                        // The finally block clears the flag and closes the BeginUpdate even when a
                        // write throws.
                        this.allowEdit = false;
                        ((ColumnView)this.grid.ViewGrid).EndUpdate();
                    }
                }

                // This also clears the flag when the dialog closes without OK.
                this.allowEdit = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, not during finalization.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_Employee_Salary_New_List));
            this.periodCombo = new GARRERIASingleComboCom();
            this.dateEnd = new GARRERIADateCom();
            this.endDateBox = new GARRERIADateCom();
            this.buttonSecondary = new GARRERIAButton();
            this.buttonPrimary = new GARRERIAButton();
            this.gridContextMenu = new ContextMenuStrip(this.components);
            this.columnValueMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)this.palBottom).BeginInit();
            this.palBottom.SuspendLayout();
            ((ISupportInitialize)this.palRight).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(466, 0);
            // 
            // palMain
            // 
            this.palMain.Location = new Point(0, 50);
            this.palMain.Size = new Size(456, 126);
            // 
            // split
            // 
            this.split.Size = new Size(464, 3);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.buttonPrimary);
            this.palBottom.Controls.Add(this.buttonSecondary);
            this.palBottom.Controls.Add(this.endDateBox);
            this.palBottom.Controls.Add(this.dateEnd);
            this.palBottom.Controls.Add(this.periodCombo);
            this.palBottom.Dock = DockStyle.Top;
            this.palBottom.Location = new Point(3, 3);
            this.palBottom.Size = new Size(456, 47);
            // 
            // palRight
            // 
            this.palRight.Location = new Point(464, 0);
            this.palRight.Size = new Size(5, 176);
            // 
            // splitRight
            // 
            this.splitRight.Location = new Point(461, 0);
            this.splitRight.Size = new Size(3, 176);
            // 
            // periodCombo
            // 
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelText = "Phong Ban";
            this.periodCombo.Location = new Point(15, 10);
            this.periodCombo.Name = "slExernalSalary";
            this.periodCombo.Size = new Size(217, 32);
            this.periodCombo.TabIndex = 0;
            this.periodCombo.Text = "Phong Ban";
            this.periodCombo.ComboChange += this.OnPeriodChanged;
            // 
            // dateEnd
            // 
            this.dateEnd.DisableBackColor = Color.WhiteSmoke;
            this.dateEnd.Enabled = true;
            this.dateEnd.HelpText = "";
            this.dateEnd.IsChanged = false;
            this.dateEnd.LabelText = "Tháng";
            this.dateEnd.Location = new Point(304, 10);
            this.dateEnd.Name = "edt_date_to";
            this.dateEnd.Size = new Size(70, 32);
            this.dateEnd.TabIndex = 2;
            this.dateEnd.Text = "Tháng";
            // 
            // endDateBox
            // 
            this.endDateBox.DisableBackColor = Color.WhiteSmoke;
            this.endDateBox.Enabled = true;
            this.endDateBox.HelpText = "";
            this.endDateBox.IsChanged = false;
            this.endDateBox.LabelText = "Năm";
            this.endDateBox.Location = new Point(243, 10);
            this.endDateBox.Name = "edt_date_from";
            this.endDateBox.Size = new Size(55, 32);
            this.endDateBox.TabIndex = 1;
            this.endDateBox.Text = "Năm";
            // 
            // buttonSecondary
            // 
            this.buttonSecondary.Appearance.Options.UseTextOptions = true;
            this.buttonSecondary.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.buttonSecondary.HelpText = "";
            this.buttonSecondary.Image = ((Image)(resources.GetObject("btn_KhoiPhuc.Image")));
            this.buttonSecondary.Location = new Point(379, 11);
            this.buttonSecondary.Name = "btn_KhoiPhuc";
            this.buttonSecondary.Size = new Size(66, 30);
            this.buttonSecondary.TabIndex = 3;
            this.buttonSecondary.Text = "&Log";
            this.buttonSecondary.Click += this.LoadSalaryData;
            // 
            // buttonPrimary
            // 
            this.buttonPrimary.Appearance.Options.UseTextOptions = true;
            this.buttonPrimary.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.buttonPrimary.HelpText = "";
            this.buttonPrimary.Image = ((Image)(resources.GetObject("btnKieuDuLieu.Image")));
            this.buttonPrimary.Location = new Point(307, 11);
            this.buttonPrimary.Name = "btnKieuDuLieu";
            this.buttonPrimary.Size = new Size(66, 30);
            this.buttonPrimary.TabIndex = 4;
            this.buttonPrimary.Text = "&Lọc";
            this.buttonPrimary.Click += this.OnPrintSalaryClick;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new ToolStripItem[] { this.columnValueMenuItem });
            this.gridContextMenu.Name = "tlgpop";
            this.gridContextMenu.Size = new Size(239, 48);
            this.gridContextMenu.ItemClicked += this.OnGridMenuItemClicked;
            // 
            // columnValueMenuItem
            // 
            this.columnValueMenuItem.Image = ((Image)(resources.GetObject("itmSuaGiaTriChoDongDuocChon.Image")));
            this.columnValueMenuItem.Name = GlobalStrings._319817;
            this.columnValueMenuItem.Size = new Size(226, 22);
            this.columnValueMenuItem.Text = "Sửa giá trị cho dòng được chọn";
            // 
            // FrmPr_Employee_Salary_New_List
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(469, 179);
            this.Name = "FrmPr_Employee_Salary_New_List";
            this.Text = "FrmPr_Employee_Salary_New_List";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(false);
            ((ISupportInitialize)this.palBottom).EndInit();
            this.palBottom.ResumeLayout(false);
            ((ISupportInitialize)this.palRight).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
