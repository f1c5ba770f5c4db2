/*
 * Edit form for one production job detail record: constructors load the record into a business
 * object, bind the form's controls to its DataSet, and show a QR image and a signature picture.
 * The LoadLayout override sets toolbar visibility, read-only fields and which of the three action
 * buttons are enabled, based on isCheckIn and statusCheck. Each button handler writes the server
 * time, and for two of them a status, into a row of the loaded table. It then saves through
 * UpdateData, reports success and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using Resources;

namespace GARRERIA.HRMUI.JobOfferManagement
{
    public partial class FrmJob_Production_Detail_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Assigned only by the second constructor; with the first constructor it stays false, so
        /// LoadLayout never takes its check-in branch.
        /// </summary>
        private bool isCheckIn;
        /// <summary>
        /// Compared with Hr_Job_Status.ACCEPTED in LoadLayout to decide button states and numeric
        /// read-only flags; the first constructor sets it to an empty string.
        /// </summary>
        private string statusCheck;

        public FrmJob_Production_Detail_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            statusCheck = string.Empty;
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            // Controls must exist before the layout and binding calls below touch them.
            InitializeComponent();
            base.LoadLayout();
            LayoutItems();
            // BinControls reads DataObject.DataSet and TableName, so DataObject must already exist
            // here.
            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
            // These run after layout and data loading, so they replace any Enabled values set
            // earlier for the three buttons.
            garreriaButtonCheckin.Enabled = IntConstants.Get(331312) != 0;
            garreriaButtonAccept.Enabled = IntConstants.Get(331316) != 0;
            garreriaButtonCheckout.Enabled = IntConstants.Get(331320) != 0;
            // Runs after the record is loaded because it reads the table's first row; with no row
            // it does nothing.
            LoadImageQr();
        }

        /// <summary>
        /// Opens an existing record for the check-in or check-out workflow; isCheckIn and
        /// statusCheck are assigned before the layout calls so LoadLayout can read them.
        /// </summary>
        public FrmJob_Production_Detail_EditDetail(GARRERIAMain ftsmain, object id, bool isCheckIn, string StatusCheck)
            : base(ftsmain, IntConstants.Get(331324) != 0, StringTable.Get(122949))
        {
            this.isCheckIn = isCheckIn;
            FlagNew = IntConstants.Get(331328) != 0;
            IdValue = id;
            statusCheck = StatusCheck;
            InitializeComponent();
            base.LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            DataObject.LoadDataByID(IdValue);
            LoadImageQr();
        }

        /// <summary>
        /// Each control's inner editor is bound to one column. The member path is the table name
        /// joined to a per-field string. Adding a binding for a property that is already bound
        /// raises an exception, so this must run once per form.
        /// </summary>
        public override void BinControls()
        {
            string property = StringTable.Get(535);
            string table = DataObject.TableName;
            txtEmployee_id.Textbox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(894900));
            resourceQuantity.NumericTextBox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(894943));
            txtEffective_date.Textbox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(3098));
            txtCheckin.Textbox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(894964));
            txtCheckout.Textbox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(894991));
            txtShift_id.Textbox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895020));
            resourceReason.Memo.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895043));
            resourceResource.Memo.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895078));
            resourceCategories.Memo.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895101));
            txtEmployee_Po.Textbox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(610));
            resourcePrice.NumericTextBox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895134));
            resourceCost.NumericTextBox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895169));
            resourceInventory.NumericTextBox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895202));
            resourceWeight.NumericTextBox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895231));
            resourceQuantityLoss.NumericTextBox.DataBindings.Add(property, DataObject.DataSet, table + StringTable.Get(895258));
        }

        public override void LoadData()
        {
            // Creates the business object that BinControls, the button handlers and LoadImageQr
            // all read through DataObject.
            DataObject = new GARRERIA.HRMBusiness.Hr.Job_Production_Detail(GARRERIAMain, IntConstants.Get(330332) != 0, IntConstants.Get(330336) != 0);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(330340);
            }
            else
            {
                toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(330344);
            }
            toolbar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(330348);
            toolbar.DeleteVisible = (BarItemVisibility)IntConstants.Get(330352);
            toolbar.NewVisible = (BarItemVisibility)IntConstants.Get(330356);
            toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(330360);
            toolbar.SaveVisible = (BarItemVisibility)IntConstants.Get(330364);
            toolbar.CopyVisible = (BarItemVisibility)IntConstants.Get(330368);
            toolbar.UndoVisible = (BarItemVisibility)IntConstants.Get(330372);

            // Base read-only flags for every field; the ACCEPTED branch below overrides the five
            // numeric ones.
            txtEmployee_id.Textbox.ReadOnly = IntConstants.Get(330376) != 0;
            resourceQuantity.NumericTextBox.ReadOnly = IntConstants.Get(330380) != 0;
            txtEffective_date.Textbox.ReadOnly = IntConstants.Get(330384) != 0;
            txtCheckin.Textbox.ReadOnly = IntConstants.Get(330388) != 0;
            txtCheckout.Textbox.ReadOnly = IntConstants.Get(330392) != 0;
            txtShift_id.Textbox.ReadOnly = IntConstants.Get(330396) != 0;
            txtEmployee_Po.Textbox.ReadOnly = IntConstants.Get(330400) != 0;
            resourceReason.Memo.ReadOnly = IntConstants.Get(330404) != 0;
            resourceResource.Memo.ReadOnly = IntConstants.Get(330408) != 0;
            resourceCategories.Memo.ReadOnly = IntConstants.Get(330412) != 0;
            resourcePrice.NumericTextBox.ReadOnly = IntConstants.Get(330416) != 0;
            resourceInventory.NumericTextBox.ReadOnly = IntConstants.Get(330420) != 0;
            resourceWeight.NumericTextBox.ReadOnly = IntConstants.Get(330424) != 0;
            resourceCost.NumericTextBox.ReadOnly = IntConstants.Get(330428) != 0;
            resourceQuantityLoss.NumericTextBox.ReadOnly = IntConstants.Get(330432) != 0;

            // The check-in path sets all three buttons and returns early, so statusCheck is
            // ignored.
            if (isCheckIn)
            {
                garreriaButtonCheckin.Enabled = IntConstants.Get(330436) != 0;
                garreriaButtonAccept.Enabled = IntConstants.Get(330440) != 0;
                garreriaButtonCheckout.Enabled = IntConstants.Get(330444) != 0;
                return;
            }

            garreriaButtonCheckin.Enabled = IntConstants.Get(330448) != 0;
            // Only an exact match with ACCEPTED reaches this branch; any other status falls
            // through to the last two assignments.
            if (statusCheck == Hr_Job_Status.ACCEPTED)
            {
                garreriaButtonAccept.Enabled = IntConstants.Get(330452) != 0;
                garreriaButtonCheckout.Enabled = IntConstants.Get(330456) != 0;
                resourcePrice.NumericTextBox.ReadOnly = IntConstants.Get(330460) != 0;
                resourceInventory.NumericTextBox.ReadOnly = IntConstants.Get(330464) != 0;
                resourceWeight.NumericTextBox.ReadOnly = IntConstants.Get(330468) != 0;
                resourceCost.NumericTextBox.ReadOnly = IntConstants.Get(330472) != 0;
                resourceQuantityLoss.NumericTextBox.ReadOnly = IntConstants.Get(330476) != 0;
                return;
            }

            garreriaButtonAccept.Enabled = IntConstants.Get(330480) != 0;
            garreriaButtonCheckout.Enabled = IntConstants.Get(330484) != 0;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves a list form type by table name through the shared dictionary lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves an edit form type by table name through the HRM dictionary lookup.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void ButtonCheckout_Click(object sender, EventArgs e)
        {
            try
            {
                // Time comes from the server, not the local clock, so stamps match across client
                // machines.
                DateTime now = Functions.GetDateTimeServer(GARRERIAMain);
                // Writes the same time column that ButtonAccept_Click writes, and also sets the
                // status column to COMPLETED.
                DataObject.DataTable.Rows[IntConstants.Get(330488)][StringTable.Get(895297)] = now;
                DataObject.DataTable.Rows[IntConstants.Get(330492)][StringTable.Get(895324)] = Hr_Job_Status.COMPLETED;
                DataObject.UpdateData();
                // After a successful save, this clears the row's pending-change state so the
                // DataSet no longer reports edits.
                DataObject.DataSet.AcceptChanges();
                GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(895361));
                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open. Values already written to the row stay in the
                // DataTable, because AcceptChanges was not reached.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void ButtonCheckin_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime now = Functions.GetDateTimeServer(GARRERIAMain);
                // Uses a different time column from check-out and sets the status to ACCEPTED; the
                // status column name is shared with ButtonCheckout_Click.
                DataObject.DataTable.Rows[IntConstants.Get(330496)][StringTable.Get(895444)] = now;
                DataObject.DataTable.Rows[IntConstants.Get(330500)][StringTable.Get(895324)] = Hr_Job_Status.ACCEPTED;
                DataObject.UpdateData();
                DataObject.DataSet.AcceptChanges();
                GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(895361));
                Close();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void ButtonAccept_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime now = Functions.GetDateTimeServer(GARRERIAMain);
                // Only stamps the time and leaves the status column unchanged.
                DataObject.DataTable.Rows[IntConstants.Get(330504)][StringTable.Get(895297)] = now;
                DataObject.UpdateData();
                DataObject.DataSet.AcceptChanges();
                GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(895361));
                Close();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public void LoadImageQr()
        {
            // Uses the first row only; on an empty table, neither the QR nor the signature is
            // touched.
            DataRow row = DataObject.DataTable.AsEnumerable().FirstOrDefault();
            if (row == null)
            {
                return;
            }

            string baseUrl = string.Empty;
            try
            {
                // Any exception while reading the system variable is swallowed, and baseUrl stays
                // empty, so no QR image is made.
                baseUrl = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19098)).ToString();
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(baseUrl))
            {
                // The array length and the single filled slot both come from constants; TrimEnd
                // removes every trailing character found in this set before the fixed string and
                // the row value are appended.
                char[] trimChars = new char[IntConstants.Get(330508)];
                trimChars[IntConstants.Get(330512)] = (char)IntConstants.Get(330516);
                string qrText = baseUrl.TrimEnd(trimChars) + StringTable.Get(895469) + row[StringTable.Get(4761)].ToString();
                // The QR text is the trimmed base URL, then a fixed string, then the row field as
                // text.
                pictureQR.Image = Functions.QRCode(qrText);
            }

            // A DBNull value gives an empty string through ToString, which skips the block and
            // leaves any earlier image in place.
            string signature = row[StringTable.Get(647006)].ToString();
            if (!string.IsNullOrEmpty(signature))
            {
                // A value that is not valid base64 throws FormatException here. Nothing in this
                // method catches it, so it reaches the caller.
                using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(signature)))
                using (Image streamImage = Image.FromStream(stream))
                {
                    // Disposes the previous image before replacing it so its resources are not
                    // left waiting for finalization.
                    pictureSign.Image?.Dispose();
                    // Copies into a new Bitmap because the stream-backed image and its stream are
                    // both disposed when the using blocks end.
                    pictureSign.Image = new Bitmap(streamImage);
                }
            }
        }
    }
}
