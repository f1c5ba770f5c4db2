/*
 * Shows a two-grid dialog for choosing a set of codes and writes the chosen codes back into a
 * caller's text box as one comma-joined string. Code/name pairs come either from a database query
 * on a named table (with an optional raw condition) or from a copy of a supplied DataTable.
 * LoadDataTable splits the rows into two in-memory tables with the same schema, using
 * Functions.InList against the text box's current text. gridOut shows the available rows from
 * _AllDataTable and gridIn shows the chosen rows from _InListDataTable. The arrow buttons and row
 * double-clicks move rows between the two tables, and OK reads gridIn back out. Every data
 * constructor must keep the same build order, because each step reads state that the previous
 * steps create.
 */
using System.CodeDom;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Text;

namespace GARRERIA.Base.Forms
{
    /// <summary>
    /// Form for picking a list of codes
    /// </summary>
    public class FrmGetList : FrmBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// In the DataTable constructors this gets the table's TableName, but LoadDataTable only
        /// builds a query from it when _datatable is null.
        /// </summary>
        string tablename = string.Empty;
        /// <summary>
        /// Owned by the caller. LoadDataTable reads its trimmed text to decide the initial split,
        /// and cmdOK_Click overwrites its text.
        /// </summary>
        private TextEdit txtOut;
        private GARRERIAButton cmdCancel;
        private GARRERIAButton cmdOK;
        private GARRERIAButton cmdAdd;
        private GARRERIAButton btnRemove;
        private GARRERIAButton cmdRemoveAll;
        private GARRERIAButton cmdAddAll;
        private GARRERIADataGrid gridOut;
        private GARRERIADataGrid gridIn;
        /// <summary>
        /// Holds exactly two entries. FindFieldInfo searches them by FieldName, case-insensitively.
        /// </summary>
        private List<FieldInfo> _listFieldInfo;
        /// <summary>
        /// Rows not yet chosen, bound to gridOut. The name does not match its role.
        /// </summary>
        private DataTable _AllDataTable;
        /// <summary>
        /// Chosen rows, bound to gridIn. The row order here becomes the order of the codes that OK
        /// writes out.
        /// </summary>
        private DataTable _InListDataTable;
        /// <summary>
        /// When non-null, rows come from a copy of this table instead of a database query.
        /// </summary>
        private DataTable _datatable = null;
        /// <summary>
        /// Condition text placed verbatim after "Where" in the query. An empty string means no
        /// filter. Null makes LoadDataTable throw at its Length check.
        /// </summary>
        private string _dieukien = string.Empty;
        /// <summary>
        /// Names the columns of _datatable to read as the code and the name. They are unused when
        /// _datatable is null.
        /// </summary>
        private string _idField = string.Empty;
        private string _nameField = string.Empty;

