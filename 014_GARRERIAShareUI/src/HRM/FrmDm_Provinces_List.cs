/*
 * Lists province records from the HR_Dm_Provinces table in a grid and opens a detail form to edit
 * them. Each constructor passes the table name to the FrmDataList base, then binds the grid,
 * configures it and loads its layout. The selection constructor also runs ConfigAction. It keeps
 * the caller's filter condition and hands it on to every detail form it opens. BindGrid reads
 * DataObject, so DataObject must already be set when a constructor calls BindGrid.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms.VisualStyles;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
	public class FrmDm_Provinces_List : FrmDataList
	{
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filter handed to each detail form. It stays empty unless the selection constructor
        /// supplies a condition.
        /// </summary>
        private string Condition = string.Empty;

		public FrmDm_Provinces_List()
		{
			InitializeComponent();
		}

		public FrmDm_Provinces_List(GARRERIAMain ftsmain)
			: base( ftsmain,"HR_Dm_Provinces")
		{
			InitializeComponent();
			this.BindGrid();
			this.ConfigGrid();
			this.LoadLayout();
		}

        public FrmDm_Provinces_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "HR_Dm_Provinces", condition, val, allowempty)
        {
            // The condition "1=2" is not kept. For that value Condition becomes empty, so the
            // detail form gets no filter. Any other string, such as "Code='A'", is copied as is.
            if (condition == "1=2")
            {
                Condition = string.Empty;
            }
            else
            {
                Condition = condition;
            }


            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

		public override void LoadData()
		{
			// In SELECT mode the data object works on the DataSet and table name passed in by the
			// caller. In any other mode it builds its own data.
			if(this.Mode == ListMode.SELECT)
                this.DataObject = new Dm_Provinces(this.GARRERIAMain, this.DataSet, this.TableName);
			else
                this.DataObject = new Dm_Provinces(this.GARRERIAMain);
		}

		public override void BindGrid()
		{
			grid.CreateGrid(this.DataObject.DataSet,this.DataObject.DataTable,this.DataObject.TableName);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ID"),false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("IDR_Countries"),false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("iDate"),false);
			// Shows IDR_Districts as a combo that looks up names in HR_V_DM_Districts. That table
			// must already be in the same DataSet.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("IDR_Districts"),this.DataObject.DataSet.Tables["HR_V_DM_Districts"],"Name","IDR_Districts",ComboComType.NameOnly,false);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ds"),false,true);
			grid.SetCheckColumn(this.DataObject.GetFieldInfo("DefaultRecord"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Code"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Name"));

			grid.BindData();
		}

        /// <summary>
        /// The isnew and id arguments go to the detail form, along with the stored filter, and
        /// save-and-close is set to false.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            this.frmDataEditDetail = new FrmDm_Provinces_EditDetail(GARRERIAMain, this, isnew, false, id,Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Looks up the form type for the given table name from the shared dictionary.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			//
			// FrmDm_Provinces_List
			//
			this.Text = "Dm_Provinces";
			this.Name = "Dm_Provinces";

		}
		#endregion
		#endregion
	}
}
