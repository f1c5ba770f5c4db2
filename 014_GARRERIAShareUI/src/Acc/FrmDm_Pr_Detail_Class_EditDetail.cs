/*
 * An edit form for one detail class record. The constructor stores whether the record is new, the
 * parent list form and the record id. It then builds the controls and binds the class number,
 * name, type combo and three checkboxes to columns of the DataObject table. Finally it either
 * starts a new record or loads the existing one by id, so the bound controls show that row.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Pr_Detail_Class_EditDetail : FrmDataEditDetail
    {
        public FrmDm_Pr_Detail_Class_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before the setup calls because SetControls
        /// and the final branch read FlagNew and IdValue.
        /// </summary>
        public FrmDm_Pr_Detail_Class_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,
                                                object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // A new record goes to NewRecord; otherwise the row matching IdValue is loaded into
            // DataObject's data set that the controls are bound to.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        /// <summary>
        /// Each binding path is DataObject.TableName followed by a column name, such as ".OfBank".
        /// Checkboxes bind their EditValue, while the text boxes and the combo bind their Text.
        /// </summary>
        public override void BinControls()
        {
            txt_Pr_Detail_ClassNo.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                                                           DataObject.TableName + ".Pr_Detail_ClassNo");
            txt_Pr_Detail_ClassName.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                                                             DataObject.TableName + ".Pr_Detail_ClassName");
            chk_Flag2.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsDirDetail");
            chk_Flag.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsChangeHP");
            cbo_Pr_Detail_TypeNo.ComboBox.DataBindings.Add("Text", DataObject.DataSet,
                                                           DataObject.TableName + ".Pr_Detail_TypeNo");
            chk_OfBank.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".OfBank");

        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Class(GARRERIAMain, true);
        }

        /// <summary>
        /// Field lengths come from the table's field info. Only for a new record is the class
        /// number box also given the data table and table name. The class number box gets initial
        /// focus, and the combo is filled from the detail type list.
        /// </summary>
        public override void SetControls()
        {
            txt_Pr_Detail_ClassNo.SetCase(true);
            txt_Pr_Detail_ClassNo.SetTextLength(DataObject.GetFieldInfo("Pr_Detail_ClassNo"));
            if (FlagNew) txt_Pr_Detail_ClassNo.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            txt_Pr_Detail_ClassName.SetTextLength(DataObject.GetFieldInfo("Pr_Detail_ClassName"));
            FocusControl = txt_Pr_Detail_ClassNo;


            cbo_Pr_Detail_TypeNo.Set(PrDetailType.GetPrDetailTypeList(GARRERIAMain));
        }

        public override void LayoutItems()
        {
            var l = new GARRERIA.Base.Layout.FlowLayout
                        {
                            ContainerControl = panelmain,
                            TopMargin = 10,
                            BottomMargin = 10,
                            HorzNearMargin = 10,
                            VGap = 8,
                            HGap = 12,
                            AutoLayout = true,
                            AutoHeight = true,
                            Alignment = GARRERIA.Base.Layout.FlowAlignment.TopLeft
                        };
        }

        /// <summary>
        /// The save-and-new button is shown only for new records. The type combo is visible only
        /// when the Is4HP system variable is true; the unboxing cast throws if that variable is
        /// null or not a bool.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {   
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            if ((bool)ftsmain.SystemVars.GetSystemVar("Is4HP"))
            {
                cbo_Pr_Detail_TypeNo.Visible = true; ;
            }
            else
            {
                cbo_Pr_Detail_TypeNo.Visible = false; 
            }



        }

        /// <summary>
        /// The class number is editable only for new records, so an existing record's number cannot
        /// be changed in this form.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
                txt_Pr_Detail_ClassNo.Enabled = false;
            else
                txt_Pr_Detail_ClassNo.Enabled = true;
        }

        /// <summary>
        /// Dictionary list and edit form types are resolved by table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void _03_T_0_GroupBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
    }
}
