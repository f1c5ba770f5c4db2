/*
 * Shows labour e-contracts for a chosen date range in a grid, with an approval-history tree beside
 * it, and lets the user generate contract PDFs, sign them, open them in a viewer and create
 * probation contracts in bulk. The constructor fills the period combo and loads the business
 * object, then binds the tree and the grid and sets up the contract-type combo. Later reloads go
 * through LoadData, which uses PR_DAYSTART, PR_DAYEND and PR_KEY_CONTRACT_TYPE; the period combo
 * and the load button set those fields. The batch buttons work on the rows whose Checker column is
 * 1. They write PDF bytes, sign statuses and dates into those rows and save through
 * DataObjectEContract.UpdateData. Contract PDFs are exported from Rpt_HrContract to a GUID-named
 * file in the sign setting's temp directory, read back into a byte array, and the file is then
 * deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using StringTable = Resources.StringTable;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Builds on FrmDataEditList, which supplies grid, treeList, DataObject, ToolBar, the group
    /// panels and the ConfigGrid and LoadLayout calls used by the constructor.
    /// </summary>
    public class FrmHr_Employee_EContract : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Only creates the controls: no data is loaded or bound, and DataObjectEContract stays
        /// null until LoadData is called.
        /// </summary>
        public FrmHr_Employee_EContract()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Typed reference to the base DataObject. The first LoadData creates it, and every later
        /// LoadData reuses it, only resetting its filters and reloading.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_EContract DataObjectEContract;
        /// <summary>
        /// Wait dialog for the probation batch. btProbation_Click creates a new one on each click
        /// and hides and disposes it on each normal exit path.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm WaitBatch;
        /// <summary>
        /// Holds the last PDF viewer opened by btXemPDF_Click; each click replaces it with a new
        /// viewer.
        /// </summary>
        private GARRERIA.HRMUI.Common.FrmPdfViewer PrintPDF;
        /// <summary>
        /// Read from a system variable in SetComboContractType and passed to the sign-type dialog.
        /// When true, btCreate_Click builds the manager's sign time from the dialog date; otherwise
        /// it uses the server time.
        /// </summary>
        private bool Edm_SignEContract;
        /// <summary>
        /// Contract object handed to FrmHr_Contract_Print. The convert and probation handlers clear
        /// and replace it before each use.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_Contract ChangeParameter;
        /// <summary>
        /// Contract-type filter that LoadData copies into DataObjectEContract. It stays empty until
        /// the load button reads a value from comboChucDanh.
        /// </summary>
        private string PR_KEY_CONTRACT_TYPE = string.Empty;
        /// <summary>
        /// Period bounds used when LoadData reloads. They are set from the period combo, or from
        /// the date editors when the load button is clicked.
        /// </summary>
        private DateTime PR_DAYSTART = DateTime.Today;
        private DateTime PR_DAYEND = DateTime.Today;

        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btCreate;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboChucDanh;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom comboPeriod;
        private GARRERIA.Base.Controls.GARRERIADateCom dayStartEdit;
        private GARRERIA.Base.Controls.GARRERIADateCom dayEndEdit;
        private GARRERIA.Base.Controls.GARRERIAButton btLoad;
        private GARRERIA.Base.Controls.GARRERIAButton btXemPDF;
        private DevExpress.Utils.ImageCollection imageCollection;
        private GARRERIA.Base.Controls.GARRERIAButton bt13ContractConvert;
        private GARRERIA.Base.Controls.GARRERIAButton btSendMail;
        private GARRERIA.Base.Controls.GARRERIAButton btProbation;

        public FrmHr_Employee_EContract(GARRERIA.Base.Systems.GARRERIAMain ftsmain,
            DateTime dayStart, DateTime dayEnd
            )
            : base(ftsmain)
        {
            // These repeat the field initializers. The first LoadData call below only creates the
            // data object and does not read them.
            PR_DAYEND = DateTime.Today;
            PR_DAYSTART = DateTime.Today;
            PR_KEY_CONTRACT_TYPE = string.Empty;

            InitializeComponent();

            ShowTextFooter = false;

            this.Name = this.Name.Trim().ToUpper();
            // Must follow InitializeComponent, because it fills comboPeriod and writes dayStart
            // and dayEnd into the two date editors.
            LoadComboPeriod(dayStart, dayEnd);

            ShowTextFooter = false;

            // The grid is related to the tree through HIS_KEY_REF, and HIS_KEY_GROUP is the parent
            // link. BindTreeList uses the same pair to build the hierarchy.
            RelTreeListIdField = GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_REF;
            RelGridIdField = GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_REF;
            ParentRelGridIdField = GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_GROUP;
            ShowTreeList = true;
            // The order matters here. LoadData creates DataObject, which BindTreeList, ConfigGrid
            // and LoadLayout then read. SetComboContractType runs last because it reads
            // DataObjectEContract.DataSet.
            LoadData();
            BindTreeList();
            base.ConfigGrid();
            base.LoadLayout();
            ConfigTreeList();
            //
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
            // The first root node is focused only when the tree has nodes, so an empty result
            // leaves nothing focused.
            if (this.treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            SetComboContractType();
        }

        /// <summary>
        /// Binds comboChucDanh to the staff chart table already held in the data set, keyed by
        /// PR_KEY and showing the three joined key columns as names. It then reads the sign-date
        /// option. If the system variable is missing or cannot convert to a boolean, the empty
        /// catch leaves Edm_SignEContract at false.
        /// </summary>
        private void SetComboContractType()
        {
            comboChucDanh.Set(GARRERIAMain, GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.TABLE_NAME, DataObjectEContract.DataSet,
                GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY, GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY_CK + ", " +
                GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY_ORG + ", " + GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY_POS, GARRERIA.Base.Controls.ComboComType.NameOnly,
                false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.Edit);

            try
            {
                Edm_SignEContract = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(92256)));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only delegates to the base calculation; there is no extra expression logic for this
        /// form.
        /// </summary>
        public override void ExpressionCalculation()
        {
            base.ExpressionCalculation();
        }

        /// <summary>
        /// The first call creates a labour-contract Hr_Employee_EContract and stores it as both
        /// DataObject and DataObjectEContract; it does not call LoadData on that object here. Each
        /// later call copies the period and contract-type filter fields into the object before
        /// reloading it.
        /// </summary>
        public override void LoadData()
        {
            if (DataObjectEContract == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_EContract(this.GARRERIAMain
                    ,
                    false, false,
                    GARRERIA.HRMBusiness.HR.TypeDataEContract.LabourContract
                    );
                DataObjectEContract = (GARRERIA.HRMBusiness.HR.Hr_Employee_EContract)this.DataObject;
            }
            else
            {
                DataObjectEContract.Start_Date = PR_DAYSTART;
                DataObjectEContract.End_Date = PR_DAYEND;
                DataObjectEContract.Contract_Type_Id = PR_KEY_CONTRACT_TYPE;
                DataObjectEContract.LoadData();
            }
        }

        /// <summary>
        /// Fills comboPeriod with the report periods and selects the first item whose DayStart and
        /// DayEnd both equal the given dates exactly. Time parts count too, so a period ending one
        /// day earlier, or at a different time, does not match. If nothing matches, no index is
        /// set.
        /// </summary>
        private void LoadComboPeriod(DateTime daystart, DateTime dayend)
        {
            ArrayList reportPeriodList = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            comboPeriod.Set(reportPeriodList);
            for (int i = 0; i < comboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                GARRERIA.Base.Systems.ReportPeriod rp = (GARRERIA.Base.Systems.ReportPeriod)comboPeriod.ComboBox.Properties.Items[i];
                if (rp.DayStart == daystart)
                {
                    if (rp.DayEnd == dayend)
                    {
                        comboPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The start date goes into dayEndEdit and the end date into dayStartEdit.
            // dayEndEdit_TextChanged, comboPeriod_ComboChange and btProbation_Click all read and
            // write the editors with this same pairing, so changing it in one place only would
            // swap the range.
            dayEndEdit.DateTime.EditValue = daystart;
            dayStartEdit.DateTime.EditValue = dayend;
        }

        /// <summary>
        /// Binding data to Grid - with row position.
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid from the data object's main table, then declares every visible
            // column. Each column is found through GetFieldInfo, either by a named constant or by
            // a key from StringTable, so each name must exist in the table's field info.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // IS_CON becomes a check column with a header check box. The batch handlers act on the
            // rows whose DataObject.Checker value is 1.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.IS_CON));

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.CONTRACT_NO), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(207363)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.PR_KEY_TRAN_NO), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1098443)), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(125088)), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_GROUP), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_REF), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_USER_NAME), false, false);

            // Employee-side sign columns: type and status show names looked up by ID in the
            // Sign_Type and Sign_Status tables, and the sign date is a plain date column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_TYPE), GARRERIA.HRMBusiness.HR.Sign_Type.GetDataTable(base.GARRERIAMain),
                GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TYPE_ID, GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TYPE_NAME, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_STATUS), GARRERIA.HRMBusiness.HR.Sign_Status.GetDataTable(base.GARRERIAMain),
                GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TYPE_ID, GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TYPE_NAME, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_DATE), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1609732)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(645508)), false, false);
            // Manager-side sign columns, set up the same way as the employee columns above.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_TYPE), GARRERIA.HRMBusiness.HR.Sign_Type.GetDataTable(base.GARRERIAMain),
                GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TYPE_ID, GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TYPE_NAME, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_STATUS), GARRERIA.HRMBusiness.HR.Sign_Status.GetDataTable(base.GARRERIAMain),
                GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TYPE_ID, GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TYPE_NAME, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_DATE), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1609510)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1609535)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1097510)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1626825)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1626872)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1626923)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1626958)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1627003)), false, false);

            // This combo reads the staff chart table from DataObject.DataSet, the same table
            // comboChucDanh is bound to, so that table must be in the data set before the grid is
            // built.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY), DataObject.DataSet.Tables[GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.TABLE_NAME],
                     GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY_CK + ", " + GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY_ORG + ", " + GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY_POS,
                     GARRERIA.HRMBusiness.HR.Hr_Staff_Chart.PR_KEY,
                     GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1627052)), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(620282)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1609792)), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1609819)), 0);

            // The conditional format is added only after BindData, because it looks up the bound
            // SIGN_EMP_STATUS column in the view by name.
            grid.BindData();
            AddConditionFormat();
        }

        /// <summary>
        /// Colours whole rows orange when the expression built on the employee sign status matches.
        /// Any exception is shown in a message box instead of being thrown, so grid binding still
        /// completes.
        /// </summary>
        private void AddConditionFormat()
        {
            try
            {
                DevExpress.XtraGrid.StyleFormatCondition SFCFaulse = new DevExpress.XtraGrid.StyleFormatCondition();
                SFCFaulse.Column = this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_STATUS];
                SFCFaulse.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
                // The expression is a StringTable prefix, then the Sign_Status.Wait value, then a
                // StringTable suffix. ApplyToRow colours the entire row, not just the status cell.
                SFCFaulse.Expression = StringTable.Get(1627073) + GARRERIA.HRMBusiness.HR.Sign_Status.Wait + StringTable.Get(6511);
                SFCFaulse.ApplyToRow = true;
                SFCFaulse.Appearance.BackColor = System.Drawing.Color.Orange;
                this.grid.ViewGrid.FormatConditions.Add(SFCFaulse);
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Binding data to TreeList.
        /// </summary>
        public override void BindTreeList()
        {
            // Builds the tree from the approval-history table in the data set, with HIS_KEY_REF as
            // each node's key and HIS_KEY_GROUP as its parent key. The three history columns are
            // shown as read-only text.
            treeList.CreateTreeList(DataObject.DataSet.Tables[GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.TABLE_NAME],
                GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_REF, GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_GROUP);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_REF), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_KEY_GROUP), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_HiStoryApprought_View.HIS_USER_NAME), false);
            treeList.BindData();
        }

        /// <summary>
        /// Load giao diện đặc biệt.
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // Runs the base layout first and then hides and disables the toolbar's print command,
            // so the base layout cannot show it again. PDF viewing is done through btXemPDF.
            base.LoadLayout(ftsmain);
            base.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.PrintEnable = false;
        }

        /// <summary>
        /// The dictionary list and edit-detail forms are chosen by table name through the shared
        /// and HRM lookup helpers.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Create a Contract binary
        /// </summary>
        /// <param name="pr_key_tranno"></param>
        /// <param name="pr_key_contact"></param>
        /// <returns>Sign-using byte.</returns>
        public byte[] CreateEContractBinary(string pr_key_tranno, string pr_key_contact)
        {
            // Stays null if any step fails, because the catch below only logs the exception in the
            // background and shows the user nothing.
            byte[]
                tranScript = null;
            try
            {
                GARRERIA.Base.Web.SignSetting signSetting = new GARRERIA.Base.Web.SignSetting(GARRERIAMain);
                // pr_key_tranno must parse as a decimal, otherwise Convert.ToDecimal throws into
                // the catch. It selects the print template file, while pr_key_contact is the
                // contract number the report prints.
                decimal PR_KEY_TEMP = Convert.ToDecimal(pr_key_tranno);
                string pathTemp = GARRERIAMain.GetFilePrintTemplate(PR_KEY_TEMP);
                string directory = signSetting.PathFileTemp;
                // A fresh GUID name keeps each export in the shared temp directory from colliding
                // with another file.
                string filename = Guid.NewGuid().ToString();

                Rpt_HrContract rptCOntract = new Rpt_HrContract(GARRERIAMain, StringTable.Get(179587),
                                                                                pathTemp, 1, pr_key_contact, string.Empty, DateTime.Today, false, false, false);

                // The temp path joins the directory, a StringTable separator, the GUID and a
                // StringTable extension part.
                string destNameFile = directory + StringTable.Get(604361) + filename + StringTable.Get(366030);

                rptCOntract.ExportToPdf(destNameFile);

                // The file is read with one Read call into a buffer sized from the stream length
                // and closed before it is deleted. A file over int.MaxValue bytes would make
                // Convert.ToInt32 throw, which the catch logs.
                FileStream fs = new FileStream(destNameFile, FileMode.Open, FileAccess.Read);
                tranScript = new byte[Convert.ToInt32(fs.Length)];
                fs.Read(tranScript, 0, (int)fs.Length);
                fs.Close();
                //Xóa file trong Temp
                GARRERIA.Base.Utilities.Functions.FileDelete(destNameFile);
                return tranScript;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            return tranScript;
        }

        /// <summary>
        /// Signs every ticked row whose manager status is Wait. It first stamps the dialog's dates
        /// on those rows and saves. Then, for each row, it exports the contract PDF, signs it as
        /// manager by token or HSM, and optionally adds the employee's signature. Failures are
        /// collected per row, and everything is saved again at the end.
        /// </summary>
        private void btCreate_Click(object sender, System.EventArgs e)
        {
            decimal prKeyTranNo = 0;
            try
            {
                string sign_man_type = string.Empty;
                GARRERIA.HRMUI.Common.FrmSelectSignType frmselect = new GARRERIA.HRMUI.Common.FrmSelectSignType(this.GARRERIAMain, Edm_SignEContract);
                DateTime signman_datetime = DateTime.Now,
                    signemp_datetime = DateTime.Now;

                // If the dialog is cancelled, sign_man_type stays empty, and the next check ends
                // the click before any row or setting is touched.
                if (frmselect.ShowDialog() == DialogResult.OK)
                {
                    sign_man_type = frmselect.Sign_Type_Value;
                    signman_datetime = frmselect.DateSignMan;
                    signemp_datetime = frmselect.DateSignEmp;
                }
                if (sign_man_type.Length == 0)
                {
                    return;
                }
                // Employee signing in the same pass is offered only when the feature system
                // variable is true and the user's group ID is one of the semicolon-separated IDs.
                // For example, a list "G1;G2" matches group "G2" but not group "G". If the
                // variable cannot be converted, the outer catch reports it.
                bool IsPostToMail = false;
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1627130))))
                {
                    string strIds = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1627171)).ToString();
                    char[] anh = { ';' };
                    if (strIds.Split(anh).Contains(GARRERIAMain.UserInfo.UserGroupID))
                    {
                        if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1627228), StringTable.Get(1627303))) == DialogResult.Yes)
                        {
                            IsPostToMail = true;
                        }
                    }
                }
                string errorMessage = string.Empty;
                string pathTemp = string.Empty;
                string pr_key_contact = string.Empty;
                GARRERIA.Base.Web.SignSetting signSetting = new GARRERIA.Base.Web.SignSetting(GARRERIAMain);

                string filename = Guid.NewGuid().ToString();
                string directory = signSetting.PathFileTemp;
                string destNameFile = string.Empty;
                byte[] tranScript = new byte[0];
                byte[] signedFile = new byte[0];
                // The manager's signature image and display name both come from the same system
                // variable, read as an employee ID. For non-token signing, Base64 is later
                // overwritten with the sign icon.
                signSetting.Manager.Base64 = GARRERIA.Base.Web.SignSetting.LoadSignByte(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402)).ToString().Trim());
                string signManName = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402)).ToString().Trim());
                signSetting.Manager.TextOut = signManName;
                string signedNameFile = string.Empty;
                DateTime signDate = DateTime.Now;
                string msgSignSuccess = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1609895), StringTable.Get(1609942));
                string msgSigning = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1609975), StringTable.Get(1610016));
                string msgSigningEmployee = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1610059), StringTable.Get(1610094));
                string msgSignFailed = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1610175), StringTable.Get(1610222));
                // Replaced by the token certificate only for the token sign type. A null
                // certificate shows an error and returns before any row is changed.
                X509Certificate2 certificate = new X509Certificate2();
                if (sign_man_type == GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TOKEN)
                {
                    certificate = GARRERIA.Base.Security.GARRERIACertificate.GetCertificate(GARRERIAMain);
                    if (certificate == null)
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1610323), StringTable.Get(1610412)));
                        return;
                    }
                }
                bool isSigned = false;
                string signatureName = string.Empty;
                // The icon bytes are encoded once and reused for every HSM signature in the loop.
                string signIcon = Convert.ToBase64String(signSetting.ESignIcon);

                // First pass: writes the dialog's manager and employee dates onto each ticked row
                // still waiting for the manager, then saves once before the signing pass. A DBNull
                // Checker value makes Convert.ToInt16 throw, which ends the whole click in the
                // outer catch.
                foreach (DataRow rowChoosen in DataObject.DataTable.Rows)
                {
                    if (Convert.ToInt16(rowChoosen[DataObject.Checker]) == 1)
                    {
                        if (rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_STATUS].ToString() == GARRERIA.HRMBusiness.HR.Sign_Status.Wait)
                        {
                            rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_DATE] = signman_datetime;
                            rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_DATE] = signemp_datetime;
                        }
                    }
                }
                DataObjectEContract.UpdateData();

                // Second pass, with the same row filter. Each row has its own try, so a failing
                // row adds its message to errorMessage and the loop goes on to the next row.
                foreach (DataRow rowChoosen in DataObject.DataTable.Rows)
                {
                    if (Convert.ToInt16(rowChoosen[DataObject.Checker]) == 1)
                    {
                        if (rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_STATUS].ToString() == GARRERIA.HRMBusiness.HR.Sign_Status.Wait)
                        {
                            try
                            {
                                // The wait dialog is shown for each row and hidden on each branch
                                // below, including the row's catch.
                                GARRERIAMain.WaitDialogShow(msgSigning, "", 300, 60);
                                prKeyTranNo = Convert.ToDecimal(rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.PR_KEY_TRAN_NO]);
                                // Rows without a positive template key are skipped with no message
                                // and keep their Wait status.
                                if (prKeyTranNo > 0)
                                {
                                    pathTemp = GARRERIAMain.GetFilePrintTemplate(prKeyTranNo);
                                    pr_key_contact = rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.CONTRACT_NO].ToString();
                                    // Two fresh GUIDs are used: the first names the exported PDF,
                                    // and the second names the signed output path passed to token
                                    // signing.
                                    filename = Guid.NewGuid().ToString();
                                    Rpt_HrContract rptCOntract = new Rpt_HrContract(GARRERIAMain, StringTable.Get(179587),
                                                                                pathTemp, 1, pr_key_contact, string.Empty, DateTime.Today, false, false, false);
                                    destNameFile = directory + StringTable.Get(604361) + filename + StringTable.Get(366030);
                                    filename = Guid.NewGuid().ToString();
                                    signedNameFile = directory + StringTable.Get(604361) + filename + StringTable.Get(366030);

                                    rptCOntract.ExportToPdf(destNameFile);

                                    FileStream fs = new FileStream(destNameFile, FileMode.Open, FileAccess.Read);
                                    tranScript = new byte[Convert.ToInt32(fs.Length)];
                                    fs.Read(tranScript, 0, (int)fs.Length);
                                    fs.Close();
                                    //Xóa file trong Temp
                                    GARRERIA.Base.Utilities.Functions.FileDelete(destNameFile);
                                    // Finds the signature position in the exported PDF bytes using
                                    // a StringTable marker and the template key. Both signing
                                    // calls below rely on this position stored in signSetting.
                                    signSetting.GetPositionByPdf(tranScript, StringTable.Get(905035), prKeyTranNo.ToString());
                                    // With the option on, the sign time keeps the dialog's date,
                                    // takes the current hour and minute, and uses a fixed second
                                    // of 7; otherwise it is the server's current time. For
                                    // example, dialog day D and a local clock of 14:32:50 give day
                                    // D at 14:32:07.
                                    if (Edm_SignEContract)
                                    {
                                        signDate = new DateTime(signman_datetime.Year, signman_datetime.Month, signman_datetime.Day
                                            , DateTime.Now.Hour, DateTime.Now.Minute,
                                                07
                                            );
                                    }
                                    else
                                    {
                                        signDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                                    }
                                    // A token signature uses the certificate chosen before the
                                    // loop, so it is picked only once for the whole batch. Any
                                    // other sign type goes through SignHsmToByte, and its errors
                                    // are only logged. signedFile then stays null.
                                    signedFile = null;
                                    if (sign_man_type == GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_TOKEN)
                                    {
                                        signedFile = signSetting.SignTokenToByte(certificate, tranScript, signedNameFile, signDate);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // The HSM path sets the sign type, the icon and the
                                            // signature name on the shared Manager object before
                                            // each call. The row's value under a StringTable key
                                            // is passed as the second argument.
                                            signSetting.Manager.SignType = sign_man_type;
                                            signSetting.Manager.Base64 = signIcon;
                                            signSetting.Manager.SignatureName = signatureName;
                                            signedFile = signSetting.SignHsmToByte(tranScript, rowChoosen[StringTable.Get(645508)].ToString(), signSetting.Manager, false);
                                        }
                                        catch (Exception exSign)
                                        {
                                            GARRERIAMain.ExceptionManager.BackgroundProcessException(exSign);
                                        }
                                    }
                                    // signedFile is cleared before signing each row. It is null
                                    // when the signing call returns null or fails.
                                    if (signedFile != null)
                                    {
                                        GARRERIAMain.WaitDialogShow(msgSigningEmployee + rowChoosen[StringTable.Get(4996)].ToString() + StringTable.Get(26727) + rowChoosen[StringTable.Get(1097510)].ToString(),
                                            StringTable.Get(60086), 300, 60);
                                        // On success, the signed bytes replace the contract file
                                        // and the manager's status, type and both dates are set.
                                        // isSigned switches on the success message after the loop.
                                        rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.FILE_EMP_CONTRACT] = signedFile;
                                        rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_STATUS] = GARRERIA.HRMBusiness.HR.Sign_Status.OK;
                                        rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_TYPE] = sign_man_type;
                                        rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_DATE] = signDate;
                                        rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_DATE] = signemp_datetime;
                                        isSigned = true;
                                        GARRERIAMain.WaitDialogHide();
                                    }
                                    else
                                    {
                                        GARRERIAMain.WaitDialogHide();
                                        // A failed row keeps its Wait status, so the next click
                                        // picks it up again.
                                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(msgSignFailed);
                                    }
                                    // Runs after the manager step whatever its result and reads
                                    // the row's current FILE_EMP_CONTRACT. Any exception here only
                                    // hides the wait dialog; the row keeps what the manager step
                                    // wrote.
                                    if (IsPostToMail)
                                    {
                                        try
                                        {
                                            GARRERIAMain.WaitDialogShow(msgSigningEmployee + rowChoosen[StringTable.Get(4996)].ToString() + StringTable.Get(26727) + rowChoosen[StringTable.Get(1097510)].ToString(),
                                                StringTable.Get(60086), 300, 60);
                                            // The StringTable query returns a stored employee
                                            // signature. A null or DBNull result means the user is
                                            // asked to pick an image file.
                                            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(StringTable.Get(1627418));
                                            object employeeSignature = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                                            if (employeeSignature == null || employeeSignature == DBNull.Value)
                                            {
                                                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                                                {
                                                    openFileDialog.Title = StringTable.Get(1627614);
                                                    openFileDialog.Filter = StringTable.Get(1627631);
                                                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                                                    {
                                                        // The chosen image is encoded as Base64 and stored
                                                        // through a SQL string that places it between two
                                                        // StringTable parts. It is then used as the
                                                        // signature image for this row.
                                                        string signatureImage = Convert.ToBase64String(GARRERIA.Base.Utilities.Functions.imageToByteArray(Image.FromFile(openFileDialog.FileName)));
                                                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(StringTable.Get(1627716) + signatureImage + StringTable.Get(125083));
                                                        GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                                                        byte[] contractFile = (byte[])rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.FILE_EMP_CONTRACT];
                                                        DateTime empDate = Convert.ToDateTime(rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_DATE]);
                                                        // The employee sign time keeps the row's employee
                                                        // date, takes the current hour and minute with
                                                        // second 7, and adds 0 to 4 random minutes, since
                                                        // the upper bound of Random.Next is exclusive. For
                                                        // example, 09:15:07 can become any minute from
                                                        // 09:15:07 to 09:19:07.
                                                        signDate = new DateTime(empDate.Year, empDate.Month, empDate.Day, DateTime.Now.Hour, DateTime.Now.Minute, 07);
                                                        signDate = signDate.AddMinutes(new Random().Next(0, 5));
                                                        string tranNo = rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.PR_KEY_TRAN_NO].ToString();
                                                        signSetting.GetPositionByPdf(contractFile, StringTable.Get(905035), tranNo);
                                                        // Signs with the row's value under a StringTable key
                                                        // and the image. On success the employee status
                                                        // becomes OK with the employee sign type, and
                                                        // EndEdit commits the row's edits.
                                                        signedFile = signSetting.SignMultiFingerToByte(contractFile, rowChoosen[StringTable.Get(1097510)].ToString(), signatureImage, signSetting, signDate);
                                                        if (signedFile != null)
                                                        {
                                                            rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.FILE_EMP_CONTRACT] = signedFile;
                                                            rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_STATUS] = GARRERIA.HRMBusiness.HR.Sign_Status.OK;
                                                            rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_TYPE] = GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_EMPLOYEE;
                                                            rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_DATE] = signDate;
                                                            rowChoosen.EndEdit();
                                                        }
                                                        GARRERIAMain.WaitDialogHide();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A stored signature follows the same timing,
                                                // positioning and status rules as a freshly chosen
                                                // image, with the query result used as the Base64
                                                // image.
                                                byte[] contractFile = (byte[])rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.FILE_EMP_CONTRACT];
                                                DateTime empDate = Convert.ToDateTime(rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_DATE]);
                                                signDate = new DateTime(empDate.Year, empDate.Month, empDate.Day, DateTime.Now.Hour, DateTime.Now.Minute, 07);
                                                signDate = signDate.AddMinutes(new Random().Next(0, 5));
                                                string tranNo = rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.PR_KEY_TRAN_NO].ToString();
                                                signSetting.GetPositionByPdf(contractFile, StringTable.Get(905035), tranNo);
                                                signedFile = signSetting.SignMultiFingerToByte(contractFile, rowChoosen[StringTable.Get(1097510)].ToString(), employeeSignature.ToString(), signSetting, signDate);
                                                if (signedFile != null)
                                                {
                                                    rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.FILE_EMP_CONTRACT] = signedFile;
                                                    rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_STATUS] = GARRERIA.HRMBusiness.HR.Sign_Status.OK;
                                                    rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_TYPE] = GARRERIA.HRMBusiness.HR.Sign_Type.SIGN_EMPLOYEE;
                                                    rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_DATE] = signDate;
                                                    rowChoosen.EndEdit();
                                                }
                                                GARRERIAMain.WaitDialogHide();
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            GARRERIAMain.WaitDialogHide();
                                        }
                                    }
                                }
                            }
                            catch (Exception exRow)
                            {
                                GARRERIAMain.WaitDialogHide();
                                // Messages are joined with a StringTable separator, so the final
                                // error box lists every failed row in loop order.
                                errorMessage = string.IsNullOrEmpty(errorMessage) ? exRow.Message : errorMessage + StringTable.Get(634797) + exRow.Message;
                                GARRERIAMain.ExceptionManager.BackgroundProcessException(exRow);
                            }
                        }
                    }
                }
                // Saves all second-pass changes in one call, even when no row was signed.
                DataObjectEContract.UpdateData();
                if (isSigned)
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(msgSignSuccess);
                }
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(1628026) + errorMessage);
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ftsdbex)
            {
                // A GARRERIAException is shown, logged and passed to OnError. Other exceptions are
                // handled the same way below, but wrapped first.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ftsdbex.Message);
                GARRERIAMain.ExceptionManager.ProcessException(ftsdbex);
                OnError(ftsdbex);
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIA.Base.Systems.GARRERIAException(ex));
            }
        }

        /// <summary>
        /// Wired to the load button's Click, not to a text change. It reads the range back from the
        /// editors with the crossed pairing, takes the contract type from comboChucDanh when it has
        /// a value, and reloads.
        /// </summary>
        void dayEndEdit_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                PR_DAYSTART = System.Convert.ToDateTime(dayEndEdit.DateTime.EditValue);
                PR_DAYEND = System.Convert.ToDateTime(dayStartEdit.DateTime.EditValue);
                try
                {
                    // An empty combo makes EditValue null and ToString throw. The empty catch then
                    // keeps the previous contract type.
                    PR_KEY_CONTRACT_TYPE = comboChucDanh.ComboBox.EditValue.ToString();
                }
                catch
                {
                }
                this.LoadData();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIA.Base.Systems.GARRERIAException(ex));
            }
        }

        /// <summary>
        /// Copies the chosen period into the filter fields and the date editors without reloading;
        /// the load button does the reload.
        /// </summary>
        private void comboPeriod_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                GARRERIA.Base.Systems.ReportPeriod reportPeriod =
                    (GARRERIA.Base.Systems.ReportPeriod)comboPeriod.ComboBox.SelectedItem;
                PR_DAYSTART = reportPeriod.DayStart;
                PR_DAYEND = reportPeriod.DayEnd;
                dayEndEdit.DateTime.EditValue = reportPeriod.DayStart;
                dayStartEdit.DateTime.EditValue = reportPeriod.DayEnd;
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens one modeless viewer over a DataView of the ticked rows, filtered on
        /// Hr_Employee_Contract.Checker = 1. If no row is ticked, a localized error is shown
        /// instead.
        /// </summary>
        private void btXemPDF_Click(object sender, EventArgs e)
        {
            try
            {
                DataView dv = new DataView(DataObject.DataTable);
                dv.RowFilter = GARRERIA.HRMBusiness.HR.Hr_Employee_Contract.Checker + " = 1";
                if (dv.Count > 0)
                {
                    PrintPDF = new GARRERIA.HRMUI.Common.FrmPdfViewer(GARRERIAMain, dv, true);
                    PrintPDF.Show();
                }
                else
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1628057), StringTable.Get(1628128)));
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After confirmation, builds lists of the ticked employees and contract numbers and lets
        /// the user pick a template in FrmHr_Contract_Print. It then regenerates each ticked row's
        /// PDF from that template and resets both sign statuses to Wait.
        /// </summary>
        private void bt13ContractConvert_Click(object sender, EventArgs e)
        {
            // Answering No returns before ChangeParameter or any row is touched.
            if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1628266), StringTable.Get(1628367))) == DialogResult.No)
            {
                return;
            }
            // Both branches end with a fresh Hr_Employee_Contract; the existing one is cleared
            // first when there is one.
            if (ChangeParameter != null)
            {
                ChangeParameter.Clear();
                ChangeParameter = new GARRERIA.HRMBusiness.HR.Hr_Employee_Contract(GARRERIAMain);
            }
            else
            {
                ChangeParameter = new GARRERIA.HRMBusiness.HR.Hr_Employee_Contract(GARRERIAMain);
            }

            string employeeId = string.Empty;
            string listEmployee = string.Empty;
            string listContract = string.Empty;
            foreach (DataRow rowChoosen in DataObject.DataTable.Rows)
            {
                if (rowChoosen.RowState != DataRowState.Deleted)
                {
                    if (Convert.ToInt16(rowChoosen[DataObject.Checker]) == 1)
                    {
                        employeeId = rowChoosen[StringTable.Get(4996)].ToString().Trim();
                        // Each ticked, non-deleted row appends a StringTable prefix, the trimmed
                        // ID and a StringTable suffix.
                        listEmployee = listEmployee + StringTable.Get(6511) + employeeId + StringTable.Get(182151);
                        listContract = listContract + StringTable.Get(6511)
                            + rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.CONTRACT_NO].ToString().Trim() + StringTable.Get(182151);
                    }
                }
            }
            // Remove(1, 1) deletes only the character at index 1. For example, "xyz" becomes "xz".
            // listEmployee gets no such trim.
            if (listContract.Length > 1)
            {
                listContract = listContract.Remove(1, 1);
            }
            // A length above 1 is the test for at least one ticked row. With nothing ticked, the
            // outer else shows a localized error.
            if (listEmployee.Length > 1)
            {
                if (listContract.Length > 1)
                {
                    // Remove(Length - 1) drops the last character of each list. For example, a
                    // 10-character list keeps its first 9.
                    listEmployee = listEmployee.Remove(listEmployee.Length - 1);
                    listContract = listContract.Remove(listContract.Length - 1);
                    string STR_KEY_TRAN_NO_TEMP = string.Empty;
                    FrmHr_Contract_Print frmPrint = new FrmHr_Contract_Print(GARRERIAMain,
                                    ChangeParameter,
                                    string.Empty, listEmployee,
                                    DateTime.Today,
                                    false);
                    if (frmPrint.ShowDialog() == DialogResult.OK)
                    {
                        // The template key chosen in the print form is applied to every ticked
                        // row. Each PDF is rebuilt by CreateEContractBinary and both statuses go
                        // back to Wait, so these rows must be signed again through btCreate_Click.
                        STR_KEY_TRAN_NO_TEMP = frmPrint.PR_KEY_TRAN_NO_TEMP.ToString();
                        foreach (DataRow rowChoosen in DataObject.DataTable.Rows)
                        {
                            if (rowChoosen.RowState != DataRowState.Deleted)
                            {
                                if (Convert.ToInt16(rowChoosen[DataObject.Checker]) == 1)
                                {
                                    rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.FILE_EMP_CONTRACT] =
                                        CreateEContractBinary(STR_KEY_TRAN_NO_TEMP,
                                            rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.CONTRACT_NO].ToString());
                                    rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.PR_KEY_TRAN_NO] = STR_KEY_TRAN_NO_TEMP;
                                    rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_STATUS] = GARRERIA.HRMBusiness.HR.Sign_Status.Wait;
                                    rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_STATUS] = GARRERIA.HRMBusiness.HR.Sign_Status.Wait;
                                    rowChoosen.EndEdit();
                                }
                            }
                        }
                        // Saves only when the print form returns OK; cancelling leaves the rows as
                        // they were.
                        DataObjectEContract.UpdateData();
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1611810), StringTable.Get(1611889)));
                }
            }
            else
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1612057), StringTable.Get(1612160)));
            }
        }

        private void btSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain);
                foreach (DataRow rowChoosen in DataObject.DataTable.Rows)
                {
                    if (Convert.ToInt16(rowChoosen[DataObject.Checker]) == 1)
                    {
                        if (rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_MEN_STATUS].ToString() == GARRERIA.HRMBusiness.HR.Sign_Status.OK)
                        {
                            if (rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.SIGN_EMP_STATUS].ToString() == GARRERIA.HRMBusiness.HR.Sign_Status.OK)
                            {
                                try
                                {
                                    new MemoryStream((byte[])rowChoosen[GARRERIA.HRMBusiness.HR.Hr_Employee_EContract.FILE_EMP_CONTRACT]);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Loads probation rows for the range, filtered by a contract type from a system variable,
        /// into a named table of the data set. For each row it builds a PDF from the given template
        /// and adds a new e-contract, then saves. It returns true when the query returned any row,
        /// and false when it returned none or the outer try failed.
        /// </summary>
        public bool GetContractProbation(string pr_key_template, DateTime daystart, DateTime dayend)
        {
            try
            {
                string sql = string.Empty;
                string contractType = string.Empty;
                contractType = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1628589)).ToString();
                sql = StringTable.Get(1628660);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Parameters are bound by name, so the StringTable keys must match the parameter
                // names in the SQL text.
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(1210), DbType.DateTime, daystart);
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(1231), DbType.DateTime, dayend);
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(25989), DbType.String, contractType);
                // Clears the previous result first, so rows from an earlier run are not kept
                // alongside the new ones.
                if (DataObjectEContract.DataSet.Tables[StringTable.Get(1629868)] != null)
                {
                    DataObjectEContract.DataSet.Tables[StringTable.Get(1629868)].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataObjectEContract.DataSet, StringTable.Get(1629868));
                DataTable probationTable = DataObjectEContract.DataSet.Tables[StringTable.Get(1629868)];
                string organizationId = string.Empty;
                string positionId = string.Empty;
                string pr_key_contract = string.Empty;
                byte[] contractFile = null;
                foreach (DataRow row in DataObjectEContract.DataSet.Tables[StringTable.Get(1629868)].Rows)
                {
                    // Each row has its own try with an empty catch, so a failing row is skipped
                    // without a message while the other rows are still added.
                    try
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            pr_key_contract = row[StringTable.Get(4761)].ToString();
                            contractFile = CreateEContractBinary(pr_key_template, pr_key_contract);
                            // The organization and position are looked up for the employee as of
                            // the row's date, which is read under a StringTable key.
                            GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetOrganizationIdAndPosstionID(GARRERIAMain, row[StringTable.Get(4996)],
                                Convert.ToDateTime(row[StringTable.Get(1210)]), out organizationId, out positionId);
                            DataObjectEContract.AddNewEcontractByObject(row, organizationId, pr_key_template, contractFile);
                        }
                    }
                    catch
                    {
                    }
                }
                // True means the query found rows, not that every row was added.
                if (probationTable.Rows.Count > 0)
                {
                    DataObjectEContract.UpdateData();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation and lets the user pick a template. It then runs
        /// GetContractProbation over the range in the date editors and reports the elapsed time.
        /// The wait dialog is created before the question, so every exit below has to hide and
        /// dispose it.
        /// </summary>
        private void btProbation_Click(object sender, EventArgs e)
        {
            try
            {
                WaitBatch = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086),
                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1629917), StringTable.Get(1629958)), new Size(260, 50));
                Stopwatch stopWatch = new Stopwatch();
                if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1630045), StringTable.Get(1630162))) == DialogResult.No)
                {
                    if (WaitBatch != null)
                    {
                        WaitBatch.Hide();
                        WaitBatch.Dispose();
                    }
                    return;
                }
                if (ChangeParameter != null)
                {
                    ChangeParameter.Clear();
                    ChangeParameter = new GARRERIA.HRMBusiness.HR.Hr_Employee_Contract(GARRERIAMain);
                }
                else
                {
                    ChangeParameter = new GARRERIA.HRMBusiness.HR.Hr_Employee_Contract(GARRERIAMain);
                }
                FrmHr_Contract_Print frmPrint = new FrmHr_Contract_Print(GARRERIAMain, ChangeParameter);
                if (frmPrint.ShowDialog() == DialogResult.OK)
                {
                    string pr_key_tran_no = string.Empty;
                    pr_key_tran_no = frmPrint.PR_KEY_TRAN_NO_TEMP.ToString();
                    // Uses the same crossed pairing as elsewhere: dayEndEdit holds the start date
                    // and dayStartEdit the end date.
                    DataObjectEContract.Start_Date = Convert.ToDateTime(dayEndEdit.DateTime.EditValue);
                    DataObjectEContract.End_Date = Convert.ToDateTime(dayStartEdit.DateTime.EditValue);
                    // Times only GetContractProbation, so the duration shown leaves out the
                    // dialogs.
                    stopWatch.Start();
                    bool visElectOfc = GetContractProbation(pr_key_tran_no,
                        DataObjectEContract.Start_Date, DataObjectEContract.End_Date);
                    WaitBatch.Hide();
                    WaitBatch.Dispose();
                    stopWatch.Stop();
                    if (visElectOfc)
                    {
                        string message = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1630306), StringTable.Get(1630363));
                        string separator = StringTable.Get(385808);
                        TimeSpan elapsed = stopWatch.Elapsed;
                        // The elapsed time is formatted with a StringTable format string and shown
                        // after a StringTable separator.
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(message + separator + elapsed.ToString(StringTable.Get(385841)));
                    }
                    else
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1630456), StringTable.Get(1630521))
                            + StringTable.Get(92772));
                    }
                }
                else if (WaitBatch != null)
                {
                    WaitBatch.Hide();
                    WaitBatch.Dispose();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form does its own cleanup.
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

        /// <summary>
        /// Creates the buttons, combos, date editors and image list and places them in groupTop. It
        /// wires btCreate, btXemPDF, bt13ContractConvert, btSendMail, btProbation and comboPeriod
        /// to their handlers; btLoad's Click goes to dayEndEdit_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_EContract));
            this.btCreate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.comboChucDanh = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dayStartEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dayEndEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btXemPDF = new GARRERIA.Base.Controls.GARRERIAButton();
            this.bt13ContractConvert = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btSendMail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btProbation = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(205, 74);
            this.groupGrid.Size = new System.Drawing.Size(795, 476);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 74);
            this.groupBox.Size = new System.Drawing.Size(200, 476);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 476);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btProbation);
            this.groupTop.Controls.Add(this.btSendMail);
            this.groupTop.Controls.Add(this.bt13ContractConvert);
            this.groupTop.Controls.Add(this.btXemPDF);
            this.groupTop.Controls.Add(this.btCreate);
            this.groupTop.Controls.Add(this.comboChucDanh);
            this.groupTop.Controls.Add(this.comboPeriod);
            this.groupTop.Controls.Add(this.dayStartEdit);
            this.groupTop.Controls.Add(this.dayEndEdit);
            this.groupTop.Controls.Add(this.btLoad);
            this.groupTop.Size = new System.Drawing.Size(1000, 74);
            // 
            // btCreate
            // 
            this.btCreate.HelpText = "";
            this.btCreate.ImageOptions.ImageIndex = 0;
            this.btCreate.ImageOptions.ImageList = this.imageCollection;
            this.btCreate.Location = new System.Drawing.Point(560, 8);
            this.btCreate.Margin = new System.Windows.Forms.Padding(4);
            this.btCreate.Name = StringTable.Get(1613582);
            this.btCreate.Size = new System.Drawing.Size(110, 26);
            this.btCreate.TabIndex = 5;
            this.btCreate.Text = StringTable.Get(1613615);
            this.btCreate.Click += new System.EventHandler(this.btCreate_Click);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageSize = new System.Drawing.Size(16, 16);
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Get(1098785))));
            this.imageCollection.Images.SetKeyName(0, StringTable.Get(1098828));
            this.imageCollection.Images.SetKeyName(1, StringTable.Get(1098863));
            this.imageCollection.Images.SetKeyName(2, StringTable.Get(1098880));
            this.imageCollection.Images.SetKeyName(3, StringTable.Get(1098903));
            this.imageCollection.Images.SetKeyName(4, StringTable.Get(1098930));
            this.imageCollection.Images.SetKeyName(5, StringTable.Get(1098959));
            this.imageCollection.Images.SetKeyName(6, StringTable.Get(1104450));
            // 
            // comboChucDanh
            // 
            this.comboChucDanh.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboChucDanh.HelpText = "";
            this.comboChucDanh.IsChanged = false;
            this.comboChucDanh.LabelLength = 100;
            this.comboChucDanh.LabelText = StringTable.Get(1523057);
            this.comboChucDanh.Location = new System.Drawing.Point(8, 40);
            this.comboChucDanh.Name = StringTable.Get(1523094);
            this.comboChucDanh.Size = new System.Drawing.Size(300, 22);
            this.comboChucDanh.TabIndex = 3;
            this.comboChucDanh.Text = StringTable.Get(1523057);
            // 
            // comboPeriod
            // 
            this.comboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.comboPeriod.Font = new System.Drawing.Font(StringTable.Get(2050), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPeriod.HelpText = "";
            this.comboPeriod.LabelText = StringTable.Get(11269);
            this.comboPeriod.Location = new System.Drawing.Point(8, 8);
            this.comboPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.comboPeriod.Name = StringTable.Get(11292);
            this.comboPeriod.Size = new System.Drawing.Size(250, 22);
            this.comboPeriod.TabIndex = 0;
            this.comboPeriod.Text = StringTable.Get(11269);
            this.comboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.comboPeriod_ComboChange);
            // 
            // dayStartEdit
            // 
            this.dayStartEdit.BackColor = System.Drawing.Color.Transparent;
            this.dayStartEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dayStartEdit.HelpText = "";
            this.dayStartEdit.IsChanged = false;
            this.dayStartEdit.LabelText = StringTable.Get(188184);
            this.dayStartEdit.Location = new System.Drawing.Point(414, 8);
            this.dayStartEdit.Margin = new System.Windows.Forms.Padding(4);
            this.dayStartEdit.Name = StringTable.Get(11204);
            this.dayStartEdit.Size = new System.Drawing.Size(140, 22);
            this.dayStartEdit.TabIndex = 2;
            this.dayStartEdit.Text = StringTable.Get(188184);
            // 
            // dayEndEdit
            // 
            this.dayEndEdit.BackColor = System.Drawing.Color.Transparent;
            this.dayEndEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dayEndEdit.HelpText = "";
            this.dayEndEdit.IsChanged = false;
            this.dayEndEdit.LabelText = StringTable.Get(188169);
            this.dayEndEdit.Location = new System.Drawing.Point(266, 8);
            this.dayEndEdit.Margin = new System.Windows.Forms.Padding(4);
            this.dayEndEdit.Name = StringTable.Get(11244);
            this.dayEndEdit.Size = new System.Drawing.Size(140, 22);
            this.dayEndEdit.TabIndex = 1;
            this.dayEndEdit.Text = StringTable.Get(188169);
            // 
            // btLoad
            // 
            this.btLoad.HelpText = "";
            this.btLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(31153))));
            this.btLoad.Location = new System.Drawing.Point(320, 38);
            this.btLoad.Margin = new System.Windows.Forms.Padding(4);
            this.btLoad.Name = StringTable.Get(31214);
            this.btLoad.Size = new System.Drawing.Size(110, 26);
            this.btLoad.TabIndex = 4;
            this.btLoad.Text = StringTable.Get(301028);
            this.btLoad.ToolTip = StringTable.Get(301051);
            this.btLoad.Click += new System.EventHandler(this.dayEndEdit_TextChanged);
            // 
            // btXemPDF
            // 
            this.btXemPDF.HelpText = "";
            this.btXemPDF.ImageOptions.ImageIndex = 1;
            this.btXemPDF.ImageOptions.ImageList = this.imageCollection;
            this.btXemPDF.Location = new System.Drawing.Point(680, 8);
            this.btXemPDF.Margin = new System.Windows.Forms.Padding(4);
            this.btXemPDF.Name = StringTable.Get(1613514);
            this.btXemPDF.Size = new System.Drawing.Size(110, 26);
            this.btXemPDF.TabIndex = 6;
            this.btXemPDF.Text = StringTable.Get(1613545);
            this.btXemPDF.Click += new System.EventHandler(this.btXemPDF_Click);
            // 
            // bt13ContractConvert
            // 
            this.bt13ContractConvert.HelpText = "";
            this.bt13ContractConvert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(727065))));
            this.bt13ContractConvert.Location = new System.Drawing.Point(560, 38);
            this.bt13ContractConvert.Margin = new System.Windows.Forms.Padding(4);
            this.bt13ContractConvert.Name = StringTable.Get(204601);
            this.bt13ContractConvert.Size = new System.Drawing.Size(110, 26);
            this.bt13ContractConvert.TabIndex = 7;
            this.bt13ContractConvert.Text = StringTable.Get(1630739);
            this.bt13ContractConvert.ToolTip = StringTable.Get(1630774);
            this.bt13ContractConvert.Click += new System.EventHandler(this.bt13ContractConvert_Click);
            // 
            // btSendMail
            // 
            this.btSendMail.HelpText = "";
            this.btSendMail.ImageOptions.ImageIndex = 2;
            this.btSendMail.ImageOptions.ImageList = this.imageCollection;
            this.btSendMail.Location = new System.Drawing.Point(680, 38);
            this.btSendMail.Margin = new System.Windows.Forms.Padding(4);
            this.btSendMail.Name = StringTable.Get(1630847);
            this.btSendMail.Size = new System.Drawing.Size(110, 26);
            this.btSendMail.TabIndex = 8;
            this.btSendMail.Text = StringTable.Get(1630872);
            this.btSendMail.Click += new System.EventHandler(this.btSendMail_Click);
            // 
            // btProbation
            // 
            this.btProbation.HelpText = "";
            this.btProbation.ImageOptions.ImageIndex = 3;
            this.btProbation.ImageOptions.ImageList = this.imageCollection;
            this.btProbation.Location = new System.Drawing.Point(800, 38);
            this.btProbation.Margin = new System.Windows.Forms.Padding(4);
            this.btProbation.Name = StringTable.Get(1630921);
            this.btProbation.Size = new System.Drawing.Size(110, 26);
            this.btProbation.TabIndex = 9;
            this.btProbation.Text = StringTable.Get(1630956);
            this.btProbation.Click += new System.EventHandler(this.btProbation_Click);
            // 
            // FrmHr_Employee_EContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 550);
            this.Name = StringTable.Get(1630997);
            this.Text = StringTable.Get(1630997);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
