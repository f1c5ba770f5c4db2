/*
 * Shows the Dm_Specialized records in a grid list form. Construction runs InitializeComponent,
 * then BindGrid, ConfigGrid and LoadLayout. LoadData uses Mode to decide how DataObject is built.
 * Opening a record goes through GetfrmDataEditDetail, which creates the edit form with this list
 * as its parent.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Specialized_List : FrmDataList
    {
        #region Base Members

        private System.ComponentModel.IContainer components = null;
        private string m_Condition = string.Empty;

        /// <summary>
        /// Builds only the form shell: no grid binding, grid configuration or layout loading
        /// happens here.
        /// </summary>
        public FrmDm_Specialized_List()
        {
            InitializeComponent();
        }

        public FrmDm_Specialized_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Specialized")
        {
            InitializeComponent();
            // BindGrid reads DataObject.DataSet and its field info, so DataObject must already
            // hold a Dm_Specialized object when this runs.
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public FrmDm_Specialized_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_Specialized", condition, val, allowempty)
        {
            // The literal "All" means no filter, so m_Condition becomes empty; any other value,
            // null included, is kept as given. The base constructor still receives the original
            // condition.
            if (condition == "All")
            {
                m_Condition = string.Empty;
            }
            else
            {
                m_Condition = condition;
            }

            InitializeComponent();
            BindGrid();
            ConfigGrid();
            // Unlike the two-argument constructor, this path also calls ConfigAction before the
            // layout loads.
            ConfigAction();
            LoadLayout();
        }
		#endregion

		public override void LoadData()
        {
            // In Update mode the business object wraps the form's DataSet and TableName, so the
            // grid edits that data; other modes build a standalone object from GARRERIAMain.
            if (Mode == ListMode.SELECT)
            {
                // Reached only when Mode is SELECT; the object is built over the form's DataSet
                // and TableName rather than from GARRERIAMain alone.
                DataObject = new Dm_Specialized(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new Dm_Specialized(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            // The grid is created over the object's table first, the five column setups configure
            // it, and BindData runs last.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("SpecializedID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SpecializedName"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Notes"), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Inactive"));
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The fourth argument is SaveandClose. isnew decides whether the edit form calls
            // NewRecord or loads the record by id.
            frmDataEditDetail = new FrmDm_Specialized_EditDetail(GARRERIAMain,
                                                         this,
                                                         isnew,
                                                         true,
                                                         id,
                                                         Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Phân loại dân tộc";
            this.Name = "Phân loại dân tộc";
        }
    }
}
