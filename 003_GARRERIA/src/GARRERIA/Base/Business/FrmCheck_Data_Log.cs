/*
 * Shows a grid of entity numbers whose data checks have a result other than 1. Each row carries a
 * count and a button that opens a detail list. The main constructor builds an in-memory table by
 * querying the database for each candidate number, binds that table to the inherited grid,
 * configures the view and wires the button click, then loads the layout. The table is filled once
 * at construction and is shared by the binding and the click handler, which reads the first column
 * of the clicked row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;

namespace GARRERIA.Base.Business
{
    public class FrmCheck_Data_Log : FrmBaseFormGrid
    {
        #region Components
        private System.ComponentModel.IContainer components;
        #endregion

        #region Colums

        /// <summary>
        /// Three-column table (number, failing count, button caption) filled by InitTableDefault;
        /// it stays null when the parameterless constructor is used.
        /// </summary>
        DataTable _Table;
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Builds only the designer components; no data is loaded.
        /// </summary>
        public FrmCheck_Data_Log()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the table must exist before BindData creates grid columns from it, and
        /// ConfigGrid attaches the click handler after the data is bound.
        /// </summary>
        public FrmCheck_Data_Log(GARRERIAMain ftsmain) : base(ftsmain, GARRERIAMain.DbAccess != 0)
        {
			InitializeComponent();
            InitTableDefault();
            BindData();
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region Inintialization
        void InitTableDefault()
       {
            // Column types are resolved from type-name strings with Type.GetType, so each DataType
            // must be a name that call can resolve.
            _Table = new DataTable(GARRERIAMain.TableManager.Data_Log_Entity.TableNames);
            DataColumn c1 = _Table.Columns.Add(GARRERIAMain.TableManager.Data_Log_Entity.Field1.FieldName, Type.GetType(GARRERIAMain.TableManager.Data_Log_Entity.Field1.DataType));
            DataColumn c2 = _Table.Columns.Add(GARRERIAMain.TableManager.Data_Log_Entity.Field2.FieldName, Type.GetType(GARRERIAMain.TableManager.Data_Log_Entity.Field2.DataType));
            DataColumn c3= _Table.Columns.Add(GARRERIAMain.TableManager.Data_Log_Entity.Field3.FieldName, Type.GetType(GARRERIAMain.TableManager.Data_Log_Entity.Field3.DataType));

            DataTable Table = GARRERIAMain.TableManager.OpenTable(GARRERIAMain.TableManager.TableclassEntity.TableNames);
            // Keying on the first field lets Rows.Find look up a candidate number directly.
            Table.PrimaryKey = new DataColumn[] { Table.Columns[GARRERIAMain.TableManager.TableclassEntity.Field1.FieldName] };

            // A step of 98 gives exactly three candidates: 10502, 10600 and 10698.
            for (int i = 10502; i <= 10698; i=i+98 )
            {
                // A number missing from the looked-up table is skipped without querying.
                if (Table.Rows.Find(i) != null)
                {
                    // The number is appended to the entity query text, followed by the condition
                    // on Result.
                    string sql = string.Concat(GARRERIAMain.TableManager.Data_Check_Entity.Sql_GetEntity, i.ToString(), " AND (Data_Check_Entity.Result <> 1)");
                    object count = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));

                    // A null or DBNull scalar adds no row, and neither does a count of zero; a
                    // count of 3 for 10600 adds the row (10600, 3, error text).
                    if (count != null && count != DBNull.Value)
                    {
                        if (Convert.ToInt32(count) > 0)
                        {
                            _Table.Rows.Add(new object[] { i, count, GARRERIAMain.Message.msgErrors});
                        }
                    }

                }
            }
            
            // Marks the added rows as unchanged so they are not treated as pending inserts.
            _Table.AcceptChanges();
       }
        #endregion

        #region Refresh And Reload
        void BindData()
        {
            grid.CreateGrid(_Table);
            // The first two columns display as numbers; the third renders as a button captioned
            // with the error message.
            grid.SetNumberColumn(GARRERIAMain.FieldManager.GetFieldInfo(GARRERIAMain.TableManager.Data_Log_Entity.TableNames, GARRERIAMain.TableManager.Data_Log_Entity.Field1.FieldName, DbType.AnsiString, true), 0);
            grid.SetNumberColumn(GARRERIAMain.FieldManager.GetFieldInfo(GARRERIAMain.TableManager.Data_Log_Entity.TableNames, GARRERIAMain.TableManager.Data_Log_Entity.Field2.FieldName, DbType.AnsiString, true), 0);
            grid.SetButton(GARRERIAMain.FieldManager.GetFieldInfo(GARRERIAMain.TableManager.Data_Log_Entity.TableNames, GARRERIAMain.TableManager.Data_Log_Entity.Field3.FieldName, DbType.AnsiString, true), GARRERIAMain.Message.msgErrors);
            grid.BindDataTable();
        }
        #endregion

        #region Grid Configuration

        protected override void ConfigGrid()
        {
            grid.ViewGrid.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            grid.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

            grid.ViewGrid.OptionsSelection.MultiSelect = false;
            grid.ViewGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;

            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;   
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = true;
            grid.ViewGrid.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            grid.ViewGrid.OptionsView.ShowFooter = true;
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;


            grid.AllowSortColumns = true;
            
            grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
          
        }
        private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            try
            {
                // Negative row handles are ignored because they do not map to a data row.
                if (e.Row >= 0)
                {
                    DataRow row = grid.ViewGrid.GetDataRow(e.Row);
                    if (row != null)
                    {
                        // The clicked row's first column is converted to an int and passed to the
                        // edit list, which opens as a modal dialog owned by the main form.
                        FrmData_Log_EditList Log = new FrmData_Log_EditList(GARRERIAMain,
                            Convert.ToInt32(row[GARRERIAMain.TableManager.Data_Log_Entity.Field1.FieldName]));
                        Log.Owner = MainForm;
                        DialogResult Result = Log.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the row or opening the dialog goes to the shared
                // exception manager instead of propagating.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer components, then lets the base form release its own resources.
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
        #endregion

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox.Appearance.Options.UseBackColor = true;
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.LookAndFeel.SkinName = "DevExpress Style";
			this.groupBox.NoBorderColor = true;
			this.groupBox.Size = new System.Drawing.Size(792, 120);
			// 
			// grid
			// 
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(0, 120);
			this.grid.Size = new System.Drawing.Size(792, 100);
			this.grid.TabIndex = 2;
			// 
			// FrmCheck_Data_Log
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 220);
			this.Name = "FrmCheck_Data_Log";
			this.Text = " ";
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
    }

}
