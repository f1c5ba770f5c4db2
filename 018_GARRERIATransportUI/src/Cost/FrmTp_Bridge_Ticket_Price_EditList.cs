/*
 * Edits bridge ticket prices in a grid built on the FrmDataEditList base. LoadData puts a
 * Tp_Bridge_Ticket_Price business object in DataObject. BindGrid reads that object's DataSet and
 * table to build the grid and set an editor for each column, so LoadData has to run before it. The
 * constructor that takes GARRERIAMain turns off the text footer and then calls ConfigGrid and
 * LoadLayout. GetFrmDicList and GetFrmDicEditDetail pass a table name to GetTypeDic and return the
 * form types it gives for that table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.TransportBusiness.Cost;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.TransportUI.Cost
{
	/// <summary>
	/// Summary description for FrmTp_Bridge_Ticket_Price_EditList.
	/// </summary>
    public class FrmTp_Bridge_Ticket_Price_EditList : FrmDataEditList
	{
		private System.ComponentModel.IContainer components;
		

		public FrmTp_Bridge_Ticket_Price_EditList()
		{
			InitializeComponent();
		}

        public FrmTp_Bridge_Ticket_Price_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Tp_Bridge_Ticket_Price(GARRERIAMain);
        }

        public override void BindGrid()
        {
            // CreateGrid must come before every Set...Column call, and BindData after them,
            // because the column calls act on the grid built from DataObject's DataSet and
            // TableName.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TICKET_PRICE"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUME_MAX"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUME_MIN"), 0);
            // BRIDGE_ID is edited as a combo over the DM_BRIDGE table of the same DataSet, showing
            // BRIDGE_NAME and storing BRIDGE_ID. Tables returns null for a missing name, so that
            // table must already be loaded.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("BRIDGE_ID"), DataObject.DataSet.Tables["DM_BRIDGE"], "BRIDGE_NAME", "BRIDGE_ID", ComboComType.NameOnly, false);
            grid.BindData();
        }
        

       
      
        public override Type GetFrmDicList(string tablename)
        {
                return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
      
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Managed components are freed only on the disposing path, while base.Dispose runs in
            // both cases.
            if (disposing)
            {
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Khai báo giá vé cầu phà";
            //
            // FrmTp_Bridge_Ticket_Price_EditList
            //
            this.Name = "FrmTp_Bridge_Ticket_Price_EditList";
        }
        #endregion
	}
}
