/*
 * Shows a dialog that lists transaction classes on the left and the transactions of the selected
 * class on the right, and lets the user copy or delete a transaction. The constructor loads two
 * DataTables once. Picking a class then filters the line table in memory to fill the right list.
 * Copy and delete keep that in-memory table and the list in step, so nothing is reloaded from the
 * database. The three-argument constructor's order matters: LoadData must run before
 * LoadTranClass, because selecting the first class fires the handler that reads _dtTemplateLine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Forms
{
    public class FrmTranManager : FrmBaseForm
    {
        /// <summary>
        /// Rows of SECURITY_TXNDEFN, one per class shown in the left list, filled once by LoadData.
        /// </summary>
        private DataTable _dtTemplateDef;
        /// <summary>
        /// Rows of SECURITY_TXNLSTD, filtered per class in memory by the selection handler and
        /// changed by copy and delete.
        /// </summary>
        private DataTable _dtTemplateLine;
        private IContainer _container1;
        private ListBoxControl _lstTranClass;
        private SplitterControl _splitterControl1;
        private ListBoxControl _lstTranId;
        private GARRERIAShadowPanel _garreriaShadowPanel1;
        private GARRERIAButton _btnClose;
        private GARRERIAButton _btnDelete;
        private GARRERIAButton _btnCopy;
        /// <summary>
        /// Optional filters from the constructor; an empty value makes LoadData read every row of
        /// the matching table.
        /// </summary>
        private string _sTranClass = string.Empty;
        private string _sTranId = string.Empty;

        #region Constructors
        /// <summary>
        /// Builds the controls only; no data is loaded, so both lists stay empty.
        /// </summary>
        public FrmTranManager()
        {
            InitializeComponent();
        }

        public FrmTranManager(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            : this(garreriaMain, string.Empty, string.Empty, false)
        { }

        /// <summary>
        /// Fills the two lists at once, so the form opens with the first class and its first
        /// transaction selected.
        /// </summary>
        public FrmTranManager(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tranclass, string tranid, bool showdialog)
            : base(garreriaMain, showdialog)
        {
            InitializeComponent();

            _sTranClass = tranclass;
            _sTranId = tranid;
            LoadData();
            LoadTranClass();
        }
        #endregion

        /// <summary>
        /// Builds each WHERE clause by trimming and upper-casing the filter and doubling single
        /// quotes, so a class o'k becomes WHERE TRAN_CLASS = 'O''K'. The definition table is
        /// filtered by class and the line table by id, so a given tranid limits the right list to
        /// that one transaction.
        /// </summary>
        private void LoadData()
        {
            _dtTemplateDef = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("SECURITY_TXNDEFN", "*",
                (!string.IsNullOrEmpty(_sTranClass)) ? "WHERE TRAN_CLASS = '" + _sTranClass.Trim().ToUpper().Replace("'", "''") + "'" : "");

            _dtTemplateLine = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("SECURITY_TXNLSTD", "*", 
                ((!string.IsNullOrEmpty(_sTranId)) ? "WHERE TRAN_ID = '" + _sTranId.Trim().ToUpper().Replace("'", "''") + "'" : ""));
        }

        /// <summary>
        /// Adds one item per class row. Setting SelectedIndex to 0 fires SelectedIndexChanged,
        /// which fills the right list. With no rows nothing is selected and the right list stays
        /// empty.
        /// </summary>
        private void LoadTranClass()
        {
            _lstTranClass.Items.Clear();
            foreach (DataRow row in _dtTemplateDef.Rows)
            {
                int index = _lstTranClass.Items.Add(new ItemTranClass(row["TRAN_CLASS"].ToString(), row["TRAN_TITLE"].ToString()));
            }

            if (_lstTranClass.Items.Count > 0)
                _lstTranClass.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the right list from _dtTemplateLine on every selection change. Rows marked
        /// Deleted are skipped. Class codes are compared trimmed and upper-cased, so a row holding
        /// " ab" matches the class "AB".
        /// </summary>
        private void _lstTranClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            _lstTranId.Items.Clear();

            ItemTranClass itemTranClass = ((ItemTranClass)_lstTranClass.SelectedItem);
            foreach (DataRow row in _dtTemplateLine.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row["TRAN_CLASS"].ToString().Trim().ToUpper() == itemTranClass.TranClass.Trim().ToUpper())
                    {
                        // The display text comes from the resource key "SStatusTable.Internal."
                        // plus the id, with the raw id passed as the second argument. The (int)
                        // unboxing needs LIST_ORDER to hold an Int32; a DBNull value throws
                        // InvalidCastException.
                        int index = _lstTranId.Items.Add(new ItemTranId(row["TRAN_ID"].ToString(), 
                                                                        GARRERIAMain.ResourceManager.GetLocalizedText("SStatusTable.Internal." + row["TRAN_ID"].ToString(), 
                                                                                                          row["TRAN_ID"].ToString()), 
                                                                        row["TRAN_CLASS"].ToString(), 
                                                                        row["OUTPUT_FORM"].ToString(), 
                                                                        row["TRAN_NAME"].ToString(),
                                                                        row["GLN"].ToString(),
                                                                        (int)row["LIST_ORDER"]));
                    }
                }
            }

            if (_lstTranId.Items.Count > 0)
                _lstTranId.SelectedIndex = 0;
        }

        private void _btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the ExecuteAction security check first. Any exception from the check or the copy
        /// dialog goes to ExceptionManager, and the list and table are then left as they were.
        /// </summary>
        private void _btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(
                    GARRERIA.Base.Security.GARRERIAFunctionCollection.SYS_TRAN,
                    GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_SYS_TRAN,
                    GARRERIA.Base.Classes.DataAction.ExecuteAction,
                    "");

                ItemTranId itemTranId = ((ItemTranId)_lstTranId.SelectedItem);
                if (itemTranId != null)
                {
                    FrmCopyTran frmCopyTran = new FrmCopyTran(GARRERIAMain, itemTranId);
                    if (frmCopyTran.ShowDialog() == DialogResult.OK)
                    {
                        // The item built by FrmCopyTran replaces the source item, so the list and
                        // the new row describe the copy.
                        itemTranId = frmCopyTran.NewTranId;

                        int id = _lstTranId.Items.Add(itemTranId);
                        // Rows.Add with values maps them by column position, so this order has to
                        // match the column order of SECURITY_TXNLSTD as loaded. The fixed 0 values
                        // and the current user id fill the columns between.
                        DataRow templateRow = _dtTemplateLine.Rows.Add(itemTranId.TranId,
                            itemTranId.TranClass,
                            itemTranId.OutputForm,
                            0,
                            GARRERIAMain.UserInfo.UserID,
                            0,
                            itemTranId.TranSubClass,
                            itemTranId.ModuleID,
                            itemTranId.ListOrder);

                        // Marks the new row Unchanged. This method itself writes nothing to the
                        // database.
                        _dtTemplateLine.AcceptChanges();
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        /// <summary>
        /// Deletes the selected transaction from eight tables in one transaction. The in-memory row
        /// and list item are removed only after a commit. Nothing happens when no transaction is
        /// selected.
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            DbTransaction conn = null;
            bool deleted = false;

            ItemTranId itemTranId = ((ItemTranId)_lstTranId.SelectedItem);

            try
            {
                if (itemTranId != null)
                {
                    // The MODIFY system flag decides whether EditAction or UpdateAction is
                    // checked, each together with ExecuteAction.
                    if ((bool)GARRERIAMain.SystemVars["MODIFY"])
                    {                        
                        GARRERIAMain.SecurityManager.CheckSecurity(
                            GARRERIA.Base.Security.GARRERIAFunctionCollection.SYS_TRAN,
                            GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_SYS_TRAN,
                            GARRERIA.Base.Classes.DataAction.EditAction,
                            GARRERIA.Base.Classes.DataAction.ExecuteAction);
                    }
                    else
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(                            
                            GARRERIA.Base.Security.GARRERIAFunctionCollection.SYS_TRAN,
                            GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_SYS_TRAN,
                            GARRERIA.Base.Classes.DataAction.UpdateAction,
                            GARRERIA.Base.Classes.DataAction.ExecuteAction);
                    }

                    // The first three statements match both OUTPUT_FORM and TRAN_ID. The later
                    // ones match TRAN_ID alone, so they remove rows for every output form of that
                    // id.
                    DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(new string[]
                    { 
                        "DELETE FROM SECURITY_TXNLSTD_DETL WHERE OUTPUT_FORM = '",
                        itemTranId.OutputForm.Trim().ToUpper().Replace("'", "''"),
                        "' AND TRAN_ID = '",
                        itemTranId.TranId.Trim().ToUpper().Replace("'", "''"),
                        "'"
                    }));

                    DbCommand commandDetail = GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(new string[]
                    { 
                        "DELETE FROM SECURITY_TXNLSTD_SECD WHERE OUTPUT_FORM = '",
                        itemTranId.OutputForm.Trim().ToUpper().Replace("'", "''"),
                        "' AND TRAN_ID = '",
                        itemTranId.TranId.Trim().ToUpper().Replace("'", "''"),
                        "'"
                    }));

                    DbCommand commandSeconds = GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(new string[]
                    { 
                        "DELETE FROM SECURITY_TXNLSTD_SECD_DETL WHERE OUTPUT_FORM = '",
                        itemTranId.OutputForm.Trim().ToUpper().Replace("'", "''"),
                        "' AND TRAN_ID = '",
                        itemTranId.TranId.Trim().ToUpper().Replace("'", "''"),
                        "'"
                    }));

                    DbCommand commandDetailSeconds = GARRERIAMain.DbMain.GetSqlStringCommand(
                        "DELETE FROM SECURITY_TXNLSTD_DETL1 WHERE TRAN_ID = '" + itemTranId.TranId.Trim().ToUpper().Replace("'", "''") + "'");

                    DbCommand commandDetail1 = GARRERIAMain.DbMain.GetSqlStringCommand(
                        "DELETE FROM SECURITY_TXNLSTD_DETL2 WHERE TRAN_ID = '" + itemTranId.TranId.Trim().ToUpper().Replace("'", "''") + "'");

                    DbCommand commandDetail2 = GARRERIAMain.DbMain.GetSqlStringCommand(
                        "DELETE FROM SECURITY_TXNLSTD_DEFN WHERE TRAN_ID = '" + itemTranId.TranId.Trim().ToUpper().Replace("'", "''") + "'");

                    DbCommand commandTranDef = GARRERIAMain.DbMain.GetSqlStringCommand(
                        "DELETE FROM SECURITY_TXNLSTD_USER WHERE TRAN_ID = '" + itemTranId.TranId.Trim().ToUpper().Replace("'", "''") + "'");

                    DbCommand commandTran = GARRERIAMain.DbMain.GetSqlStringCommand(
                        "DELETE FROM SECURITY_TXNLSTD WHERE TRAN_ID = '" + itemTranId.TranId.Trim().ToUpper().Replace("'", "''") + "'");

                    using (DbConnection connection = GARRERIAMain.DbMain.CreateConnection())
                    {
                        // In working mode None a local connection transaction is opened and passed
                        // to each command. Otherwise DbMain's online transaction is used and conn
                        // stays null.
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.DatabaseWorkingMode.None)
                        {
                            connection.Open();
                            conn = connection.BeginTransaction();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.BeginTransactionOnline();
                        }

                        // Dependent tables are cleared before the header table SECURITY_TXNLSTD,
                        // which is deleted last. A statement that matches no rows is not an error;
                        // only an exception stops the sequence.
                        int iRUN1 = GARRERIAMain.DbMain.ExecuteNonQuery(command, conn);
                        int iRUN2 = GARRERIAMain.DbMain.ExecuteNonQuery(commandDetail, conn);
                        int iRUN3 = GARRERIAMain.DbMain.ExecuteNonQuery(commandSeconds, conn);
                        int iRUN4 = GARRERIAMain.DbMain.ExecuteNonQuery(commandDetailSeconds, conn);
                        int iRUN5 = GARRERIAMain.DbMain.ExecuteNonQuery(commandDetail1, conn);
                        int iRUN6 = GARRERIAMain.DbMain.ExecuteNonQuery(commandDetail2, conn);
                        int iRUN7 = GARRERIAMain.DbMain.ExecuteNonQuery(commandTranDef, conn);
                        int iRUN8 = GARRERIAMain.DbMain.ExecuteNonQuery(commandTran, conn);

                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.DatabaseWorkingMode.None)
                        {
                            conn.Commit();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                        }
                        // Set only after the commit, so the cleanup below never runs for a delete
                        // that failed or was rolled back.
                        deleted = true;
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException Ex)
            {
                // A failing rollback is swallowed, so the original exception is the one reported.
                try
                {
                    conn.Rollback();
                }
                catch (Exception) { }
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
            catch (Exception Ex)
            {
                if (conn != null)
                {
                    try { conn.Rollback(); }
                    catch (Exception) { }
                }
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }

            if (deleted)
            {
                // Rows.Find with one value needs a one-column primary key on the loaded table;
                // without one it throws MissingPrimaryKeyException. Delete followed by
                // AcceptChanges removes the row from the collection for good.
                DataRow rows = _dtTemplateLine.Rows.Find(itemTranId.TranId);
                if (rows != null)
                {
                    rows.Delete();
                }

                _dtTemplateLine.AcceptChanges();
                // Removes the same item object read from SelectedItem, then the list no longer
                // shows the deleted transaction.
                _lstTranId.Items.Remove(itemTranId);
            }
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_container1 != null)
                    _container1.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the class list docked left at 180 px, a splitter, and the inherited groupBox
        /// filling the rest, which holds the id list above a bottom button panel. The SetChildIndex
        /// calls put groupBox at index 0, so it is docked last and takes the space left after the
        /// list and splitter.
        /// </summary>
        private void InitializeComponent()
        {
            this._lstTranClass = new DevExpress.XtraEditors.ListBoxControl();
            this._splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this._lstTranId = new DevExpress.XtraEditors.ListBoxControl();
            this._garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this._btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this._btnDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this._btnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lstTranClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lstTranId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._garreriaShadowPanel1)).BeginInit();
            this._garreriaShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this._lstTranId);
            this.groupBox.Controls.Add(this._garreriaShadowPanel1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(186, 0);
            this.groupBox.Size = new System.Drawing.Size(398, 411);
            // 
            // _lstTranClass
            // 
            this._lstTranClass.Dock = System.Windows.Forms.DockStyle.Left;
            this._lstTranClass.Location = new System.Drawing.Point(0, 0);
            this._lstTranClass.Name = "lstTranClass";
            this._lstTranClass.Size = new System.Drawing.Size(180, 411);
            this._lstTranClass.TabIndex = 1;
            this._lstTranClass.SelectedIndexChanged += new System.EventHandler(this._lstTranClass_SelectedIndexChanged);
            // 
            // _splitterControl1
            // 
            this._splitterControl1.Location = new System.Drawing.Point(180, 0);
            this._splitterControl1.Name = "splitterControl1";
            this._splitterControl1.Size = new System.Drawing.Size(6, 411);
            this._splitterControl1.TabIndex = 2;
            this._splitterControl1.TabStop = false;
            // 
            // _lstTranId
            // 
            this._lstTranId.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lstTranId.Location = new System.Drawing.Point(2, 22);
            this._lstTranId.Name = "lstTranId";
            this._lstTranId.Size = new System.Drawing.Size(394, 347);
            this._lstTranId.TabIndex = 0;
            // 
            // _garreriaShadowPanel1
            // 
            this._garreriaShadowPanel1.Controls.Add(this._btnClose);
            this._garreriaShadowPanel1.Controls.Add(this._btnDelete);
            this._garreriaShadowPanel1.Controls.Add(this._btnCopy);
            this._garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._garreriaShadowPanel1.Location = new System.Drawing.Point(2, 369);
            this._garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this._garreriaShadowPanel1.Size = new System.Drawing.Size(394, 40);
            this._garreriaShadowPanel1.TabIndex = 1;
            this._garreriaShadowPanel1.Text = "";
            // 
            // _btnClose
            // 
            this._btnClose.Location = new System.Drawing.Point(312, 8);
            this._btnClose.Name = "btnClose";
            this._btnClose.Size = new System.Drawing.Size(75, 25);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Close";
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.Location = new System.Drawing.Point(231, 8);
            this._btnDelete.Name = "btnDelete";
            this._btnDelete.Size = new System.Drawing.Size(75, 25);
            this._btnDelete.TabIndex = 1;
            this._btnDelete.Text = "Delete";
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnCopy
            // 
            this._btnCopy.Location = new System.Drawing.Point(150, 8);
            this._btnCopy.Name = "btnCopy";
            this._btnCopy.Size = new System.Drawing.Size(75, 25);
            this._btnCopy.TabIndex = 0;
            this._btnCopy.Text = "Copy";
            this._btnCopy.Click += new System.EventHandler(this._btnCopy_Click);
            // 
            // FrmTranManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 411);
            this.Controls.Add(this._splitterControl1);
            this.Controls.Add(this._lstTranClass);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTranManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transaction Manager";
            this.Controls.SetChildIndex(this._lstTranClass, 0);
            this.Controls.SetChildIndex(this._splitterControl1, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._lstTranClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lstTranId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._garreriaShadowPanel1)).EndInit();
            this._garreriaShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
