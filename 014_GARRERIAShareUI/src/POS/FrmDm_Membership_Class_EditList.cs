/*
 * Shows membership classes in an editable grid. LoadData builds the data object with an empty
 * condition. BindGrid lays out the ID, name, active, user and point-to-amount columns. The
 * GetFrmDic overrides resolve the list and detail form types for a table name through GetTypeDic.
 * The constructor hides the footer text, configures the grid and loads the layout, but does not
 * call BindGrid itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Membership_Class_EditList : FrmDataEditList
    {
        private IContainer components;

        public FrmDm_Membership_Class_EditList()
        {
            InitializeComponent();
        }
        public FrmDm_Membership_Class_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            // An empty condition is passed, so this form is built over an unfiltered data object.
            DataObject = new Dm_Membership_Class(GARRERIAMain, string.Empty);
        }

        public override void BindGrid()
        {
            // DECIMAL_AMOUNT is read on every bind, so the amount column follows the current
            // system setting; the (int) unboxing needs a boxed int.
            int decimalPlace = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The flag is true only for the ID column and false for the other text columns.
            Grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_ID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_NAME"), false);
            Grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            Grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("POINT_TO_AMOUNT"),decimalPlace);
            Grid.BindData();
        }

        /// <summary>
        /// Maps a table name to the list form type used when a lookup opens from this grid.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "FrmDm_Membership_Class_EditList";
            Name = "FrmDm_Membership_Class_EditList";
        }
    }
}