        /// <summary>
        /// Builds the controls only. No tables, field infos or data are created, and nothing is
        /// bound to the grids.
        /// </summary>
        public FrmGetList() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="tablename"></param>
        /// <param name="textEdit"></param>
        public FrmGetList(GARRERIAMain ftsmain, string tablename, TextEdit textEdit) : base(ftsmain, true)
        {
            txtOut = textEdit;
            this.tablename = tablename;

            // The order matters. The grids exist only after InitializeComponent, CreateGridIn
            // binds the tables from CreateDataSource through field infos from CreateFieldInfoList,
            // and CreateGridOut sizes columns on the already bound grids.
            InitializeComponent();
            CreateDataSource();
            CreateFieldInfoList();
            CreateGridIn();
            CreateGridOut();
            LoadLayout(GARRERIAMain);
            // Runs last because it fills the already bound tables and reads txtOut.
            LoadDataTable();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="datatable"></param>
        /// <param name="idfield"></param>
        /// <param name="namefield"></param>
        /// <param name="textEdit"></param>
        public FrmGetList(GARRERIAMain ftsmain, DataTable datatable, string idfield, string namefield, TextEdit textEdit) : base(ftsmain, true)
        {
            txtOut = textEdit;
            // A null datatable throws here, before any control is built.
            tablename = datatable.TableName;
            _datatable = datatable;
            _idField = idfield;
            _nameField = namefield;

            InitializeComponent();
            CreateDataSource();
            CreateFieldInfoList();
            CreateGridIn();
            CreateGridOut();
            LoadLayout(GARRERIAMain);
            LoadDataTable();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="tablename"></param>
        /// <param name="textEdit"></param>
        public FrmGetList(GARRERIAMain ftsmain, string tablename, TextEdit textEdit,string dieukieu) : base(ftsmain, true)
        {
            // GARRERIAMain is set before the build sequence, which reads it in
            // CreateFieldInfoList, LoadLayout and LoadDataTable.
            GARRERIAMain = ftsmain;
            txtOut = textEdit;
            // Pass an empty string, not null, when no filter is wanted.
            this._dieukien = dieukieu;
            this.tablename = tablename;

            InitializeComponent();
            CreateDataSource();
            CreateFieldInfoList();
            CreateGridIn();
            CreateGridOut();
            LoadLayout(GARRERIAMain);
            LoadDataTable();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="datatable"></param>
        /// <param name="idfield"></param>
        /// <param name="namefield"></param>
        /// <param name="textEdit"></param>
        public FrmGetList(GARRERIAMain ftsmain, DataTable datatable, string idfield, string namefield, TextEdit textEdit, string dieukieu) : base(ftsmain, true)
        {
            // This is the DataTable path with a condition. LoadDataTable ignores _dieukien when
            // _datatable is set.
            GARRERIAMain = ftsmain;
            txtOut = textEdit;
            this._dieukien = dieukieu;
            tablename = datatable.TableName;
            _datatable = datatable;
            _idField = idfield;
            _nameField = namefield;

            InitializeComponent();
            CreateDataSource();
            CreateFieldInfoList();
            CreateGridIn();
            CreateGridOut();
            LoadLayout(GARRERIAMain);
            LoadDataTable();
        }
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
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
        /// Initialize all the form's container
        /// </summary>
        private void InitializeComponent()
        {
            cmdCancel = new GARRERIAButton();
            cmdOK = new GARRERIAButton();
            cmdAdd = new GARRERIAButton();
            btnRemove = new GARRERIAButton();
            cmdRemoveAll = new GARRERIAButton();
            cmdAddAll = new GARRERIAButton();
            gridOut = new GARRERIADataGrid();
            gridIn = new GARRERIADataGrid();
            ((ISupportInitialize)groupBox).BeginInit();
            groupBox.SuspendLayout();
            ((ISupportInitialize)gridOut).BeginInit();
            ((ISupportInitialize)gridIn).BeginInit();
            SuspendLayout();

            // 
            // groupBox
            // 
            groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupBox.Appearance.Options.UseBackColor = true;
            groupBox.Controls.Add(gridIn);
            groupBox.Controls.Add(gridOut);
            groupBox.Controls.Add(cmdAddAll);
            groupBox.Controls.Add(cmdRemoveAll);
            groupBox.Controls.Add(btnRemove);
            groupBox.Controls.Add(cmdAdd);
            groupBox.Controls.Add(cmdCancel);
            groupBox.Controls.Add(cmdOK);
            groupBox.Dock = DockStyle.Fill;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.LookAndFeel.SkinName = "Blue";
            groupBox.Size = new System.Drawing.Size(584, 417);
            // 
            // cmdCancel
            // 
            cmdCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdCancel.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdCancel.Appearance.Options.UseBackColor = true;
            cmdCancel.Appearance.Options.UseFont = true;
            cmdCancel.Appearance.Options.UseForeColor = true;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.HelpText = "";
            cmdCancel.Location = new System.Drawing.Point(436, 368);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(65, 36);
            cmdCancel.TabIndex = 4;
            cmdCancel.Text = "Đóng";
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            // 
            // cmdOK
            // 
            cmdOK.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdOK.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdOK.Appearance.Options.UseBackColor = true;
            cmdOK.Appearance.Options.UseFont = true;
            cmdOK.Appearance.Options.UseForeColor = true;
            cmdOK.HelpText = "";
            cmdOK.Location = new System.Drawing.Point(364, 368);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(65, 36);
            cmdOK.TabIndex = 0;
            cmdOK.Text = "Chọn";
            cmdOK.Click += new EventHandler(cmdOK_Click);
            // 
            // cmdAdd
            // 
            cmdAdd.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdAdd.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdAdd.Appearance.Options.UseBackColor = true;
            cmdAdd.Appearance.Options.UseFont = true;
            cmdAdd.Appearance.Options.UseForeColor = true;
            cmdAdd.HelpText = "";
            cmdAdd.Location = new System.Drawing.Point(269, 104);
            cmdAdd.Name = "cmdAdd";
            cmdAdd.Size = new System.Drawing.Size(46, 31);
            cmdAdd.TabIndex = 6;
            cmdAdd.Text = ">";
            cmdAdd.Click += new EventHandler(cmdAdd_Click);
            // 
            // btnRemove
            // 
            btnRemove.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            btnRemove.Appearance.ForeColor = System.Drawing.Color.Black;
            btnRemove.Appearance.Options.UseBackColor = true;
            btnRemove.Appearance.Options.UseFont = true;
            btnRemove.Appearance.Options.UseForeColor = true;
            btnRemove.HelpText = "";
            btnRemove.Location = new System.Drawing.Point(269, 142);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(46, 31);
            btnRemove.TabIndex = 7;
            btnRemove.Text = "<";
            btnRemove.Click += new EventHandler(cmdRemove_Click);
            // 
            // cmdRemoveAll
            // 
            cmdRemoveAll.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdRemoveAll.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdRemoveAll.Appearance.Options.UseBackColor = true;
            cmdRemoveAll.Appearance.Options.UseFont = true;
            cmdRemoveAll.Appearance.Options.UseForeColor = true;
            cmdRemoveAll.HelpText = "";
            cmdRemoveAll.Location = new System.Drawing.Point(269, 181);
            cmdRemoveAll.Name = "cmdRemoveAll";
            cmdRemoveAll.Size = new System.Drawing.Size(46, 31);
            cmdRemoveAll.TabIndex = 8;
            cmdRemoveAll.Text = "<<";
            cmdRemoveAll.Click += new EventHandler(cmdRemoveAll_Click);
            // 
            // cmdAddAll
            // 
            cmdAddAll.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdAddAll.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdAddAll.Appearance.Options.UseBackColor = true;
            cmdAddAll.Appearance.Options.UseFont = true;
            cmdAddAll.Appearance.Options.UseForeColor = true;
            cmdAddAll.HelpText = "";
            cmdAddAll.Location = new System.Drawing.Point(269, 65);
            cmdAddAll.Name = "cmdAddAll";
            cmdAddAll.Size = new System.Drawing.Size(46, 31);
            cmdAddAll.TabIndex = 9;
            cmdAddAll.Text = ">>";
            cmdAddAll.Click += new EventHandler(cmdAddAll_Click);
            // 
            // gridOut
            // 
            gridOut.Location = new System.Drawing.Point(326, 63);
            gridOut.Name = "gridOut";
            gridOut.Size = new System.Drawing.Size(246, 298);
            gridOut.TabIndex = 10;
            gridOut.ChooseRow += new SelectRowEventHandler(gridView1_DoubleClick);
            // 
            // gridIn
            // 
            gridIn.Location = new System.Drawing.Point(12, 63);
            gridIn.Name = "gridIn";
            gridIn.Size = new System.Drawing.Size(246, 298);
            gridIn.TabIndex = 11;
            gridIn.ChooseRow += new SelectRowEventHandler(gridView2_DoubleClick);
            // 
            // FrmGetList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(584, 417);
            ControlBox = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "FrmGetList";
            ((ISupportInitialize)groupBox).EndInit();
            groupBox.ResumeLayout(false);
            ((ISupportInitialize)gridOut).EndInit();
            ((ISupportInitialize)gridIn).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Create field info list
        /// </summary>
        private void CreateFieldInfoList()
        {
            // Both entries pass "Code" as the first argument. Only the second argument differs:
            // "Code" and "Name".
            _listFieldInfo = new List<FieldInfo>();
            _listFieldInfo.Add(GARRERIAMain.FieldManager.GetFieldInfo("Code", "Code", DbType.String, true));
            _listFieldInfo.Add(GARRERIAMain.FieldManager.GetFieldInfo("Code", "Name", DbType.String, true));
        }

        /// <summary>
        /// Create data source for the lookup edit using Memory Table
        /// </summary>
        private void CreateDataSource()
        {
            // Both tables share the same two string columns in the same order, so AddRows and
            // RemoveRows can copy a row positionally as a two-element object array.
            _AllDataTable = new DataTable("AllDataTable");
            _AllDataTable.Columns.Add("Code", Type.GetType("System.String"));
            _AllDataTable.Columns.Add("Name", Type.GetType("System.String"));

            _InListDataTable = new DataTable("InListDataTable");
            _InListDataTable.Columns.Add("Code", Type.GetType("System.String"));
            _InListDataTable.Columns.Add("Name", Type.GetType("System.String"));
        }

        /// <summary>
        /// Set up the grid columns and view options
        /// </summary>
        private void CreateGridOut()
        {
            try
            {
                // Gives each column of both grids a VisibleIndex of 0, 1, 2… in collection order,
                // which makes every column visible in that order.
                int visibility = 0;

                foreach (GridColumn item in gridOut.ViewGrid.Columns)
                {
                    item.VisibleIndex = visibility;
                    visibility = visibility + 1;
                }

                visibility = 0;
                foreach (GridColumn item in gridIn.ViewGrid.Columns)
                {
                    item.VisibleIndex = visibility;
                    visibility = visibility + 1;
                }

                // Both grids are read-only and have an auto-filter row. A focused filter row has a
                // negative handle, which AddRows and RemoveRows treat as "no row".
                gridOut.ViewGrid.OptionsBehavior.Editable = false;
                gridOut.ViewGrid.OptionsView.ShowAutoFilterRow = true;
                gridOut.ViewGrid.OptionsView.ShowGroupPanel = false;
                gridOut.ViewGrid.OptionsView.ShowIndicator = false;
                gridOut.ViewGrid.OptionsView.ShowFooter = false;

                // Assumes columns named Code and Name exist on both views. Any failure here is
                // wrapped as a GARRERIAException.
                gridOut.ViewGrid.Columns["Code"].Width = 100;
                gridOut.ViewGrid.Columns["Name"].Width = 300;

                gridIn.ViewGrid.OptionsBehavior.Editable = false;
                gridIn.ViewGrid.OptionsView.ShowAutoFilterRow = true;
                gridIn.ViewGrid.OptionsView.ShowGroupPanel = false;
                gridIn.ViewGrid.OptionsView.ShowIndicator = false;
                gridIn.ViewGrid.OptionsView.ShowFooter = false;

                gridIn.ViewGrid.Columns["Code"].Width = 100;
                gridIn.ViewGrid.Columns["Name"].Width = 300;

            }
            catch (Exception ex)
            {
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Create all the grid control
        /// </summary>
        private void CreateGridIn()
        {
            // Despite the name, this binds both grids: gridOut to the available rows and gridIn to
            // the chosen rows.
            gridOut.CreateGrid(_AllDataTable);
            gridOut.SetIDTextColumn(FindFieldInfo("Code"));
            gridOut.SetTextColumn(FindFieldInfo("Name"));
            gridOut.BindDataTable();

            gridIn.CreateGrid(_InListDataTable);
            gridIn.SetIDTextColumn(FindFieldInfo("Code"));
            gridIn.SetTextColumn(FindFieldInfo("Name"));
            gridIn.BindDataTable();
        }

        /// <summary>
        /// Find fieldinfo by field name
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private FieldInfo FindFieldInfo(string fieldName)
        {
            try
            {
                // The first case-insensitive match wins, so "code" and "CODE" both find the same
                // entry.
                for (int i = 0; i < _listFieldInfo.Count; i++)
                {
                    if (string.Compare(_listFieldInfo[i].FieldName, fieldName, true) == 0)
                    {
                        return _listFieldInfo[i];
                    }
                }

                // Thrown inside the try. The catch below rethrows it unchanged, so the general
                // catch does not wrap it a second time.
                throw new GARRERIAException("Can not find the fieldinfo {0}.", fieldName);
            }
            catch (GARRERIAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GARRERIAException(ex);
            }

        }

        /// <summary>
        /// LoadDataTable
        /// </summary>
        private void LoadDataTable()
        {
            //Reset 
            _AllDataTable.Clear();
            // Both tables are emptied first so the split starts from nothing.
            _InListDataTable.Clear();

            DataTable dtTable = null;
            string Name = string.Empty;
            string Code = string.Empty;

            if (_datatable == null)
            {
                // Column names come from TableManager. For example, table T with key column K and
                // name column N gives "Select K,N From T Order By K", and condition "A=1" gives
                // "Select K,N From T Where A=1 Order By K".
                Name = GARRERIAMain.TableManager.GetSequenceName(this.tablename);
                Code = GARRERIAMain.TableManager.GetKeyColumn(this.tablename);
                System.Data.Common.DbCommand dbCommand;
                // The condition is inserted as raw SQL text, so it must be a complete expression
                // that is valid for the table.
                if (_dieukien.Length == 0)
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand("Select " + Code + "," + Name + " From " + this.tablename + " Order By " + Code);
                else
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand("Select " + Code + "," + Name + " From " + this.tablename + " Where " + _dieukien + " Order By " + Code);
                dtTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.tablename);
            }
            else
            {
                // The caller's column names are used instead of TableManager lookups. They must
                // exist in _datatable, or the row indexers below throw.
                Name = _nameField;
                Code = _idField;
                // A copy is taken so that the Clear at the end of this method empties only the
                // copy, never the caller's table.
                dtTable = _datatable.Copy();
            }

            // Both values are stored as strings. A DBNull cell becomes an empty string.
            for (int i = 0; i < dtTable.Rows.Count; i++)
            {
                DataRow drow = dtTable.Rows[i];

                // Rows for which InList reports the code as present in the trimmed text box go to
                // the chosen table, and all others go to the available table. Source order is kept
                // in each table.
                if (!Functions.InList(drow[Code].ToString(), txtOut.Text.Trim()))
                    _AllDataTable.Rows.Add(new object[] { drow[Code].ToString(), drow[Name].ToString() });
                else
                    _InListDataTable.Rows.Add(new object[] { drow[Code].ToString(), drow[Name].ToString() });
            }
            // Marks the loaded rows as unchanged, so only later moves show up as row changes.
            _AllDataTable.AcceptChanges();
            _InListDataTable.AcceptChanges();

            // Empties the loaded source table, which is the query result or the copy.
            dtTable.Clear();
        }

        /// <summary>
        /// Moves every available row into the chosen list.
        /// </summary>
        private void cmdAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The button handlers report only GARRERIAException. Any other exception propagates
                // to the caller.
                AddRows(true);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Moves every chosen row back to the available list.
        /// </summary>
        private void cmdRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveRows(true);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// AddRows into view
        /// </summary>
        /// <param name="addAll">Add all rows into ExportTable</param>
        private void AddRows(bool addAll)
        {
            // In single mode the row comes from gridOut's focused row. Nothing happens when the
            // focused handle is negative, for example on the auto-filter row.
            DataRow drow;

            if (addAll == false)
            {
                // Handles the case where no data row is focused.
                if (gridOut.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }

                //Get the export row
                drow = gridOut.ViewGrid.GetDataRow(gridOut.ViewGrid.FocusedRowHandle);

                //Adđ into the hidden list
                _InListDataTable.Rows.Add(new object[] { drow["Code"], drow["Name"] });

                //Remove out of the extendlist
                _AllDataTable.Rows.Remove(drow);
            }
            else
            {
                //Add all export rows into the hidden list
                foreach (DataRow arow in _AllDataTable.Rows)
                {
                    // Rows are appended in the current order of _AllDataTable, after any rows
                    // already chosen. The source table is cleared only after the loop, so
                    // enumeration is not disturbed.
                    _InListDataTable.Rows.Add(new object[] { arow["Code"], arow["Name"] });
                }

                //Remove all rows
                _AllDataTable.Rows.Clear();
            }
        }

        /// <summary>
        /// Joins the Code of each gridIn row in grid row order. For example, rows A, B and C give
        /// "A,B,C", and no rows give an empty string.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder result = new StringBuilder();
                for (int i = 0; i < gridIn.ViewGrid.RowCount; i++)
                {
                    if (result.Length == 0)
                    {
                        result.Append(gridIn.GetValue(i, "Code").ToString());
                    }
                    else
                    {
                        result.Append(",");
                        result.Append(gridIn.GetValue(i, "Code").ToString());
                    }
                }

                // The text box is written only when the result differs from its trimmed text. A
                // matching selection leaves the box untouched, including any surrounding spaces.
                if (txtOut.Text.Trim() != result.ToString())
                {
                    txtOut.Text = result.ToString();
                }
                // Skipped when an exception is reported, so the dialog stays open after a failure.
                Close();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Closes without touching txtOut, so the earlier value stays in place.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired to gridOut.ChooseRow. It moves the focused available row into the chosen list, the
        /// same as the "&gt;" button.
        /// </summary>
        private void gridView1_DoubleClick(object sender, SelectRowEventArgs e)
        {
            try
            {
                // The double-click handlers report every exception type, not only
                // GARRERIAException.
                AddRows(false);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The "&gt;" button moves the focused available row into the chosen list.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddRows(false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The "&lt;" button moves the focused chosen row back to the available list.
        /// </summary>
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveRows(false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to gridIn.ChooseRow. It moves the focused chosen row back to the available list,
        /// the same as the "&lt;" button.
        /// </summary>
        private void gridView2_DoubleClick(object sender, SelectRowEventArgs e)
        {
            try
            {
                RemoveRows(false);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// RemoveRows from the grid
        /// </summary>
        /// <param name="removeAll">Remove all rows from the memory table</param>
        private void RemoveRows(bool removeAll)
        {
            // This mirrors AddRows in the opposite direction. Returned rows are appended at the
            // end of _AllDataTable rather than put back in their original sorted position.
            DataRow drow;
            if (removeAll == false)
            {
                if (gridIn.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }

                // The focused handle maps back to the DataRow of _InListDataTable, so the Remove
                // call below deletes that exact row after its values are copied.
                drow = gridIn.ViewGrid.GetDataRow(gridIn.ViewGrid.FocusedRowHandle);
                _AllDataTable.Rows.Add(new object[] { drow["Code"], drow["Name"] });
                _InListDataTable.Rows.Remove(drow);
            }
            else
            {
                // All chosen rows are copied back in their current order, and the table is cleared
                // after the loop finishes.
                foreach (DataRow arow in _InListDataTable.Rows)
                {
                    _AllDataTable.Rows.Add(new object[] { arow["Code"], arow["Name"] });
                }
                _InListDataTable.Rows.Clear();
            }
        }

        /// <summary>
        /// Load the layout and set the form size
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The fixed size is set after the base call, so these values are the last ones
            // applied.
            base.LoadLayout(ftsmain);
            Height = 472;
            Width = 600;
        }
    }
}
