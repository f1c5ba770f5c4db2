using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// One test category (DM_CATEGORIES_TEST). No file of the first commit holds this form
    /// (GetTypeDicPos names it); written as FrmDm_Construction_EditDetail beside it, with the
    /// fields of Dm_Categories_Test.
    /// </summary>
    public class FrmDm_Categories_Test_EditDetail : FrmDataEditDetail
    {
        private GARRERIATextCom txtCategories_Test_Id;
        private GARRERIATextCom txtCategories_Test_Name;
        private GARRERIATextCom txtComments;
        private GARRERIACheckCom chkActive;

        public FrmDm_Categories_Test_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Categories_Test_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id,
                                                String condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            BinControls();
            SetControls();

            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        public override void BinControls()
        {
            txtCategories_Test_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CATEGORIES_TEST_ID");
            txtCategories_Test_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CATEGORIES_TEST_NAME");
            txtComments.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        public override void LoadData()
        {
            DataObject = new Dm_Categories_Test(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            txtCategories_Test_Id.SetCase(true);
            txtCategories_Test_Id.SetTextLength(DataObject.GetFieldInfo("CATEGORIES_TEST_ID"));
            txtCategories_Test_Name.SetTextLength(DataObject.GetFieldInfo("CATEGORIES_TEST_NAME"));
            FocusControl = txtCategories_Test_Id;
        }

        private void InitializeComponent()
        {
            this.txtCategories_Test_Id = new GARRERIATextCom();
            this.txtCategories_Test_Name = new GARRERIATextCom();
            this.txtComments = new GARRERIATextCom();
            this.chkActive = new GARRERIACheckCom();
            this.SuspendLayout();
            this.txtCategories_Test_Id.Name = "txtCategories_Test_Id";
            this.txtCategories_Test_Id.Dock = DockStyle.Top;
            this.txtCategories_Test_Name.Name = "txtCategories_Test_Name";
            this.txtCategories_Test_Name.Dock = DockStyle.Top;
            this.txtComments.Name = "txtComments";
            this.txtComments.Dock = DockStyle.Top;
            this.chkActive.Name = "chkActive";
            this.chkActive.Dock = DockStyle.Top;
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.txtComments);
            this.palMain.Controls.Add(this.txtCategories_Test_Name);
            this.palMain.Controls.Add(this.txtCategories_Test_Id);
            this.Name = "FrmDm_Categories_Test_EditDetail";
            this.ResumeLayout(false);
        }
    }
}
