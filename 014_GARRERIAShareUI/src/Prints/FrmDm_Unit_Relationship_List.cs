/*
 * Lists Dm_Unit_Relationship records in a grid form derived from FrmDataList. LoadData chooses the
 * business object, and BindGrid builds the grid from that object's DataSet and adds four columns.
 * Two overrides name the detail editor and the edit-list type. Both constructors run the same
 * setup sequence.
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
    public class FrmDm_Unit_Relationship_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        
        public FrmDm_Unit_Relationship_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Unit_Relationship")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so LoadData must already have set it by the time the
            // constructor body runs.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// The DataSet, table name, condition, value and allowempty flag go straight to the base
        /// constructor. The setup steps after that match the single-argument constructor.
        /// </summary>
        public FrmDm_Unit_Relationship_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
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
            // Owned components are released only on explicit disposal, not on the finalizer path.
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
            this.Text = "FrmDm_Unit_Relationship_List";
            this.Name = "FrmDm_Unit_Relationship_List";
        }

        #endregion

        //Lấy dữ liệu
        public override void LoadData()
        {
            // In SELECT mode the business object wraps this form's DataSet, which the second
            // constructor lets a caller supply. Any other mode builds it from GARRERIAMain alone.
            if (this.Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Unit_Relationship(this.GARRERIAMain, this.DataSet);
                return;
            }
            DataObject = new Dm_Unit_Relationship(this.GARRERIAMain);
        }

        //Liên kết lưới
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Only the ID column gets true as the second argument.
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_RELATIONSHIP_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_RELATIONSHIP_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            
            grid.BindData();
        }

        //Chỉ định frmDataEditDetail cần hiển thị chi tiết
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Each call replaces frmDataEditDetail with a new editor, passing isnew, id and this
            // list's Condition.
            frmDataEditDetail = new FrmDm_Unit_Relationship_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }


        //Chỉ định frmDataEditList cần hiển thị
        public override Type GetFrmDicEditList(string tablename)
        {
            // The type is looked up by table name in GetTypeDic rather than fixed here.
            return GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
