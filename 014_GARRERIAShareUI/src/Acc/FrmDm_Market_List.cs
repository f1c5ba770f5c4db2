/*
 * Lists Dm_Market records in a data-list grid showing MARKET_ID, MARKET_NAME, ACTIVE and USER_ID,
 * and creates FrmDm_Market_EditDetail when a row is added or edited. The data object is a
 * Dm_Market built by LoadData from the list mode, and BindGrid takes its data set, table, name and
 * field info to lay out the grid. Each constructor then runs grid configuration, action
 * configuration and layout loading in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for FrmDm_Market_List.
	/// </summary>
	public class FrmDm_Market_List : FrmDataList
    {
       /// <summary>
       /// Required designer variable.
       /// </summary>
       private System.ComponentModel.Container components = null;

       //-------------------------------------------------------------------------------
       public FrmDm_Market_List(GARRERIAMain ftsmain) : base(ftsmain, "dm_market")
       {
          //
          // Required for Windows Form Designer support
          //
          InitializeComponent();
          // DataObject is dereferenced inside BindGrid, so it must be set before this call; the
          // later configuration and layout calls then work on a grid whose columns are already
          // defined.
          BindGrid();
          this.ConfigGrid();
			 this.ConfigAction();
			 this.LoadLayout();
       }

		 //-------------------------------------------------------------------------------
		 public FrmDm_Market_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base (ftsmain, ds, tablename, condition, val, allowempty)
		 {
			 //
			 // Required for Windows Form Designer support
			 //
			 InitializeComponent();

			 // Runs the same sequence as the single-argument constructor, with the caller's data
			 // set, table name, condition, value and empty-allowed flag passed to the base list.
			 BindGrid();
			 this.ConfigGrid();
			 this.ConfigAction();
			 this.LoadLayout();
		 }

       /// <summary>
       /// Clean up any resources being used.
       /// </summary>
       protected override void Dispose( bool disposing )
       {
          if( disposing )
          {
             // The container is assigned only in InitializeComponent, so this check matters just
             // when disposal follows a construction that stopped before it.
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
          this.Size = new System.Drawing.Size(300,300);
          this.Text = "FrmDm_Market_List";
          this.Name = "FrmDm_Market_List";
       }
       #endregion

       //-------------------------------------------------------------------------------
       public override void LoadData()
       {
          // SELECT mode wraps the DataSet the list already has in the new Dm_Market; other modes
          // give it only the main object.
          if (Mode == ListMode.SELECT)
          {
             DataObject = new Dm_Market(GARRERIAMain, DataSet);
          }
          else
          {
             DataObject = new Dm_Market(GARRERIAMain);
          }
       }

       //-------------------------------------------------------------------------------
       public override void BindGrid()
       {
          // Columns are added one per field in the order below, and BindData runs last so rows are
          // attached to the complete column set.
          grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
          // MARKET_ID is the single column passed true.
          grid.SetTextColumn( DataObject.GetFieldInfo("MARKET_ID"),   true);
          grid.SetTextColumn( DataObject.GetFieldInfo("MARKET_NAME"), false);
          grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
          grid.SetTextColumn( DataObject.GetFieldInfo("USER_ID"),       false);
			 grid.BindData();
      }

      //-------------------------------------------------------------------------------
      public override void GetfrmDataEditDetail(bool isnew, object id)
      {
         // The created form gets this list and its Condition and is kept in the inherited
         // frmDataEditDetail field.
         frmDataEditDetail = new FrmDm_Market_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
      }

		//-------------------------------------------------------------
		public override Type GetFrmDicEditList(string tablename)
		{
			// Only the given table name decides the returned type.
			return Common.GetTypeDic.GetTypeEditList(tablename);
		}
    }
}
