/*
 * Shows discount rows in an editable grid. LoadData creates an HT_Discount data object, and
 * BindGrid builds the grid from that object's dataset, table and field info, setting a type for
 * each column before binding. BindGrid reads DataObject, so LoadData must have run first. The
 * constructor that takes GARRERIAMain also configures the grid and restores its layout, while the
 * parameterless one only builds the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms.Design;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI;
using GARRERIA.ShareUI.Common;
using GARRERIA.ReportBase;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHt_Discount_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHt_Discount_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHt_Discount_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // Footer text is switched off before ConfigGrid runs, and SetTextFooter below only
            // ever clears the footer.
            ShowTextFooter = false;
            //Cap init grid
            ConfigGrid();
            LoadLayout(); //must call after ConfigGrid
        }

        /// <summary>
        /// Bind data to grid
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created on the data object's own dataset and table, so every column set
            // below must be a field of that table.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            //Grid in editgrid
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            // Business source choices come from the DM_PR_DETAIL table of the same dataset. The
            // combo shows PR_DETAIL_NAME and stores PR_DETAIL_ID, so that table must be loaded
            // together with the discounts.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("BUSINESS_SOURCE_ID"), DataObject.DataSet.Tables["DM_PR_DETAIL"], "PR_DETAIL_NAME", "PR_DETAIL_ID", ComboComType.NameOnly, true);
            // The discount type choices come from HotelEnum.DiscountTypeToBind for the current
            // GARRERIAMain.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DISCOUNT_TYPE"), HotelEnum.DiscountTypeToBind.GetDiscountTypeList(this.GARRERIAMain));
            // The amount is formatted with the TPSTVND setting of GARRERIAMain.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT"), this.GARRERIAMain.TPSTVND);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            // Binding comes last, after every column editor has been assigned.
            grid.BindData();
        }

        /// <summary>
        /// Phương thức khởi tạo dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // A fresh HT_Discount is created on each load without a supplied dataset, unlike the
            // list form in LIST mode.
            DataObject = new HT_Discount(GARRERIAMain);
        }

        /// <summary>
        /// Phương thức lấy dic
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the detail-edit form type for a lookup table name through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Phương thức lấy dic
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Phương thức thiết lập tổng trên footer (nếu có)
        /// </summary>
        public override void SetTextFooter()
        {
            // Every column falls to the default branch, so the footer text is set to empty
            // whatever column or cell is current.
            string tmp = grid.CurrentColumnName.ToUpper();
            string txtFoundRowTotal = grid.CurrentCellValue.ToString();
            switch (tmp)
            {
                default:
                    grid.SetTextFooter(string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHt_Discount_EditList";
            this.Name = "FrmHt_Discount_EditList";
        }
    }
}
