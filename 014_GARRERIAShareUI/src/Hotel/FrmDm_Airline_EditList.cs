/*
 * Shows airlines from a Dm_Airline data object in an editable grid with ID, name, Active and user
 * ID columns. The constructor hides the footer, configures the grid and loads the layout, while
 * LoadData supplies the data object that BindGrid reads. Form types for related tables are
 * resolved by table name through GetTypeDic.
 */
namespace GARRERIA.ShareUI.Hotel
{
    using DevExpress.Data;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.ReportBase;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmDm_Airline_EditList : FrmDataEditList
    {
        /// <summary>
        /// Designer container, disposed together with the form.
        /// </summary>
        private IContainer components = null;

        public FrmDm_Airline_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor; order is designer setup, footer off, grid configuration, then
        /// layout.
        /// </summary>
        public FrmDm_Airline_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.InitializeComponent();
            base.ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            // AIRLINE_ID is the only column passed true, and ACTIVE is built as a check column
            // rather than text.
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("AIRLINE_ID"), true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("AIRLINE_NAME"), false);
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo("ACTIVE"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("USER_ID"), false);
            this.grid.BindData();
        }

        public override void LoadData()
        {
            // The data object is created from the main object alone, without the extra true
            // argument the detail form uses.
            base.DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Airline(base.GARRERIAMain);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Always clears the footer text, regardless of the current cell.
        /// </summary>
        public override void SetTextFooter()
        {
            string str = this.grid.CurrentColumnName.ToUpper();
            string str2 = this.grid.CurrentCellValue.ToString();
            this.grid.SetTextFooter(string.Empty);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDm_Airline_EditList";
            base.Name = "FrmDm_Airline_EditList";
        }
    }
}
