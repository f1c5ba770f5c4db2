/*
 * Lists frequency records in an editable grid backed by a Dm_FA_Frequency business object.
 * LoadData creates that object, and BindGrid builds the grid from its DataSet and table and adds
 * four columns. The two GetFrmDic methods pass a table name to GetTypeDic and return the list or
 * detail form type it gives back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Common;


namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_FA_Frequency_EditList: FrmDataEditList
	{
		public FrmDm_FA_Frequency_EditList (GARRERIAMain ftsmain) : base (ftsmain)
		{                                    
            // Controls are laid out first, so ConfigGrid and LoadLayout work on a grid whose name
            // and size are already set. The footer is switched off before grid setup.
            InitializeComponent ();
			this.ShowTextFooter = false;      
            ConfigGrid();
            LoadLayout();
		}

		#region Grid

		/// Bind data to the grid
		public override void BindGrid()
		{			
			// The grid's structure comes from the data object, so DataObject must already be
			// assigned by LoadData. Columns are declared in the order ID, name, Active check,
			// user, and BindData runs only after all four.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("FA_FREQUENCY_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("FA_FREQUENCY_NAME"), false);			
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
			grid.BindData();			
		}
		#endregion

		#region Actions
        /// <summary> Load Data from DB
        /// <summary/>
		public override void LoadData()
		{
			this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_FA_Frequency (this.GARRERIAMain);
		}

		#endregion

        #region Reference External applications
        /// <summary> Get type of list
        /// <summary/>
        public override Type GetFrmDicList (string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList (tablename);
        }

        /// <summary> Get type of EditDetail
        /// <summary/>
        public override Type GetFrmDicEditDetail (string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail (tablename);
        }
        #endregion
        #region [ Display footer combobox can be changed according to CurrentColumn]
        public override void SetTextFooter ()

        {
            string textcol = grid.CurrentColumnName.ToUpper();
            string id = grid.CurrentCellValue.ToString();   
            // Whatever column or cell is current, the footer text is set to an empty string.
            grid.SetTextFooter(string.Empty) ;
        }
        #endregion
        #region [ Sinit Component]
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Runs only the layout step; the footer switch, grid configuration and layout loading done
		/// by the other constructor are skipped.
		/// </summary>
		public FrmDm_FA_Frequency_EditList ()
        {
            InitializeComponent ();
        }  
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose; the base class
			// always gets the call.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			// 
			// groupGrid
			// 
			this.groupGrid.DockPadding.Bottom = 8;
			this.groupGrid.DockPadding.Left = 5;
			this.groupGrid.DockPadding.Right = 8;
			this.groupGrid.DockPadding.Top = 5;
			this.groupGrid.Name = "groupGrid";
			this.groupGrid.Size = new System.Drawing.Size(456, 250);
			// 
			// grid
			// 
			this.grid.EmbeddedNavigator.Name = "";
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(443, 237);
			// 
			// FrmDm_FA_Frequency_EditList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmDm_FA_Frequency_EditList";
			this.Text = "FrmDm_FA_Frequency_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();

		}
        #endregion
	}
}
