/*
 * Grid list form for Dm_Vat_Company records, built on FrmDataList. LoadData selects the business
 * object, and BindGrid lays out the ID, name, ACTIVE check and USER_ID columns over that object's
 * table. The overrides supply the detail and edit-list forms. The two constructors differ only in
 * what they hand to the base, and both then run the same setup steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

using DevExpress.XtraEditors;

using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;


namespace GARRERIA.ShareUI.Prints
{
    public class FrmDm_Vat_Company_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        
        public FrmDm_Vat_Company_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Vat_Company")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// The DataSet, table name, condition, value and allowempty flag go straight to the base
        /// constructor, and setup then matches the single-argument constructor.
        /// </summary>
        public FrmDm_Vat_Company_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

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

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmDm_Vat_Company_List";
            this.Name = "FrmDm_Vat_Company_List";
        }

        #endregion

        //Lấy dữ liệu
        public override void LoadData()
        {
            // Only SELECT mode hands the form's DataSet to Dm_Vat_Company. Every other mode
            // constructs it from GARRERIAMain alone.
            if (this.Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Vat_Company(this.GARRERIAMain, this.DataSet);
                return;
            }
            DataObject = new Dm_Vat_Company(this.GARRERIAMain);
        }

        //Liên kết lưới
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("VAT_COMPANY_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("VAT_COMPANY_NAME"), false);
            // ACTIVE is shown as a check column rather than as text.
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            
            // Binding runs once all four columns are defined.
            grid.BindData();
        }

        //Chỉ định frmDataEditDetail cần hiển thị chi tiết
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Condition is forwarded, so the editor receives the same condition string this list
            // was built with.
            frmDataEditDetail = new FrmDm_Vat_Company_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }


        //Chỉ định frmDataEditList cần hiển thị
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
