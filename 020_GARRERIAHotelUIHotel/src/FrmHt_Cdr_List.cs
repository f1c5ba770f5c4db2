using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareUI.Common;

// ReSharper disable InconsistentNaming
namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// List of recorded calls over the HT_CDR table. It has no editor form of its own.
    /// </summary>
    public class FrmHt_Cdr_List : FrmDataList
    {
        private IContainer components;
        /// <summary>
        /// Form view - dùng khi thiết kế trong form dialog
        /// </summary>
        public FrmHt_Cdr_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form dùng khi form and the form nhieu
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHt_Cdr_List(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_CDR")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so LoadData must have set it before this call. The grid
            // columns must exist before ConfigGrid runs.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            //May not be add Help here!
            toolbar.NewVisible = BarItemVisibility.Never;
            // New and Edit stay hidden and ShowFormEditor does nothing, so calls cannot be added
            // or edited from this list.
            toolbar.EditVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Form dùng khi form or chon kieu combo - list
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public FrmHt_Cdr_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            //May not be add Help here!
            toolbar.NewVisible = BarItemVisibility.Never;
            // Same toolbar rule as the single-argument constructor.
            toolbar.EditVisible = BarItemVisibility.Never;
        }

        public override void LoadData()
        {
            // In List mode the data object works on the form's DataSet. Otherwise it creates its
            // own.
            if (Mode == ListMode.LIST)
                DataObject = new Ht_Cdr(GARRERIAMain, DataSet);
            else
                DataObject = new Ht_Cdr(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            //Metadata tạm thế mồm!
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CALL_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("START_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DURATION"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE_EXTENSION"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CALLED"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CDR_DATA"), false);
            // AMOUNT uses GARRERIAMain.TPSTVND decimal places, while EXCHANGE_RATE is fixed at 2.
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_RATE"), 2);
            // DM_AREA_CODE and DM_CURRENCY must already be in the data object's DataSet, because
            // the DataTableCollection indexer returns null for a missing name.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("AREA_CODE_ID"),
                                     DataObject.DataSet.Tables["DM_AREA_CODE"],
                                     "AREA_CODE_NAME", "AREA_CODE_ID",
                                     ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CURRENCY_ID"),
                                     DataObject.DataSet.Tables["DM_CURRENCY"], "CURRENCY_NAME", "CURRENCY_ID",
                                     ComboComType.NameOnly, false);
            grid.BindData();
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Left empty so no editor opens from this list.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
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
            this.Text = "FrmHt_Cdr_List";
            this.Name = "FrmHt_Cdr_List";

        }
    }
}
