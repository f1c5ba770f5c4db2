/*
 * Lists HT_COMMISSION rows in a grid and opens the commission edit dialog to add or change one.
 * Both constructors run the same chain: designer set-up, column binding, grid configuration,
 * toolbar actions and saved layout. The second constructor, for selection from a combo, takes the
 * caller's DataSet, table, condition, current value and whether an empty choice is allowed. Edits
 * go through FrmHt_Commisson_EditDetail, which receives this form as its parent and the list's
 * Condition.
 */
using System;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;

// ReSharper disable InconsistentNaming
namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHt_Commisson_List : FrmDataList
    {
        private IContainer components;
        /// <summary>
        /// Form view - dùng khi thiết kế trong form dialog
        /// </summary>
        public FrmHt_Commisson_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form dùng khi form and the form nhieu
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHt_Commisson_List(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_COMMISSION")
        {
            InitializeComponent();
            // Columns are bound before the grid and toolbar actions are configured, and the stored
            // layout is applied last, over the finished grid. BindGrid reads DataObject, which
            // LoadData creates.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Form dùng khi form or chon kieu combo - list
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public FrmHt_Commisson_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // In LIST mode the data object is built on the form's existing DataSet; otherwise
            // HT_Commission is created without one.
            if (Mode == ListMode.LIST)
                DataObject = new HT_Commission(GARRERIAMain, DataSet);
            else
                DataObject = new HT_Commission(GARRERIAMain);
        }


        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            //Metadata tạm thế mồm!
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            // The business source column shows only PR_DETAIL_NAME from DM_PR_DETAIL, while the
            // row stores PR_DETAIL_ID. The table is found by name in DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("BUSINESS_SOURCE_ID"),
                                     DataObject.DataSet.Tables["DM_PR_DETAIL"],
                                     "PR_DETAIL_NAME", "PR_DETAIL_ID",
                                     ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("COMMISSION_TYPE"), HotelEnum.CommissionTypeToBind.GetCommissionTypeList(GARRERIAMain) );
            // The commission column uses the TPSTVND decimal places of GARRERIAMain, matching the
            // numeric box in the edit dialog.
            grid.SetNumberColumn(DataObject.GetFieldInfo("COMMISSION"),GARRERIAMain.TPSTVND);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }

        /// <summary>
        /// Builds the single-record dialog. isnew chooses a blank or a loaded record, id is the key
        /// to load, true turns on save-and-close, and Condition is passed on unchanged.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmHt_Commisson_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        /// <summary>
        /// The table name is mapped through GetTypeDic to the form type that edits that dictionary
        /// as a list.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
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
            this.Text = "FrmDm_Ht_Commisson_List";
            this.Name = "FrmDm_Ht_Commisson_List";

        }
        #endregion
    }
}
