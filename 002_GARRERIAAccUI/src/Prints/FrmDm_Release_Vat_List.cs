using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Picks an issued VAT invoice (DM_RELEASE_VAT, Dm_Release_Vat) of a period, of one customer
    /// when one is given; the chosen row comes back in RetRow with OK.
    /// </summary>
    public class FrmDm_Release_Vat_List : GARRERIAForm
    {
        private GARRERIADateCom txtDay_Start;
        private GARRERIADateCom txtDay_End;
        private GARRERIAButton cmdFilter;
        private GARRERIAButton btnOk;
        private GARRERIADataGrid grid;
        private Dm_Release_Vat mRelease;
        private string mPrintsType;
        private string mPrDetailId;

        public FrmDm_Release_Vat_List()
        {
            InitializeComponent();
        }

        public FrmDm_Release_Vat_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string printstype, string condition, bool dialog, string pr_detail_id)
            : this(ftsmain, ds, printstype, pr_detail_id)
        {
        }

        public FrmDm_Release_Vat_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string printstype, string condition, string fields, bool dialog)
            : this(ftsmain, ds, printstype, null)
        {
        }

        private FrmDm_Release_Vat_List(GARRERIAMain ftsmain, DataSet ds, string printstype, string pr_detail_id)
            : base(ftsmain)
        {
            mPrintsType = printstype;
            mPrDetailId = pr_detail_id;
            InitializeComponent();
            mRelease = new Dm_Release_Vat(ftsmain, ds);
            txtDay_Start.DateTime.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            txtDay_End.DateTime.EditValue = DateTime.Today;
            Filter();
            LoadLayout();
        }

        public DataRow RetRow
        {
            get { return grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle); }
        }

        private void Filter()
        {
            DateTime daystart = Convert.ToDateTime(txtDay_Start.DateTime.EditValue);
            DateTime dayend = Convert.ToDateTime(txtDay_End.DateTime.EditValue);
            if (mPrDetailId == null)
            {
                mRelease.LoadReleaseVAT(daystart, dayend, mPrintsType);
            }
            else
            {
                mRelease.LoadReleaseVATFromSale(daystart, dayend, mPrintsType, mPrDetailId);
            }
            grid.CreateGrid(mRelease.DataTable);
            AccGrid.AddColumns(GARRERIAMain, grid, AccGrid.FieldsOf(mRelease.DataTable), mRelease.DataTable);
            grid.BindDataTable();
            grid.ViewGrid.OptionsBehavior.Editable = false;
        }

        private void cmdFilter_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (RetRow != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.txtDay_Start = new GARRERIADateCom();
            this.txtDay_End = new GARRERIADateCom();
            this.cmdFilter = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
            this.grid = new GARRERIADataGrid();
            this.SuspendLayout();
            this.txtDay_Start.Location = new System.Drawing.Point(5, 5);
            this.txtDay_Start.Size = new System.Drawing.Size(180, 20);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_End.Location = new System.Drawing.Point(190, 5);
            this.txtDay_End.Size = new System.Drawing.Size(180, 20);
            this.txtDay_End.Name = "txtDay_End";
            this.cmdFilter.Location = new System.Drawing.Point(380, 4);
            this.cmdFilter.Size = new System.Drawing.Size(75, 23);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Click += new EventHandler(this.cmdFilter_Click);
            this.btnOk.Location = new System.Drawing.Point(720, 4);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.grid.Location = new System.Drawing.Point(5, 32);
            this.grid.Size = new System.Drawing.Size(790, 400);
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Name = "grid";
            this.grid.DoubleClick += new EventHandler(this.btnOk_Click);
            this.Controls.Add(this.txtDay_Start);
            this.Controls.Add(this.txtDay_End);
            this.Controls.Add(this.cmdFilter);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grid);
            this.ClientSize = new System.Drawing.Size(800, 440);
            this.Name = "FrmDm_Release_Vat_List";
            this.ResumeLayout(false);
        }
    }
}
