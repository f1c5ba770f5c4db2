/*
 * Provides a WinForms edit form for a single project record, inheriting the layout-based detail
 * form that supplies the toolbar, palMain, layoutControl_Detail and layoutControlGroup_Detail used
 * here. The constructor stores the new-or-edit flag, parent list form and record id, builds the
 * editors, binds them to columns of DataObject.DataSet, fills the two combo lists, then either
 * starts a new record or loads the row by id. UpdateInfo locks or unlocks the project code editor
 * depending on FlagNew. Two overrides map a table name to the list and edit form types used for
 * dictionary lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Data;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Only editor wiring and form-type lookup live here; saving, validation and record navigation
    /// come from FrmDataEditDetail_Layout.
    /// </summary>
    public class FrmDm_Pr_Project_EditDetail : FrmDataEditDetail_Layout
    {

        #region ✪ Form constructors

        public FrmDm_Pr_Project_EditDetail(GARRERIAMain ftsmain, FrmDataList_Layout frm, bool isnew, bool SaveandClose
            , object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {

            // These three values are set before any control exists, because FlagNew drives the
            // branch below and UpdateInfo, and IdValue is the key passed to LoadDataByID.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            // Must run before LoadLayout, LayoutItems and BinControls, since those touch the
            // editor fields that this call creates.
            InitializeComponent();

            LoadLayout();
            //Khởi tạo các item của form
            LayoutItems();


            // BinControls reads DataObject.DataSet and TableName, so DataObject, which LoadData
            // creates, must already exist when the constructor reaches this point.
            BinControls();
            SetControls();
            // Bindings are already attached at this point, so whatever NewRecord or LoadDataByID
            // places in the DataSet table is what the editors display.
            if (FlagNew)   //Thêm mơis
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #endregion

        #region Methods

        //Nạp dữ liệu
        public override void LoadData()
        {
            // The Dm_Pr_Project instance supplies the DataSet and TableName that every binding and
            // the type combo read; its second argument is true when the stored constant is
            // nonzero.
            this.DataObject = new Dm_Pr_Project(this.GARRERIAMain, Resources.IntConstants.Get(69936) != 0);
        }


        //Gắn các control với các trường dữ liệu
        public override void BinControls()
        {
            // Every binding below follows one pattern: the same control property name, the shared
            // DataSet as source, and a data member built by joining TableName with a column entry.
            // Each binding targets the inner editor of its wrapper (Textbox, DateTime, Memo,
            // ComboBox, NumericTextBox, CheckBox). If the joined member names no column in the
            // DataSet, WinForms raises an ArgumentException when the binding is resolved.
            txtProject_Code.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280285)));
            txtSearch_Code_1.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280308)));
            txtSearch_Code_2.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280335)));
            txtProject_Name.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280362)));
            dxtDate_End.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(639)));
            dxtDate_Start.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(662)));
            txtComment.Memo.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(7710)));
            tcbPR_ITEM_TYPE.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280401)));
            tcbPR_ITEM_STATUS.ComboBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280434)));
            numUSD_Budget.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280471)));
            numUSD_Actual.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280486)));
            numRevenue.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280501)));
            numBudig.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280516)));
            numActual.NumericTextBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280531)));
            txtTractionType.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280546)));
            txtCostType.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280559)));
            txtMsg.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280572)));
            txtCreate_User.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280585)));
            txtLast_Update_User.Textbox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280598)));
            // txtLast_Update_Date and dxtLast_Update_Date are separate date editors bound to two
            // different column entries.
            txtLast_Update_Date.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280611)));
            txtCreate_Date.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280624)));
            dxtLast_Update_Date.DateTime.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(280637)));
            chkIs_Completed.CheckBox.DataBindings.Add(Resources.StringTable.Get(535), DataObject.DataSet, Resources.StringJoiner.Concat(DataObject.TableName, Resources.StringTable.Get(7898)));
        }


        //Thiết lập giá trị cho các control
        public override void SetControls()
        {
            // The focus call runs first, so the code editor is the first control to get focus. For
            // an existing record, UpdateInfo may disable that editor afterwards.
            txtProject_Code.Focus();

            // The status list comes from the ProjectStatus helper in the TR business namespace,
            // not from this form's DataSet.
            tcbPR_ITEM_STATUS.Set(GARRERIA.HRMBusiness.TR.ProjectStatus.GetProjectStatusList(GARRERIAMain, Resources.IntConstants.Get(69940) != 0));
            // The type combo draws its items from DataObject.DataSet using a source key and two
            // column entries, so it depends on DataObject just as the bindings do. The combo mode
            // is an enum value cast from a stored integer.
            tcbPR_ITEM_TYPE.Set(GARRERIAMain, Resources.StringTable.Get(149116), DataObject.DataSet, Resources.StringTable.Get(280650), Resources.StringTable.Get(280681), (GARRERIA.Base.Controls.ComboComType)Resources.IntConstants.Get(69944), Resources.IntConstants.Get(69948) != 0);
        }


        //Cập nhật khi thay đổi
        public override void UpdateInfo()
        {
            // The base update runs first, so the enable state chosen below for the project code is
            // the one that remains.
            base.UpdateInfo();
            // For a bool, this test is the same as !FlagNew, meaning an existing record. Each
            // branch enables the code editor only if its own constant is nonzero.
            if (FlagNew != true)
            {
                txtProject_Code.Enabled = Resources.IntConstants.Get(69952) != 0;
            }
            else
            {
                txtProject_Code.Enabled = Resources.IntConstants.Get(69956) != 0;
            }
        }

        #endregion


        #region GetFormType

        public override Type GetFrmDicList(string tablename)
        {
            // List-form types are resolved by the shared UI lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }


        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Edit-form types are resolved by the HRM-specific lookup, a different resolver from
            // the one used for list forms.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not during finalization.
            // base.Dispose always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GARRERIA.Base.Controls.GARRERIATextCom txtProject_Code;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControlItem lbci_Project_Code;
        private GARRERIA.Base.Controls.GARRERIATextCom txtSearch_Code_1;
        private GARRERIA.Base.Controls.GARRERIATextCom txtSearch_Code_2;
        private GARRERIA.Base.Controls.GARRERIATextCom txtProject_Name;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Layout item names do not match their editors: this item hosts tcbPR_ITEM_TYPE, and
        /// lbci_Long_Description hosts chkIs_Completed.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lbci_Short_Description;
        private DevExpress.XtraLayout.LayoutControlItem lbci_Long_Description;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Completed;
        private GARRERIA.Base.Controls.GARRERIAComboCom tcbPR_ITEM_STATUS;
        private GARRERIA.Base.Controls.GARRERIAComboCom tcbPR_ITEM_TYPE;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtComment;
        private GARRERIA.Base.Controls.GARRERIADateCom dxtDate_End;
        private GARRERIA.Base.Controls.GARRERIADateCom dxtDate_Start;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private GARRERIA.Base.Controls.GARRERIADateCom txtLast_Update_Date;
        private GARRERIA.Base.Controls.GARRERIADateCom txtCreate_Date;
        private GARRERIA.Base.Controls.GARRERIADateCom dxtLast_Update_Date;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMsg;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCreate_User;
        private GARRERIA.Base.Controls.GARRERIATextCom txtLast_Update_User;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;

        /// <summary>
        /// Creates each editor together with the layout item that hosts it. BeginInit and
        /// SuspendLayout are called on every container and item before any property is set, so
        /// layout is not recalculated on each change. Matching EndInit and ResumeLayout calls close
        /// the block. The layout items are placed into an array by index and added to
        /// layoutControlGroup_Detail in one AddRange, so the array length and every index constant
        /// must fall within range. Each numeric Min and Max goes through the decimal(int[])
        /// constructor, which needs exactly four ints: the low, middle and high 32-bit parts
        /// followed by a flags word holding sign and scale.
        /// </summary>
        private void InitializeComponent()
        {
            txtProject_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            lbci_Project_Code = new DevExpress.XtraLayout.LayoutControlItem();
            txtSearch_Code_1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            txtSearch_Code_2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            dxtDate_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            dxtDate_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            txtComment = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            tcbPR_ITEM_TYPE = new GARRERIA.Base.Controls.GARRERIAComboCom();
            lbci_Short_Description = new DevExpress.XtraLayout.LayoutControlItem();
            tcbPR_ITEM_STATUS = new GARRERIA.Base.Controls.GARRERIAComboCom();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            chkIs_Completed = new GARRERIA.Base.Controls.GARRERIACheckCom();
            lbci_Long_Description = new DevExpress.XtraLayout.LayoutControlItem();
            txtTractionType = new GARRERIA.Base.Controls.GARRERIATextCom();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            txtCostType = new GARRERIA.Base.Controls.GARRERIATextCom();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            txtMsg = new GARRERIA.Base.Controls.GARRERIATextCom();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            txtCreate_User = new GARRERIA.Base.Controls.GARRERIATextCom();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            txtLast_Update_User = new GARRERIA.Base.Controls.GARRERIATextCom();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            numUSD_Budget = new GARRERIA.Base.Controls.GARRERIANumericCom();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            numUSD_Actual = new GARRERIA.Base.Controls.GARRERIANumericCom();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            numRevenue = new GARRERIA.Base.Controls.GARRERIANumericCom();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            numBudig = new GARRERIA.Base.Controls.GARRERIANumericCom();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            numActual = new GARRERIA.Base.Controls.GARRERIANumericCom();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            txtLast_Update_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            txtCreate_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            dxtLast_Update_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            txtProject_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Detail).BeginInit();
            layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Detail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lbci_Project_Code).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lbci_Short_Description).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lbci_Long_Description).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            base.SuspendLayout();
            toolbar.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(69960), Resources.IntConstants.Get(69964), Resources.IntConstants.Get(69968), Resources.IntConstants.Get(69972));
            toolbar.Size = new System.Drawing.Size(Resources.IntConstants.Get(69976), Resources.IntConstants.Get(69980));
            palMain.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(69984), Resources.IntConstants.Get(69988), Resources.IntConstants.Get(69992), Resources.IntConstants.Get(69996));
            palMain.Size = new System.Drawing.Size(Resources.IntConstants.Get(70000), Resources.IntConstants.Get(70004));
            layoutControl_Detail.Controls.Add(txtProject_Name);
            layoutControl_Detail.Controls.Add(dxtLast_Update_Date);
            layoutControl_Detail.Controls.Add(txtCreate_Date);
            layoutControl_Detail.Controls.Add(txtLast_Update_Date);
            layoutControl_Detail.Controls.Add(numActual);
            layoutControl_Detail.Controls.Add(numBudig);
            layoutControl_Detail.Controls.Add(numRevenue);
            layoutControl_Detail.Controls.Add(numUSD_Actual);
            layoutControl_Detail.Controls.Add(numUSD_Budget);
            layoutControl_Detail.Controls.Add(txtLast_Update_User);
            layoutControl_Detail.Controls.Add(txtCreate_User);
            layoutControl_Detail.Controls.Add(txtMsg);
            layoutControl_Detail.Controls.Add(txtCostType);
            layoutControl_Detail.Controls.Add(txtTractionType);
            layoutControl_Detail.Controls.Add(chkIs_Completed);
            layoutControl_Detail.Controls.Add(tcbPR_ITEM_STATUS);
            layoutControl_Detail.Controls.Add(tcbPR_ITEM_TYPE);
            layoutControl_Detail.Controls.Add(txtComment);
            layoutControl_Detail.Controls.Add(dxtDate_Start);
            layoutControl_Detail.Controls.Add(dxtDate_End);
            layoutControl_Detail.Controls.Add(txtSearch_Code_2);
            layoutControl_Detail.Controls.Add(txtSearch_Code_1);
            layoutControl_Detail.Controls.Add(txtProject_Code);
            layoutControl_Detail.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70008), Resources.IntConstants.Get(70012), Resources.IntConstants.Get(70016), Resources.IntConstants.Get(70020));
            layoutControl_Detail.Size = new System.Drawing.Size(Resources.IntConstants.Get(70024), Resources.IntConstants.Get(70028));
            DevExpress.XtraLayout.BaseLayoutItem[] detailItems = Resources.LayoutItemArrayFactory.CreateArray(Resources.IntConstants.Get(70032));
            detailItems[Resources.IntConstants.Get(70036)] = lbci_Project_Code;
            detailItems[Resources.IntConstants.Get(70040)] = layoutControlItem2;
            detailItems[Resources.IntConstants.Get(70044)] = layoutControlItem4;
            detailItems[Resources.IntConstants.Get(70048)] = layoutControlItem7;
            detailItems[Resources.IntConstants.Get(70052)] = layoutControlItem8;
            detailItems[Resources.IntConstants.Get(70056)] = layoutControlItem9;
            detailItems[Resources.IntConstants.Get(70060)] = lbci_Short_Description;
            detailItems[Resources.IntConstants.Get(70064)] = layoutControlItem10;
            detailItems[Resources.IntConstants.Get(70068)] = lbci_Long_Description;
            detailItems[Resources.IntConstants.Get(70072)] = layoutControlItem11;
            detailItems[Resources.IntConstants.Get(70076)] = layoutControlItem12;
            detailItems[Resources.IntConstants.Get(70080)] = layoutControlItem27;
            detailItems[Resources.IntConstants.Get(70084)] = layoutControlItem17;
            detailItems[Resources.IntConstants.Get(70088)] = layoutControlItem26;
            detailItems[Resources.IntConstants.Get(70092)] = layoutControlItem16;
            detailItems[Resources.IntConstants.Get(70096)] = layoutControlItem18;
            detailItems[Resources.IntConstants.Get(70100)] = layoutControlItem19;
            detailItems[Resources.IntConstants.Get(70104)] = layoutControlItem20;
            detailItems[Resources.IntConstants.Get(70108)] = layoutControlItem15;
            detailItems[Resources.IntConstants.Get(70112)] = layoutControlItem24;
            detailItems[Resources.IntConstants.Get(70116)] = layoutControlItem25;
            detailItems[Resources.IntConstants.Get(70120)] = layoutControlItem23;
            detailItems[Resources.IntConstants.Get(70124)] = layoutControlItem6;
            layoutControlGroup_Detail.Items.AddRange(detailItems);
            layoutControlGroup_Detail.Size = new System.Drawing.Size(Resources.IntConstants.Get(70128), Resources.IntConstants.Get(70132));
            txtProject_Code.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(70136);
            txtProject_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtProject_Code.HelpText = "";
            txtProject_Code.LabelLength = Resources.IntConstants.Get(70140);
            txtProject_Code.LabelText = "";
            txtProject_Code.Location = new System.Drawing.Point(Resources.IntConstants.Get(70144), Resources.IntConstants.Get(70148));
            txtProject_Code.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70152), Resources.IntConstants.Get(70156), Resources.IntConstants.Get(70160), Resources.IntConstants.Get(70164));
            txtProject_Code.Name = Resources.StringTable.Get(280716);
            txtProject_Code.Size = new System.Drawing.Size(Resources.IntConstants.Get(70168), Resources.IntConstants.Get(70172));
            txtProject_Code.TabIndex = Resources.IntConstants.Get(70176);
            lbci_Project_Code.Control = txtProject_Code;
            lbci_Project_Code.CustomizationFormText = Resources.StringTable.Get(280743);
            lbci_Project_Code.Location = new System.Drawing.Point(Resources.IntConstants.Get(70180), Resources.IntConstants.Get(70184));
            lbci_Project_Code.Name = Resources.StringTable.Get(280762);
            lbci_Project_Code.Size = new System.Drawing.Size(Resources.IntConstants.Get(70188), Resources.IntConstants.Get(70192));
            lbci_Project_Code.Text = Resources.StringTable.Get(280743);
            lbci_Project_Code.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70196), Resources.IntConstants.Get(70200));
            txtSearch_Code_1.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(70204);
            txtSearch_Code_1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtSearch_Code_1.HelpText = "";
            txtSearch_Code_1.LabelLength = Resources.IntConstants.Get(70208);
            txtSearch_Code_1.LabelText = "";
            txtSearch_Code_1.Location = new System.Drawing.Point(Resources.IntConstants.Get(70212), Resources.IntConstants.Get(70216));
            txtSearch_Code_1.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70220), Resources.IntConstants.Get(70224), Resources.IntConstants.Get(70228), Resources.IntConstants.Get(70232));
            txtSearch_Code_1.Name = Resources.StringTable.Get(280803);
            txtSearch_Code_1.Size = new System.Drawing.Size(Resources.IntConstants.Get(70236), Resources.IntConstants.Get(70240));
            txtSearch_Code_1.TabIndex = Resources.IntConstants.Get(70244);
            layoutControlItem2.Control = txtSearch_Code_1;
            layoutControlItem2.CustomizationFormText = Resources.StringTable.Get(280834);
            layoutControlItem2.Location = new System.Drawing.Point(Resources.IntConstants.Get(70248), Resources.IntConstants.Get(70252));
            layoutControlItem2.Name = Resources.StringTable.Get(280911);
            layoutControlItem2.Size = new System.Drawing.Size(Resources.IntConstants.Get(70256), Resources.IntConstants.Get(70260));
            layoutControlItem2.Text = Resources.StringTable.Get(280834);
            layoutControlItem2.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70264), Resources.IntConstants.Get(70268));
            txtSearch_Code_2.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(70272);
            txtSearch_Code_2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtSearch_Code_2.HelpText = "";
            txtSearch_Code_2.LabelLength = Resources.IntConstants.Get(70276);
            txtSearch_Code_2.LabelText = "";
            txtSearch_Code_2.Location = new System.Drawing.Point(Resources.IntConstants.Get(70280), Resources.IntConstants.Get(70284));
            txtSearch_Code_2.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70288), Resources.IntConstants.Get(70292), Resources.IntConstants.Get(70296), Resources.IntConstants.Get(70300));
            txtSearch_Code_2.Name = Resources.StringTable.Get(280956);
            txtSearch_Code_2.Size = new System.Drawing.Size(Resources.IntConstants.Get(70304), Resources.IntConstants.Get(70308));
            txtSearch_Code_2.TabIndex = Resources.IntConstants.Get(70312);
            layoutControlItem4.Control = txtSearch_Code_2;
            layoutControlItem4.CustomizationFormText = Resources.StringTable.Get(280987);
            layoutControlItem4.Location = new System.Drawing.Point(Resources.IntConstants.Get(70316), Resources.IntConstants.Get(70320));
            layoutControlItem4.Name = Resources.StringTable.Get(281008);
            layoutControlItem4.Size = new System.Drawing.Size(Resources.IntConstants.Get(70324), Resources.IntConstants.Get(70328));
            layoutControlItem4.Text = Resources.StringTable.Get(280987);
            layoutControlItem4.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70332), Resources.IntConstants.Get(70336));
            dxtDate_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            dxtDate_End.HelpText = "";
            dxtDate_End.IsChanged = Resources.IntConstants.Get(70340) != 0;
            dxtDate_End.LabelLength = Resources.IntConstants.Get(70344);
            dxtDate_End.LabelText = "";
            dxtDate_End.Location = new System.Drawing.Point(Resources.IntConstants.Get(70348), Resources.IntConstants.Get(70352));
            dxtDate_End.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70356), Resources.IntConstants.Get(70360), Resources.IntConstants.Get(70364), Resources.IntConstants.Get(70368));
            dxtDate_End.Name = Resources.StringTable.Get(1541);
            dxtDate_End.Size = new System.Drawing.Size(Resources.IntConstants.Get(70372), Resources.IntConstants.Get(70376));
            dxtDate_End.TabIndex = Resources.IntConstants.Get(70380);
            layoutControlItem7.Control = dxtDate_End;
            layoutControlItem7.CustomizationFormText = Resources.StringTable.Get(281053);
            layoutControlItem7.Location = new System.Drawing.Point(Resources.IntConstants.Get(70384), Resources.IntConstants.Get(70388));
            layoutControlItem7.Name = Resources.StringTable.Get(281080);
            layoutControlItem7.Size = new System.Drawing.Size(Resources.IntConstants.Get(70392), Resources.IntConstants.Get(70396));
            layoutControlItem7.Text = Resources.StringTable.Get(281053);
            layoutControlItem7.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70400), Resources.IntConstants.Get(70404));
            dxtDate_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            dxtDate_Start.HelpText = "";
            dxtDate_Start.IsChanged = Resources.IntConstants.Get(70408) != 0;
            dxtDate_Start.LabelLength = Resources.IntConstants.Get(70412);
            dxtDate_Start.LabelText = "";
            dxtDate_Start.Location = new System.Drawing.Point(Resources.IntConstants.Get(70416), Resources.IntConstants.Get(70420));
            dxtDate_Start.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70424), Resources.IntConstants.Get(70428), Resources.IntConstants.Get(70432), Resources.IntConstants.Get(70436));
            dxtDate_Start.Name = Resources.StringTable.Get(1497);
            dxtDate_Start.Size = new System.Drawing.Size(Resources.IntConstants.Get(70440), Resources.IntConstants.Get(70444));
            dxtDate_Start.TabIndex = Resources.IntConstants.Get(70448);
            layoutControlItem8.Control = dxtDate_Start;
            layoutControlItem8.CustomizationFormText = Resources.StringTable.Get(281121);
            layoutControlItem8.Location = new System.Drawing.Point(Resources.IntConstants.Get(70452), Resources.IntConstants.Get(70456));
            layoutControlItem8.Name = Resources.StringTable.Get(281150);
            layoutControlItem8.Size = new System.Drawing.Size(Resources.IntConstants.Get(70460), Resources.IntConstants.Get(70464));
            layoutControlItem8.Text = Resources.StringTable.Get(281121);
            layoutControlItem8.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70468), Resources.IntConstants.Get(70472));
            txtComment.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(70476);
            txtComment.HelpText = "";
            txtComment.LabelLength = Resources.IntConstants.Get(70480);
            txtComment.LabelText = "";
            txtComment.Location = new System.Drawing.Point(Resources.IntConstants.Get(70484), Resources.IntConstants.Get(70488));
            txtComment.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70492), Resources.IntConstants.Get(70496), Resources.IntConstants.Get(70500), Resources.IntConstants.Get(70504));
            txtComment.Name = Resources.StringTable.Get(8815);
            txtComment.Size = new System.Drawing.Size(Resources.IntConstants.Get(70508), Resources.IntConstants.Get(70512));
            txtComment.TabIndex = Resources.IntConstants.Get(70516);
            layoutControlItem9.Control = txtComment;
            layoutControlItem9.CustomizationFormText = Resources.StringTable.Get(279690);
            layoutControlItem9.Location = new System.Drawing.Point(Resources.IntConstants.Get(70520), Resources.IntConstants.Get(70524));
            layoutControlItem9.Name = Resources.StringTable.Get(281187);
            layoutControlItem9.Size = new System.Drawing.Size(Resources.IntConstants.Get(70528), Resources.IntConstants.Get(70532));
            layoutControlItem9.Text = Resources.StringTable.Get(279690);
            layoutControlItem9.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70536), Resources.IntConstants.Get(70540));
            tcbPR_ITEM_TYPE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            tcbPR_ITEM_TYPE.HelpText = "";
            tcbPR_ITEM_TYPE.IsChanged = Resources.IntConstants.Get(70544) != 0;
            tcbPR_ITEM_TYPE.LabelLength = Resources.IntConstants.Get(70548);
            tcbPR_ITEM_TYPE.LabelText = "";
            tcbPR_ITEM_TYPE.Location = new System.Drawing.Point(Resources.IntConstants.Get(70552), Resources.IntConstants.Get(70556));
            tcbPR_ITEM_TYPE.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70560), Resources.IntConstants.Get(70564), Resources.IntConstants.Get(70568), Resources.IntConstants.Get(70572));
            tcbPR_ITEM_TYPE.Name = Resources.StringTable.Get(281224);
            tcbPR_ITEM_TYPE.Size = new System.Drawing.Size(Resources.IntConstants.Get(70576), Resources.IntConstants.Get(70580));
            tcbPR_ITEM_TYPE.TabIndex = Resources.IntConstants.Get(70584);
            lbci_Short_Description.Control = tcbPR_ITEM_TYPE;
            lbci_Short_Description.CustomizationFormText = Resources.StringTable.Get(281261);
            lbci_Short_Description.Location = new System.Drawing.Point(Resources.IntConstants.Get(70588), Resources.IntConstants.Get(70592));
            lbci_Short_Description.Name = Resources.StringTable.Get(281284);
            lbci_Short_Description.Size = new System.Drawing.Size(Resources.IntConstants.Get(70596), Resources.IntConstants.Get(70600));
            lbci_Short_Description.Text = Resources.StringTable.Get(281261);
            lbci_Short_Description.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70604), Resources.IntConstants.Get(70608));
            tcbPR_ITEM_STATUS.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            tcbPR_ITEM_STATUS.HelpText = "";
            tcbPR_ITEM_STATUS.IsChanged = Resources.IntConstants.Get(70612) != 0;
            tcbPR_ITEM_STATUS.LabelLength = Resources.IntConstants.Get(70616);
            tcbPR_ITEM_STATUS.LabelText = "";
            tcbPR_ITEM_STATUS.Location = new System.Drawing.Point(Resources.IntConstants.Get(70620), Resources.IntConstants.Get(70624));
            tcbPR_ITEM_STATUS.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70628), Resources.IntConstants.Get(70632), Resources.IntConstants.Get(70636), Resources.IntConstants.Get(70640));
            tcbPR_ITEM_STATUS.Name = Resources.StringTable.Get(281335);
            tcbPR_ITEM_STATUS.Size = new System.Drawing.Size(Resources.IntConstants.Get(70644), Resources.IntConstants.Get(70648));
            tcbPR_ITEM_STATUS.TabIndex = Resources.IntConstants.Get(70652);
            layoutControlItem10.Control = tcbPR_ITEM_STATUS;
            layoutControlItem10.CustomizationFormText = Resources.StringTable.Get(281376);
            layoutControlItem10.Location = new System.Drawing.Point(Resources.IntConstants.Get(70656), Resources.IntConstants.Get(70660));
            layoutControlItem10.Name = Resources.StringTable.Get(281411);
            layoutControlItem10.Size = new System.Drawing.Size(Resources.IntConstants.Get(70664), Resources.IntConstants.Get(70668));
            layoutControlItem10.Text = Resources.StringTable.Get(281376);
            layoutControlItem10.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70672), Resources.IntConstants.Get(70676));
            chkIs_Completed.HelpText = "";
            chkIs_Completed.LabelLenght = Resources.IntConstants.Get(70680);
            chkIs_Completed.LabelText = "";
            chkIs_Completed.Location = new System.Drawing.Point(Resources.IntConstants.Get(70684), Resources.IntConstants.Get(70688));
            chkIs_Completed.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70692), Resources.IntConstants.Get(70696), Resources.IntConstants.Get(70700), Resources.IntConstants.Get(70704));
            chkIs_Completed.Name = Resources.StringTable.Get(8691);
            chkIs_Completed.Size = new System.Drawing.Size(Resources.IntConstants.Get(70708), Resources.IntConstants.Get(70712));
            chkIs_Completed.TabIndex = Resources.IntConstants.Get(70716);
            lbci_Long_Description.Control = chkIs_Completed;
            lbci_Long_Description.CustomizationFormText = Resources.StringTable.Get(281466);
            lbci_Long_Description.Location = new System.Drawing.Point(Resources.IntConstants.Get(70720), Resources.IntConstants.Get(70724));
            lbci_Long_Description.Name = Resources.StringTable.Get(281487);
            lbci_Long_Description.Size = new System.Drawing.Size(Resources.IntConstants.Get(70728), Resources.IntConstants.Get(70732));
            lbci_Long_Description.Text = Resources.StringTable.Get(281466);
            lbci_Long_Description.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70736), Resources.IntConstants.Get(70740));
            txtTractionType.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(70744);
            txtTractionType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtTractionType.HelpText = "";
            txtTractionType.LabelLength = Resources.IntConstants.Get(70748);
            txtTractionType.LabelText = "";
            txtTractionType.Location = new System.Drawing.Point(Resources.IntConstants.Get(70752), Resources.IntConstants.Get(70756));
            txtTractionType.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70760), Resources.IntConstants.Get(70764), Resources.IntConstants.Get(70768), Resources.IntConstants.Get(70772));
            txtTractionType.Name = Resources.StringTable.Get(281520);
            txtTractionType.Size = new System.Drawing.Size(Resources.IntConstants.Get(70776), Resources.IntConstants.Get(70780));
            txtTractionType.TabIndex = Resources.IntConstants.Get(70784);
            layoutControlItem11.Control = txtTractionType;
            layoutControlItem11.CustomizationFormText = Resources.StringTable.Get(281537);
            layoutControlItem11.Location = new System.Drawing.Point(Resources.IntConstants.Get(70788), Resources.IntConstants.Get(70792));
            layoutControlItem11.Name = Resources.StringTable.Get(281537);
            layoutControlItem11.Size = new System.Drawing.Size(Resources.IntConstants.Get(70796), Resources.IntConstants.Get(70800));
            layoutControlItem11.Text = Resources.StringTable.Get(281537);
            layoutControlItem11.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70804), Resources.IntConstants.Get(70808));
            txtCostType.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(70812);
            txtCostType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtCostType.HelpText = "";
            txtCostType.LabelLength = Resources.IntConstants.Get(70816);
            txtCostType.LabelText = "";
            txtCostType.Location = new System.Drawing.Point(Resources.IntConstants.Get(70820), Resources.IntConstants.Get(70824));
            txtCostType.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70828), Resources.IntConstants.Get(70832), Resources.IntConstants.Get(70836), Resources.IntConstants.Get(70840));
            txtCostType.Name = Resources.StringTable.Get(281568);
            txtCostType.Size = new System.Drawing.Size(Resources.IntConstants.Get(70844), Resources.IntConstants.Get(70848));
            txtCostType.TabIndex = Resources.IntConstants.Get(70852);
            layoutControlItem12.Control = txtCostType;
            layoutControlItem12.CustomizationFormText = Resources.StringTable.Get(281585);
            layoutControlItem12.Location = new System.Drawing.Point(Resources.IntConstants.Get(70856), Resources.IntConstants.Get(70860));
            layoutControlItem12.Name = Resources.StringTable.Get(281622);
            layoutControlItem12.Size = new System.Drawing.Size(Resources.IntConstants.Get(70864), Resources.IntConstants.Get(70868));
            layoutControlItem12.Text = Resources.StringTable.Get(281622);
            layoutControlItem12.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70872), Resources.IntConstants.Get(70876));
            txtMsg.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(70880);
            txtMsg.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtMsg.HelpText = "";
            txtMsg.LabelLength = Resources.IntConstants.Get(70884);
            txtMsg.LabelText = "";
            txtMsg.Location = new System.Drawing.Point(Resources.IntConstants.Get(70888), Resources.IntConstants.Get(70892));
            txtMsg.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70896), Resources.IntConstants.Get(70900), Resources.IntConstants.Get(70904), Resources.IntConstants.Get(70908));
            txtMsg.Name = Resources.StringTable.Get(281653);
            txtMsg.Size = new System.Drawing.Size(Resources.IntConstants.Get(70912), Resources.IntConstants.Get(70916));
            txtMsg.TabIndex = Resources.IntConstants.Get(70920);
            layoutControlItem27.Control = txtMsg;
            layoutControlItem27.CustomizationFormText = Resources.StringTable.Get(281670);
            layoutControlItem27.Location = new System.Drawing.Point(Resources.IntConstants.Get(70924), Resources.IntConstants.Get(70928));
            layoutControlItem27.Name = Resources.StringTable.Get(281670);
            layoutControlItem27.Size = new System.Drawing.Size(Resources.IntConstants.Get(70932), Resources.IntConstants.Get(70936));
            layoutControlItem27.Text = Resources.StringTable.Get(281670);
            layoutControlItem27.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(70940), Resources.IntConstants.Get(70944));
            txtCreate_User.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(70948);
            txtCreate_User.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtCreate_User.HelpText = "";
            txtCreate_User.LabelLength = Resources.IntConstants.Get(70952);
            txtCreate_User.LabelText = "";
            txtCreate_User.Location = new System.Drawing.Point(Resources.IntConstants.Get(70956), Resources.IntConstants.Get(70960));
            txtCreate_User.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(70964), Resources.IntConstants.Get(70968), Resources.IntConstants.Get(70972), Resources.IntConstants.Get(70976));
            txtCreate_User.Name = Resources.StringTable.Get(281701);
            txtCreate_User.Size = new System.Drawing.Size(Resources.IntConstants.Get(70980), Resources.IntConstants.Get(70984));
            txtCreate_User.TabIndex = Resources.IntConstants.Get(70988);
            layoutControlItem17.Control = txtCreate_User;
            layoutControlItem17.CustomizationFormText = Resources.StringTable.Get(281718);
            layoutControlItem17.Location = new System.Drawing.Point(Resources.IntConstants.Get(70992), Resources.IntConstants.Get(70996));
            layoutControlItem17.Name = Resources.StringTable.Get(281718);
            layoutControlItem17.Size = new System.Drawing.Size(Resources.IntConstants.Get(71000), Resources.IntConstants.Get(71004));
            layoutControlItem17.Text = Resources.StringTable.Get(281718);
            layoutControlItem17.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71008), Resources.IntConstants.Get(71012));
            txtLast_Update_User.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(71016);
            txtLast_Update_User.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtLast_Update_User.HelpText = "";
            txtLast_Update_User.LabelLength = Resources.IntConstants.Get(71020);
            txtLast_Update_User.LabelText = "";
            txtLast_Update_User.Location = new System.Drawing.Point(Resources.IntConstants.Get(71024), Resources.IntConstants.Get(71028));
            txtLast_Update_User.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71032), Resources.IntConstants.Get(71036), Resources.IntConstants.Get(71040), Resources.IntConstants.Get(71044));
            txtLast_Update_User.Name = Resources.StringTable.Get(281749);
            txtLast_Update_User.Size = new System.Drawing.Size(Resources.IntConstants.Get(71048), Resources.IntConstants.Get(71052));
            txtLast_Update_User.TabIndex = Resources.IntConstants.Get(71056);
            layoutControlItem26.Control = txtLast_Update_User;
            layoutControlItem26.CustomizationFormText = Resources.StringTable.Get(281766);
            layoutControlItem26.Location = new System.Drawing.Point(Resources.IntConstants.Get(71060), Resources.IntConstants.Get(71064));
            layoutControlItem26.Name = Resources.StringTable.Get(281766);
            layoutControlItem26.Size = new System.Drawing.Size(Resources.IntConstants.Get(71068), Resources.IntConstants.Get(71072));
            layoutControlItem26.Text = Resources.StringTable.Get(281766);
            layoutControlItem26.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71076), Resources.IntConstants.Get(71080));
            numUSD_Budget.HelpText = "";
            numUSD_Budget.IsChanged = Resources.IntConstants.Get(71084) != 0;
            numUSD_Budget.LabelLength = Resources.IntConstants.Get(71088);
            numUSD_Budget.LabelText = "";
            numUSD_Budget.Location = new System.Drawing.Point(Resources.IntConstants.Get(71092), Resources.IntConstants.Get(71096));
            numUSD_Budget.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71100), Resources.IntConstants.Get(71104), Resources.IntConstants.Get(71108), Resources.IntConstants.Get(71112));
            numUSD_Budget.Max = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71116)));
            numUSD_Budget.Min = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71120)));
            numUSD_Budget.Name = Resources.StringTable.Get(281797);
            numUSD_Budget.Size = new System.Drawing.Size(Resources.IntConstants.Get(71124), Resources.IntConstants.Get(71128));
            numUSD_Budget.TabIndex = Resources.IntConstants.Get(71132);
            layoutControlItem16.Control = numUSD_Budget;
            layoutControlItem16.CustomizationFormText = Resources.StringTable.Get(281816);
            layoutControlItem16.Location = new System.Drawing.Point(Resources.IntConstants.Get(71136), Resources.IntConstants.Get(71140));
            layoutControlItem16.Name = Resources.StringTable.Get(281816);
            layoutControlItem16.Size = new System.Drawing.Size(Resources.IntConstants.Get(71144), Resources.IntConstants.Get(71148));
            layoutControlItem16.Text = Resources.StringTable.Get(281816);
            layoutControlItem16.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71152), Resources.IntConstants.Get(71156));
            numUSD_Actual.HelpText = "";
            numUSD_Actual.IsChanged = Resources.IntConstants.Get(71160) != 0;
            numUSD_Actual.LabelLength = Resources.IntConstants.Get(71164);
            numUSD_Actual.LabelText = "";
            numUSD_Actual.Location = new System.Drawing.Point(Resources.IntConstants.Get(71168), Resources.IntConstants.Get(71172));
            numUSD_Actual.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71176), Resources.IntConstants.Get(71180), Resources.IntConstants.Get(71184), Resources.IntConstants.Get(71188));
            numUSD_Actual.Max = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71192)));
            numUSD_Actual.Min = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71196)));
            numUSD_Actual.Name = Resources.StringTable.Get(281849);
            numUSD_Actual.Size = new System.Drawing.Size(Resources.IntConstants.Get(71200), Resources.IntConstants.Get(71204));
            numUSD_Actual.TabIndex = Resources.IntConstants.Get(71208);
            layoutControlItem18.Control = numUSD_Actual;
            layoutControlItem18.CustomizationFormText = Resources.StringTable.Get(281868);
            layoutControlItem18.Location = new System.Drawing.Point(Resources.IntConstants.Get(71212), Resources.IntConstants.Get(71216));
            layoutControlItem18.Name = Resources.StringTable.Get(281868);
            layoutControlItem18.Size = new System.Drawing.Size(Resources.IntConstants.Get(71220), Resources.IntConstants.Get(71224));
            layoutControlItem18.Text = Resources.StringTable.Get(281868);
            layoutControlItem18.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71228), Resources.IntConstants.Get(71232));
            numRevenue.HelpText = "";
            numRevenue.IsChanged = Resources.IntConstants.Get(71236) != 0;
            numRevenue.LabelLength = Resources.IntConstants.Get(71240);
            numRevenue.LabelText = "";
            numRevenue.Location = new System.Drawing.Point(Resources.IntConstants.Get(71244), Resources.IntConstants.Get(71248));
            numRevenue.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71252), Resources.IntConstants.Get(71256), Resources.IntConstants.Get(71260), Resources.IntConstants.Get(71264));
            numRevenue.Max = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71268)));
            numRevenue.Min = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71272)));
            numRevenue.Name = Resources.StringTable.Get(281901);
            numRevenue.Size = new System.Drawing.Size(Resources.IntConstants.Get(71276), Resources.IntConstants.Get(71280));
            numRevenue.TabIndex = Resources.IntConstants.Get(71284);
            layoutControlItem19.Control = numRevenue;
            layoutControlItem19.CustomizationFormText = Resources.StringTable.Get(281920);
            layoutControlItem19.Location = new System.Drawing.Point(Resources.IntConstants.Get(71288), Resources.IntConstants.Get(71292));
            layoutControlItem19.Name = Resources.StringTable.Get(281920);
            layoutControlItem19.Size = new System.Drawing.Size(Resources.IntConstants.Get(71296), Resources.IntConstants.Get(71300));
            layoutControlItem19.Text = Resources.StringTable.Get(281920);
            layoutControlItem19.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71304), Resources.IntConstants.Get(71308));
            numBudig.HelpText = "";
            numBudig.IsChanged = Resources.IntConstants.Get(71312) != 0;
            numBudig.LabelLength = Resources.IntConstants.Get(71316);
            numBudig.LabelText = "";
            numBudig.Location = new System.Drawing.Point(Resources.IntConstants.Get(71320), Resources.IntConstants.Get(71324));
            numBudig.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71328), Resources.IntConstants.Get(71332), Resources.IntConstants.Get(71336), Resources.IntConstants.Get(71340));
            numBudig.Max = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71344)));
            numBudig.Min = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71348)));
            numBudig.Name = Resources.StringTable.Get(281953);
            numBudig.Size = new System.Drawing.Size(Resources.IntConstants.Get(71352), Resources.IntConstants.Get(71356));
            numBudig.TabIndex = Resources.IntConstants.Get(71360);
            layoutControlItem20.Control = numBudig;
            layoutControlItem20.CustomizationFormText = Resources.StringTable.Get(281972);
            layoutControlItem20.Location = new System.Drawing.Point(Resources.IntConstants.Get(71364), Resources.IntConstants.Get(71368));
            layoutControlItem20.Name = Resources.StringTable.Get(281972);
            layoutControlItem20.Size = new System.Drawing.Size(Resources.IntConstants.Get(71372), Resources.IntConstants.Get(71376));
            layoutControlItem20.Text = Resources.StringTable.Get(281972);
            layoutControlItem20.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71380), Resources.IntConstants.Get(71384));
            numActual.HelpText = "";
            numActual.IsChanged = Resources.IntConstants.Get(71388) != 0;
            numActual.LabelLength = Resources.IntConstants.Get(71392);
            numActual.LabelText = "";
            numActual.Location = new System.Drawing.Point(Resources.IntConstants.Get(71396), Resources.IntConstants.Get(71400));
            numActual.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71404), Resources.IntConstants.Get(71408), Resources.IntConstants.Get(71412), Resources.IntConstants.Get(71416));
            numActual.Max = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71420)));
            numActual.Min = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(71424)));
            numActual.Name = Resources.StringTable.Get(282005);
            numActual.Size = new System.Drawing.Size(Resources.IntConstants.Get(71428), Resources.IntConstants.Get(71432));
            numActual.TabIndex = Resources.IntConstants.Get(71436);
            layoutControlItem15.Control = numActual;
            layoutControlItem15.CustomizationFormText = Resources.StringTable.Get(282024);
            layoutControlItem15.Location = new System.Drawing.Point(Resources.IntConstants.Get(71440), Resources.IntConstants.Get(71444));
            layoutControlItem15.Name = Resources.StringTable.Get(282024);
            layoutControlItem15.Size = new System.Drawing.Size(Resources.IntConstants.Get(71448), Resources.IntConstants.Get(71452));
            layoutControlItem15.Text = Resources.StringTable.Get(282024);
            layoutControlItem15.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71456), Resources.IntConstants.Get(71460));
            txtLast_Update_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtLast_Update_Date.HelpText = "";
            txtLast_Update_Date.IsChanged = Resources.IntConstants.Get(71464) != 0;
            txtLast_Update_Date.LabelLength = Resources.IntConstants.Get(71468);
            txtLast_Update_Date.LabelText = "";
            txtLast_Update_Date.Location = new System.Drawing.Point(Resources.IntConstants.Get(71472), Resources.IntConstants.Get(71476));
            txtLast_Update_Date.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71480), Resources.IntConstants.Get(71484), Resources.IntConstants.Get(71488), Resources.IntConstants.Get(71492));
            txtLast_Update_Date.Name = Resources.StringTable.Get(282057);
            txtLast_Update_Date.Size = new System.Drawing.Size(Resources.IntConstants.Get(71496), Resources.IntConstants.Get(71500));
            txtLast_Update_Date.TabIndex = Resources.IntConstants.Get(71504);
            layoutControlItem24.Control = txtLast_Update_Date;
            layoutControlItem24.CustomizationFormText = Resources.StringTable.Get(282074);
            layoutControlItem24.Location = new System.Drawing.Point(Resources.IntConstants.Get(71508), Resources.IntConstants.Get(71512));
            layoutControlItem24.Name = Resources.StringTable.Get(282074);
            layoutControlItem24.Size = new System.Drawing.Size(Resources.IntConstants.Get(71516), Resources.IntConstants.Get(71520));
            layoutControlItem24.Text = Resources.StringTable.Get(282074);
            layoutControlItem24.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71524), Resources.IntConstants.Get(71528));
            txtCreate_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtCreate_Date.HelpText = "";
            txtCreate_Date.IsChanged = Resources.IntConstants.Get(71532) != 0;
            txtCreate_Date.LabelLength = Resources.IntConstants.Get(71536);
            txtCreate_Date.LabelText = "";
            txtCreate_Date.Location = new System.Drawing.Point(Resources.IntConstants.Get(71540), Resources.IntConstants.Get(71544));
            txtCreate_Date.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71548), Resources.IntConstants.Get(71552), Resources.IntConstants.Get(71556), Resources.IntConstants.Get(71560));
            txtCreate_Date.Name = Resources.StringTable.Get(282105);
            txtCreate_Date.Size = new System.Drawing.Size(Resources.IntConstants.Get(71564), Resources.IntConstants.Get(71568));
            txtCreate_Date.TabIndex = Resources.IntConstants.Get(71572);
            layoutControlItem25.Control = txtCreate_Date;
            layoutControlItem25.CustomizationFormText = Resources.StringTable.Get(282122);
            layoutControlItem25.Location = new System.Drawing.Point(Resources.IntConstants.Get(71576), Resources.IntConstants.Get(71580));
            layoutControlItem25.Name = Resources.StringTable.Get(282122);
            layoutControlItem25.Size = new System.Drawing.Size(Resources.IntConstants.Get(71584), Resources.IntConstants.Get(71588));
            layoutControlItem25.Text = Resources.StringTable.Get(282122);
            layoutControlItem25.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71592), Resources.IntConstants.Get(71596));
            dxtLast_Update_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            dxtLast_Update_Date.HelpText = "";
            dxtLast_Update_Date.IsChanged = Resources.IntConstants.Get(71600) != 0;
            dxtLast_Update_Date.LabelLength = Resources.IntConstants.Get(71604);
            dxtLast_Update_Date.LabelText = "";
            dxtLast_Update_Date.Location = new System.Drawing.Point(Resources.IntConstants.Get(71608), Resources.IntConstants.Get(71612));
            dxtLast_Update_Date.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71616), Resources.IntConstants.Get(71620), Resources.IntConstants.Get(71624), Resources.IntConstants.Get(71628));
            dxtLast_Update_Date.Name = Resources.StringTable.Get(282153);
            dxtLast_Update_Date.Size = new System.Drawing.Size(Resources.IntConstants.Get(71632), Resources.IntConstants.Get(71636));
            dxtLast_Update_Date.TabIndex = Resources.IntConstants.Get(71640);
            layoutControlItem23.Control = dxtLast_Update_Date;
            layoutControlItem23.CustomizationFormText = Resources.StringTable.Get(282170);
            layoutControlItem23.Location = new System.Drawing.Point(Resources.IntConstants.Get(71644), Resources.IntConstants.Get(71648));
            layoutControlItem23.Name = Resources.StringTable.Get(282170);
            layoutControlItem23.Size = new System.Drawing.Size(Resources.IntConstants.Get(71652), Resources.IntConstants.Get(71656));
            layoutControlItem23.Text = Resources.StringTable.Get(282170);
            layoutControlItem23.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71660), Resources.IntConstants.Get(71664));
            txtProject_Name.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.Get(71668);
            txtProject_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtProject_Name.HelpText = "";
            txtProject_Name.LabelLength = Resources.IntConstants.Get(71672);
            txtProject_Name.LabelText = "";
            txtProject_Name.Location = new System.Drawing.Point(Resources.IntConstants.Get(71676), Resources.IntConstants.Get(71680));
            txtProject_Name.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71684));
            txtProject_Name.Name = Resources.StringTable.Get(282201);
            txtProject_Name.Size = new System.Drawing.Size(Resources.IntConstants.Get(71688), Resources.IntConstants.Get(71692));
            txtProject_Name.TabIndex = Resources.IntConstants.Get(71696);
            layoutControlItem6.Control = txtProject_Name;
            layoutControlItem6.CustomizationFormText = Resources.StringTable.Get(282244);
            layoutControlItem6.Location = new System.Drawing.Point(Resources.IntConstants.Get(71700), Resources.IntConstants.Get(71704));
            layoutControlItem6.Name = Resources.StringTable.Get(282263);
            layoutControlItem6.Size = new System.Drawing.Size(Resources.IntConstants.Get(71708), Resources.IntConstants.Get(71712));
            layoutControlItem6.Text = Resources.StringTable.Get(282244);
            layoutControlItem6.TextSize = new System.Drawing.Size(Resources.IntConstants.Get(71716), Resources.IntConstants.Get(71720));
            base.AutoScaleDimensions = new System.Drawing.SizeF(Resources.IntConstants.FloatResources(71724), Resources.IntConstants.FloatResources(71728));
            base.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Resources.IntConstants.Get(71732);
            base.ClientSize = new System.Drawing.Size(Resources.IntConstants.Get(71736), Resources.IntConstants.Get(71740));
            base.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(71744), Resources.IntConstants.Get(71748), Resources.IntConstants.Get(71752), Resources.IntConstants.Get(71756));
            base.Name = Resources.StringTable.Get(282320);
            Text = Resources.StringTable.Get(282320);
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(Resources.IntConstants.Get(71760) != 0);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Detail).EndInit();
            layoutControl_Detail.ResumeLayout(Resources.IntConstants.Get(71764) != 0);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Detail).EndInit();
            ((System.ComponentModel.ISupportInitialize)lbci_Project_Code).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)lbci_Short_Description).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)lbci_Long_Description).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            base.ResumeLayout(Resources.IntConstants.Get(71768) != 0);
        }

        /// <summary>
        /// These numeric and text editors are declared after InitializeComponent, but field order
        /// has no effect in C#. They are created there and bound in BinControls like the fields
        /// above.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom numActual;
        private GARRERIA.Base.Controls.GARRERIANumericCom numBudig;
        private GARRERIA.Base.Controls.GARRERIANumericCom numRevenue;
        private GARRERIA.Base.Controls.GARRERIANumericCom numUSD_Actual;
        private GARRERIA.Base.Controls.GARRERIANumericCom numUSD_Budget;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCostType;
        /// <summary>
        /// Like txtCostType, this editor is bound through its Textbox to its own column entry and
        /// hosted by its own layout item.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtTractionType;
    }
}
