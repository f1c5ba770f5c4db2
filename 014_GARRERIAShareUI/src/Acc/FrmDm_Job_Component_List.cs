/*
 * A grid list form for Dm_Job_Component records, built on FrmDataList. Both constructors run the
 * same setup in the same order: build the form, bind and configure the grid, configure actions,
 * then restore the saved layout. BindGrid reads DataObject, so it depends on LoadData having
 * already set it. Editing goes through a separate detail form, and dictionary edit lists are
 * resolved by table name.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using TypeHandles;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Job_Component_List : FrmDataList
    {
        private System.ComponentModel.Container components;

        public FrmDm_Job_Component_List(GARRERIAMain ftsmain):base(ftsmain,StringTable.Get(310791))
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// The caller supplies the DataSet, table name, filter condition, value and allowempty
        /// flag, and they go straight to the base class.
        /// </summary>
        public FrmDm_Job_Component_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(NumberTable.Get(71828), NumberTable.Get(71832));
            this.Text = StringTable.Get(310742);
            this.Name = StringTable.Get(310742);
        }
        /// <summary>
        /// When Mode matches the configured value, the business object is built over the form's
        /// existing DataSet so both work on the same tables; otherwise Dm_Job_Component creates its
        /// own data.
        /// </summary>
        public override void LoadData()
        {
            if ((int)Mode == NumberTable.Get(71836))
            {
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Job_Component(this.GARRERIAMain, this.DataSet);
            }
            else
            {
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Job_Component(this.GARRERIAMain);
            }
        }
        /// <summary>
        /// Every column flag is read from NumberTable and turned into a bool with != 0. The combo
        /// column takes its choices from another table in the same DataSet, so that table must
        /// already be loaded.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetIDTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(310615)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(310648)), NumberTable.Get(71840) != 0, NumberTable.Get(71844) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(309952)), this.DataObject.DataSet.Tables[StringTable.Get(310570)], StringTable.Get(309997), StringTable.Get(309952), (ComboComType)NumberTable.Get(71848), NumberTable.Get(71852) != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(1487)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1472)), NumberTable.Get(71856) != 0, NumberTable.Get(71860) != 0);
            // Data is bound only after every column has been set up.
            this.grid.BindData();
        }
        /// <summary>
        /// The detail form is stored in frmDataEditDetail instead of being returned. It receives
        /// this list form and the current Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new Acc.FrmDm_Job_Component_EditDetail(this.GARRERIAMain, this, isnew, NumberTable.Get(71864) != 0, id, this.Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
