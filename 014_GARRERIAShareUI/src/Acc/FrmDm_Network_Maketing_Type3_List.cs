/*
 * Lists Dm_Network_Maketing_Type3 rows in a grid and opens the detail form for adding or editing
 * one. The first constructor names the table DM_NETWORK_MAKETING_TYPE3 for the base list. The
 * second passes a DataSet, table name, condition, value and empty-allowed flag instead. LoadData
 * picks the business object by Mode, so SELECT mode works on base.DataSet. Both constructors run
 * BindGrid, ConfigGrid, ConfigAction and LoadLayout in that same order.
 */
namespace GARRERIA.ShareUI.Acc
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareBusiness.Acc;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FrmDm_Network_Maketing_Type3_List : FrmDataList
    {
        private IContainer components;

        public FrmDm_Network_Maketing_Type3_List()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// BindGrid builds the grid columns before the base grid and action configuration and the
        /// layout load run.
        /// </summary>
        public FrmDm_Network_Maketing_Type3_List(GARRERIAMain ftsmain) : base(ftsmain, "DM_NETWORK_MAKETING_TYPE3")
        {
            this.InitializeComponent();
            this.BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        /// <summary>
        /// The caller's DataSet, table name, condition, value and empty-allowed flag go to the base
        /// list, which pairs with the SELECT branch of LoadData.
        /// </summary>
        public FrmDm_Network_Maketing_Type3_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            this.InitializeComponent();
            this.BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        /// <summary>
        /// In SELECT mode the business object wraps base.DataSet. In any other mode it is built
        /// from the main object alone.
        /// </summary>
        public override void LoadData()
        {
            if (base.Mode == ListMode.SELECT)
            {
                base.DataObject = new Dm_Network_Maketing_Type3(base.GARRERIAMain, base.DataSet);
            }
            else
            {
                base.DataObject = new Dm_Network_Maketing_Type3(base.GARRERIAMain);
            }
        }

        /// <summary>
        /// The column set matches the edit list, with ID, name, USER_ID and an ACTIVE check column,
        /// and BindData runs after all of them.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE3_ID"), true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE3_NAME"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("USER_ID"), false);
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo("ACTIVE"));
            this.grid.BindData();
        }

        /// <summary>
        /// The detail form receives this list as its parent, true for save-and-close, the key and
        /// the base Condition. It is stored in frmDataEditDetail instead of being returned.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            this.frmDataEditDetail = new FrmDm_Network_Maketing_Type3_EditDetail(base.GARRERIAMain, this, isnew, true, id, base.Condition);
        }

        /// <summary>
        /// The editable-list form type for a table comes from GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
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
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDm_Network_Maketing_Type3_List";
            base.Name = "FrmDm_Network_Maketing_Type3_List";
        }
    }
}
