/*
 * A form that lists ledger rows dated after the last push and sends them, one stored-procedure
 * call per row, to a second database. The constructor runs LoadData, LoadFields and BindGrid to
 * build an empty grid with account lookups, and the load button's Filter fills it from
 * LEDGER_VIEW. The push button writes every grid row in one transaction. When that transaction
 * commits, it moves the DAY_LAST_PUSH system variable to today, which becomes the lower bound of
 * the next Filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.ShareUI.Hotel;

namespace GARRERIA.AccUI.Ledger
{
    public class FrmLedger_Push_Listing : FrmBase2Listing
    {
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnExit;
        private GARRERIAButton btnPush;
        private GARRERIAButton tbnAccount_Config;
        private GARRERIAButton btnLoad;

        #region Constructors

        /// <summary>
        /// Parameterless constructor that only builds the controls; it loads no data and binds no
        /// grid.
        /// </summary>
        public FrmLedger_Push_Listing()
        {
            InitializeComponent();
        }

        public FrmLedger_Push_Listing(GARRERIAMain ftsmain)
            : base(ftsmain, null, string.Empty, string.Empty, false)
        {
            InitializeComponent();

            GARRERIAMain = ftsmain;
            TableName = "LEDGER_VIEW";

            // The order matters: BindGrid resolves fields built by LoadFields and looks up account
            // names in DM_ACCOUNT, which LoadData adds to the DataSet.
            LoadData();
            LoadFields();
            BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }

        #endregion

        #region Load data

        public override void LoadData()
        {
            DataSet = new DataSet();
            // The "where 1=0" clause returns no rows, only the column schema; ACCOUNT_ID is
            // aliased twice so both account columns get its type.
            SqlQuery = "select TRAN_DATE,ACCOUNT_ID as ACCOUNT_ID_DEBIT, ACCOUNT_ID as ACCOUNT_ID_CREDIT, AMOUNT from " + TableName + " where 1=0 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            //load account
            if (ObjectManager == null)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            }
            else
            {
                // Copy is needed because a DataTable that already belongs to one DataSet cannot be
                // added to another.
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ACCOUNT"].Copy());
            }
        }

        #endregion

        #region Load fields

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_DEBIT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CREDIT", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Decimal, false));
        }

        #endregion

        #region Bind grid

        public override void BindGrid()
        {
            // Sets the number of decimal places the AMOUNT column shows.
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetDateColumn(GetFieldInfo("TRAN_DATE"));
            grid.SetLookupTextColumn(GetFieldInfo("ACCOUNT_ID_DEBIT"));
            grid.SetLookupTextColumn(GetFieldInfo("ACCOUNT_ID_CREDIT"));
            grid.SetNumberColumn(GetFieldInfo("AMOUNT"), decimalAmount);
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }

        #endregion

        #region Filter

        public override void Filter()
        {
            // Clearing first stops the new rows from being appended after rows from an earlier
            // load.
            DataTable.Clear();
            // The range is exclusive of the last push day and inclusive of today. For example, a
            // last push on the 10th with today the 15th loads rows dated the 11th to the 15th.
            DateTime tuNgay = Convert.ToDateTime(GARRERIAMain.SystemVars.GetSystemVar("DAY_LAST_PUSH"));
            DateTime denNgay = DateTime.Today;

            // The first branch takes debit rows of push accounts as they stand. The second branch
            // takes credit rows and swaps the two accounts so the debit column stays the debit
            // side. It skips rows whose contra account is also a push account, so such a pair is
            // not taken a second time from its credit row.
            SqlQuery = "(select TRAN_DATE, ACCOUNT_ID as ACCOUNT_ID_DEBIT, ACCOUNT_ID_CONTRA as ACCOUNT_ID_CREDIT, AMOUNT from " + TableName + " where TRAN_DATE > " + tuNgay.ParseDate() + " and TRAN_DATE <= " + denNgay.ParseDate()
                        + " and DEBIT_CREDIT = '" + DebitCredit.DEB + "' and ACCOUNT_ID in (select ACCOUNT_ID from DM_ACCOUNT_PUSH)) UNION ALL "
                        + "(select TRAN_DATE, ACCOUNT_ID_CONTRA as ACCOUNT_ID_DEBIT, ACCOUNT_ID as ACCOUNT_ID_CREDIT, AMOUNT from " + TableName + " where TRAN_DATE > " + tuNgay.ParseDate() + " and TRAN_DATE <= " + denNgay.ParseDate()
                        + " and DEBIT_CREDIT = '" + DebitCredit.CRD + "' and ACCOUNT_ID in (select ACCOUNT_ID from DM_ACCOUNT_PUSH) AND ACCOUNT_ID_CONTRA not in (select ACCOUNT_ID from DM_ACCOUNT_PUSH))";


            SqlQuery += " order by TRAN_DATE";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            grid.ViewGrid.UpdateSummary();
            // Resizes the grid's row indicator to fit the new row count.
            grid.SetIndicatorWidth(DataTable.Rows.Count);
        }

        #endregion

        #region List & Edit

        public override Type GetFrmDicList(string tablename)
        {
            // Both overrides pass the table name to GetTypeDicAcc to get the form types used for
            // lookup lists and detail editing.
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        #endregion

        #region EVENTS

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Each button handler sends any exception to the ExceptionManager instead of
                // letting it leave the event.
                Filter();
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbnAccount_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is not reloaded after the dialog closes, so a changed account setup
                // shows only after the next load.
                FrmDm_Account_Push_EditList frm = new FrmDm_Account_Push_EditList(GARRERIAMain);
                frm.ShowDialog();

            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnPush_Click(object sender, EventArgs e)
        {
            DbTransaction trans = null;
            // All rows are sent with today's date parts, not their own TRAN_DATE. The same parts
            // later form the stored DAY_LAST_PUSH value.
            string strDay = Functions.Number2String(DateTime.Today.Day);
            string strMonth = Functions.Number2String(DateTime.Today.Month);
            string strYear = Functions.Number2String(DateTime.Today.Year);

            bool isError = false;

            try
            {
                Database dbPush = DatabaseFactory.CreateDatabase("PUSHCNN");
                using (DbConnection cnn = dbPush.CreateConnection())
                {
                    cnn.Open();
                    trans = cnn.BeginTransaction();

                    // With an empty grid the loop does nothing. The transaction still commits,
                    // DAY_LAST_PUSH moves to today and the form closes.
                    for (int i = 0; i < grid.ViewGrid.RowCount; i++)
                    {
                        DataRow dr = grid.ViewGrid.GetDataRow(i);
                        
                        if (dr != null && dr.RowState!=DataRowState.Deleted)
                        {
                            DbCommand cmd = dbPush.GetStoredProcCommand("GET_HOTEL_TRANS");
                            dbPush.AddInParameter(cmd, "ACC_DR", DbType.String, dr["ACCOUNT_ID_DEBIT"]);
                            dbPush.AddInParameter(cmd, "ACC_CR", DbType.String, dr["ACCOUNT_ID_CREDIT"]);
                            dbPush.AddInParameter(cmd, "AMOUNT", DbType.Decimal, dr["AMOUNT"]);
                            dbPush.AddInParameter(cmd, "DD", DbType.String, strDay);
                            dbPush.AddInParameter(cmd, "MM", DbType.String, strMonth);
                            dbPush.AddInParameter(cmd, "YY", DbType.String, strYear);
                            dbPush.AddOutParameter(cmd, "RESULT", DbType.String, 200);
                            dbPush.ExecuteScalar(cmd, trans);

                            // Any RESULT whose text is not exactly "0", empty text included, is
                            // shown as the error message. It also stops the loop, so no further
                            // rows are sent and everything already sent in this run is rolled
                            // back.
                            if (cmd.Parameters["RESULT"].Value.ToString() != "0")
                            {    
                                GARRERIAMessageBox.ShowErrorMessage(cmd.Parameters["RESULT"].Value.ToString());                                                                
                                isError = true;
                                break;
                                
                            }
                        }
                    }

                    if (isError)
                    {
                        trans.Rollback();
                    }
                    else
                    {
                        trans.Commit();
                    }
                }

                // DAY_LAST_PUSH is updated only after a commit. After an error or a rollback the
                // next load covers the same date range again.
                if (!isError)
                {
                    GARRERIAMain.SystemVars.SetSystemVarString("DAY_LAST_PUSH", strDay + "/" + strMonth + "/" + strYear);
                    this.Close();
                }
            }
            catch (GARRERIAException fex)
            {
                // The Connection check skips the rollback when the transaction no longer has a
                // connection, as when the failure comes after the commit.
                if (trans != null && trans.Connection != null)
                {
                    trans.Rollback();
                }

                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                {
                    trans.Rollback();
                }

                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: groupControl and groupBox are hidden, and groupBottom holds the four
        /// buttons, each wired to its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbnAccount_Config = new GARRERIAButton();
            this.btnPush = new GARRERIAButton();
            this.btnExit = new GARRERIAButton();
            this.btnLoad = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = SystemColors.Control;
            this.groupControl.Size = new Size(596, 30);
            this.groupControl.TabIndex = 2;
            this.groupControl.Visible = false;
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(792, 26);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new Size(792, 404);
            // 
            // palMain
            // 
            this.palMain.Size = new Size(792, 404);
            // 
            // palFill
            // 
            this.palFill.Size = new Size(596, 404);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.btnExit);
            this.groupBottom.Controls.Add(this.btnLoad);
            this.groupBottom.Controls.Add(this.btnPush);
            this.groupBottom.Controls.Add(this.tbnAccount_Config);
            this.groupBottom.Location = new Point(0, 336);
            this.groupBottom.Size = new Size(596, 68);
            this.groupBottom.Visible = true;
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Size = new Size(596, 35);
            this.groupBox.Visible = false;
            // 
            // palLeft
            // 
            this.palLeft.Size = new Size(196, 404);
            // 
            // tbnAccount_Config
            // 
            this.tbnAccount_Config.Location = new Point(23, 19);
            this.tbnAccount_Config.Name = "tbnAccount_Config";
            this.tbnAccount_Config.Size = new Size(114, 25);
            this.tbnAccount_Config.TabIndex = 0;
            this.tbnAccount_Config.Text = "Khai báo tài khoản";
            this.tbnAccount_Config.Click += new EventHandler(this.tbnAccount_Config_Click);
            // 
            // btnPush
            // 
            this.btnPush.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPush.Location = new Point(358, 19);
            this.btnPush.Name = "btnPush";
            this.btnPush.Size = new Size(88, 25);
            this.btnPush.TabIndex = 0;
            this.btnPush.Text = "Đẩy dữ liệu";
            this.btnPush.Click += new EventHandler(this.btnPush_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Location = new Point(452, 19);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(88, 25);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "Đóng";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnLoad.Location = new Point(264, 19);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(88, 25);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Lấy dữ liệu";
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // FrmLedger_Push_Listing
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(792, 430);
            this.ControlBox = true;
            this.Name = "FrmLedger_Push_Listing";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Liệt kê dữ liệu";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
