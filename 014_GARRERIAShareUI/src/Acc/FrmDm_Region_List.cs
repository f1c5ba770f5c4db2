/*
 * Lists region records in a grid on the shared data-list form and opens the region edit-detail
 * form for a chosen row. Both constructors build the form, bind the grid to the business object
 * held in DataObject, and then apply grid settings, actions and the saved layout, in that order.
 * In SELECT mode the business object works on the DataSet the caller passed in.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Systems;
using TypeHandles;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Region_List : GARRERIA.Base.Forms.FrmDataList
    {
        private Container components = null;
        public FrmDm_Region_List(GARRERIAMain ftsmain)
            : base(ftsmain, StringTable.GetString(322229))
        {
            InitializeComponent();

            this.BindGrid();
            ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// This constructor is used when the list is opened to pick a value. The caller's DataSet,
        /// table name, filter condition, current value and empty-choice flag go to the base form,
        /// and the setup steps are the same as in the other constructor.
        /// </summary>
        public FrmDm_Region_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition,
                                string val, bool allowempty)
            :base(ftsmain, ds, tablename, condition,
                                val, allowempty)
        {
            InitializeComponent();

            this.BindGrid();
            ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(576, 488);
            this.Text = "FrmDm_Region_List";
            this.Name = "FrmDm_Region_List";
        }
        #endregion

        public override void LoadData()
        {
            // In SELECT mode the business object shares the caller's DataSet, so rows are read
            // from data the caller already holds. In any other mode it gets data of its own.
            if (this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Region(this.GARRERIAMain, this.DataSet);
            else
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Region(this.GARRERIAMain);
        }
		public override void BindGrid()
		{
			// This reads DataObject, so DataObject must already be set when either constructor
			// reaches BindGrid.
			grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

			grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Region.TableNameID),true,true); // true readonly
			grid.SetTextColumn(this.DataObject.GetFieldInfo("TableName"), true, true); // true readonly
			// Inactive is the only column added without the two true flags.
			grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Region.Inactive));
			grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Region.Remark),true,true); // true readonly
            grid.BindData();
		}
	
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The detail form receives this list as its parent and the current Condition. The
			// fixed true is its save-and-close flag.
			this.frmDataEditDetail = new FrmDm_Region_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
		}

        public override Type GetFrmDicEditList(string tablename)
        {
            // The type lookup for a table name is handed to GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
