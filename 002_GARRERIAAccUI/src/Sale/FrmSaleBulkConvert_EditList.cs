/*
 * Shows a grid of sale records for a chosen period and converts them in bulk to another
 * transaction type. The constructor stores the source and target transaction IDs and the
 * next-month flag, builds the layout, and then asks for a period. If the period is confirmed, it
 * copies the period, IDs and flag onto the SaleBulkConvert data object and loads the data;
 * otherwise it throws, so construction fails. BindGrid sets column formats from system decimal
 * settings and wires the row button, which opens the focused row's sale document modally. The Copy
 * button runs ConvertData once the pending-change check allows it.
 */
namespace GARRERIA.AccUI.Sale
{
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.AccBusiness.Sale;
    using GARRERIA.AccUI.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmSaleBulkConvert_EditList : FrmDataEditList
    {
        private GARRERIAButton cmdCopy;
        /// <summary>
        /// These constructor values are copied onto the data object before it loads, so they shape
        /// which rows appear and how conversion runs.
        /// </summary>
        private bool mIsNextMonth;
        private string mNewTranID = string.Empty;
        private string mTranID = string.Empty;
        private Container components;

        public FrmSaleBulkConvert_EditList(GARRERIAMain ftsmain, string tranid, string newtranid, bool isnextmonth) : base(ftsmain)
        {
            this.mTranID = tranid;
            this.mNewTranID = newtranid;
            this.mIsNextMonth = isnextmonth;
            this.InitializeComponent();
            base.ConfigGrid();
            base.LoadLayout();
            FrmGetPeriod period = new FrmGetPeriod(base.GARRERIAMain);
            // Only DialogResult.Yes counts as confirming the period; any other result falls
            // through to the throw.
            if (period.ShowDialog() == DialogResult.Yes)
            {
                ((SaleBulkConvert) base.DataObject).DataPeriod = period.Period;
                ((SaleBulkConvert) base.DataObject).TranID = tranid;
                ((SaleBulkConvert) base.DataObject).NewTranID = newtranid;
                ((SaleBulkConvert) base.DataObject).IsNextMonth = isnextmonth;
                ((SaleBulkConvert) base.DataObject).LoadData();
            }
            else
            {
                // Throwing from the constructor means the caller never receives a form with no
                // data loaded.
                throw new GARRERIAException(string.Empty);
            }
        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Conversion is skipped only when CheckChanged returns Yes; No, Cancel or any
                // other status lets ConvertData run.
                if (this.CheckChanged() != ChangedStatus.Yes)
                {
                    ((SaleBulkConvert) base.DataObject).ConvertData();
                }
            }
            catch (Exception exception)
            {
                // Errors from the check or the conversion go to the exception manager instead of
                // escaping the click handler.
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            try
            {
                ChangedStatus status = this.CheckChanged();
                // A negative FocusedRowHandle means no data row is focused, for example a
                // DevExpress group row, so nothing opens.
                if (((status == ChangedStatus.No) || (status == ChangedStatus.Cancel)) && (this.grid.ViewGrid.FocusedRowHandle >= 0))
                {
                    DataRow focusedRow = base.Grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                    if (focusedRow != null)
                    {
                        // Opens the sale document for this row, identified by its TRAN_ID string
                        // and its PR_KEY_CTU value passed as a raw object.
                        FrmSale d = new FrmSale(base.GARRERIAMain, focusedRow["TRAN_ID"].ToString(), focusedRow["PR_KEY_CTU"]);
                        // Clearing MdiParent keeps the form top-level, because WinForms refuses to
                        // show an MDI child with ShowDialog.
                        d.MdiParent = null;
                        d.ShowDialog();
                    }
                }
            }
            catch (GARRERIAException exception)
            {
                // Only GARRERIAException is also passed to OnError; any other exception is just
                // reported.
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
                base.OnError(exception);
            }
            catch (Exception exception2)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception2);
            }
        }

        private void InitializeComponent()
        {
            this.cmdCopy = new GARRERIAButton();
            ((ISupportInitialize) this.groupGrid).BeginInit();
            ((ISupportInitialize) this.groupBox).BeginInit();
            this.groupBox.SuspendLayout();
            base.SuspendLayout();
            this.groupGrid.Size = new Size(0x223, 0x117);
            this.groupBox.BlankWidth = 4;
            this.groupBox.Controls.Add(this.cmdCopy);
            this.groupBox.Location = new Point(0, 0x131);
            this.groupBox.Size = new Size(0x223, 0x2d);
            this.cmdCopy.Anchor = AnchorStyles.Right;
            this.cmdCopy.HelpText = "";
            this.cmdCopy.Location = new Point(0x1c5, 10);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new Size(0x52, 0x17);
            this.cmdCopy.TabIndex = 9;
            this.cmdCopy.Text = "Copy ...";
            this.cmdCopy.Click += new EventHandler(this.cmdCopy_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x223, 350);
            base.Name = "FrmSaleBulkConvert_EditList";
            this.Text = "FrmSaleBulkConvert_EditList";
            ((ISupportInitialize) this.groupGrid).EndInit();
            ((ISupportInitialize) this.groupBox).EndInit();
            this.groupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Creates only the data object; records are fetched by SaleBulkConvert.LoadData in the
        /// constructor after a period is chosen.
        /// </summary>
        public override void LoadData()
        {
            base.DataObject = new SaleBulkConvert(base.GARRERIAMain);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hides the new, save-new, copy and delete toolbar items and disallows those
            // operations, so rows cannot be added, copied or deleted from this list.
            base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.CopyVisible = BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.AllowNew = false;
            base.AllowDelete = false;
            base.AllowCopy = false;
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            // Each precision is cast straight to int from the system variables. If DECIMAL_QTY is
            // 2, the opening, closing and plain quantity columns all format with two decimal
            // places.
            int qty = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int price = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int priceorig = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int amount = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int amountorig = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // The DETAIL column becomes the "..." button whose clicks reach grid_ButtonClick.
            this.grid.SetButton(base.DataObject.GetFieldInfo("DETAIL"), "...");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PR_KEY_CTU"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("TRAN_ID"), true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("TRAN_NO"), false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("TRAN_DATE"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("VAT_TRAN_NO"), false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("VAT_TRAN_DATE"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("VAT_TRAN_SERIE"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PR_DETAIL_ID"), true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PR_KEY"), false);
            this.grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("ITEM_ID"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("DESCRIPTION"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("DESCRIPTION_ULS"), false);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("OPENNING_QUANTITY"), qty);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("CLOSING_QUANTITY"), qty);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("QUANTITY"), qty);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), priceorig);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("UNIT_PRICE"), price);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("AMOUNT_ORIG"), amountorig);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("AMOUNT"), amount);
            this.grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("VAT_TAX_ID"));
            // The VAT rate shows no decimals, while the VAT and total amounts reuse the amount
            // precisions in both currencies.
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("VAT_TAX_RATE"), 0);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), amountorig);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("VAT_TAX_AMOUNT"), amount);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("TOTAL_AMOUNT_ORIG"), amountorig);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("TOTAL_AMOUNT"), amount);
            this.grid.BindData();
            // The button handler is attached after the grid is created and bound.
            this.grid.ButtonClick += new ButtonClickEventHandler(this.grid_ButtonClick);
        }
    }
}
