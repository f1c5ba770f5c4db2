/*
 * Shows HT_Commission rows in an editable grid. The constructor builds the designer parts, turns
 * off the footer text, configures the grid and loads the saved layout. BindGrid gives each column
 * an editor: lookup combos for business source and commission type, numbers for the commission, a
 * date, a check box, and plain text for the key and user. LoadData supplies the data object that
 * these calls read.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;
using GARRERIA.HotelUI;

// ReSharper disable InconsistentNaming
namespace GARRERIA.HotelUI.Hotel

{
    public class FrmHt_Commisson_EditList : FrmDataEditList
    {
        private IContainer components;

        public FrmHt_Commisson_EditList()
        {
            InitializeComponent();
        }

        public FrmHt_Commisson_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // The footer text is switched off before the grid is configured. SetTextFooter below
            // only writes empty text.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        public override void BindGrid()
        {
            // The grid is created over DataObject's table first, because each later column call
            // refers to a field of that table. BindData attaches the rows last.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            //Metadata tạm thế mồm!
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            // The stored BUSINESS_SOURCE_ID is shown as PR_DETAIL_NAME, taken from the
            // DM_PR_DETAIL table that is looked up by name in DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("BUSINESS_SOURCE_ID"),
                                     DataObject.DataSet.Tables["DM_PR_DETAIL"],
                                     "PR_DETAIL_NAME", "PR_DETAIL_ID",
                                     ComboComType.NameOnly, true);
            // Commission type choices come from the HotelEnum list, not from a table in the
            // DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("COMMISSION_TYPE"), HotelEnum.CommissionTypeToBind.GetCommissionTypeList(GARRERIAMain) );
            grid.SetNumberColumn(DataObject.GetFieldInfo("COMMISSION"), GARRERIAMain.TPSTVND);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }


        public override void LoadData()
        {
            DataObject = new HT_Commission(GARRERIAMain);
        }


        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }


        public override void SetTextFooter()
        {
            // Whatever cell is current, the footer is set to empty text.
            var columnName = grid.CurrentColumnName.ToUpper();
            var value = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Ht_Commisson_EditList";
            this.Name = "FrmDm_Ht_Commisson_EditList";

        }

        #endregion
    }
}
