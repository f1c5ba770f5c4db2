/*
 * Presents Dm_Network_Maketing_Type4 rows in an editable grid with ID, name, user and active
 * columns. Footer text is turned off in the constructor before ConfigGrid and LoadLayout. BindGrid
 * creates the grid from DataObject's DataSet and table and defines the four columns. BindData is
 * called only after every column has been defined.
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
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FrmDm_Network_Maketing_Type4_EditList : FrmDataEditList
    {
        private IContainer components;

        public FrmDm_Network_Maketing_Type4_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Switching ShowTextFooter off first means ConfigGrid and LoadLayout both run with the
        /// footer disabled.
        /// </summary>
        public FrmDm_Network_Maketing_Type4_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.InitializeComponent();
            base.ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// The grid is created before any column is set. ACTIVE becomes a check column, and binding
        /// happens after all four columns.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE4_ID"), true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE4_NAME"), false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("USER_ID"), false);
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo("ACTIVE"));
            this.grid.BindData();
        }

        /// <summary>
        /// Only the main object is passed here, whereas the detail form adds a true argument.
        /// </summary>
        public override void LoadData()
        {
            base.DataObject = new Dm_Network_Maketing_Type4(base.GARRERIAMain);
        }

        /// <summary>
        /// The footer is cleared to an empty string no matter which cell is current.
        /// </summary>
        public override void SetTextFooter()
        {
            string fieldName = this.grid.CurrentColumnName.ToUpper();
            string input = this.grid.CurrentCellValue.ToString();
            this.grid.SetTextFooter(string.Empty);
        }

        /// <summary>
        /// Form types are found by table name via GetTypeDic.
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid comes from the base form, so only the container, scaling and names are set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDm_Network_Maketing_Type4_EditList";
            base.Name = "FrmDm_Network_Maketing_Type4_EditList";
        }
    }
}
