/*
 * Shows the Dm_Item_SBO records in a data-list grid with ITEM_SBO_ID, ITEM_SBO_NAME, ACTIVE and
 * USER_ID columns, and creates FrmDm_Item_SBO_EditDetail for adding or editing a row. LoadData
 * builds the Dm_Item_SBO data object according to the list mode, and BindGrid reads that object's
 * data set, table and field info to build the grid. Both constructors then run the same grid,
 * action and layout setup in the same order.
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
	/// Summary description for FrmDm_Item_SBO_List.
	/// </summary>
	public class FrmDm_Item_SBO_List : FrmDataList
    {
       /// <summary>
       /// Required designer variable.
       /// </summary>
       private System.ComponentModel.Container components = null;

       //-------------------------------------------------------------------------------
       public FrmDm_Item_SBO_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Item_SBO")
       {
          //
          // Required for Windows Form Designer support
          //
          InitializeComponent();
          // BindGrid reads DataObject directly, so the data object must already be assigned here;
          // the columns it defines exist before the grid and action configuration and the stored
          // layout are applied.
          BindGrid();
          this.ConfigGrid();
			 this.ConfigAction();
			 this.LoadLayout();
       }

		 //-------------------------------------------------------------------------------
		 public FrmDm_Item_SBO_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base (ftsmain, ds, tablename, condition, val, allowempty)
		 {
			 //
			 // Required for Windows Form Designer support
			 //
			 InitializeComponent();

			 // Same setup order as the first constructor; this overload hands the caller's data
			 // set, table name, condition, value and empty-allowed flag to the base list instead
			 // of a fixed table name.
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
             // components is only created in InitializeComponent, so it is null just when disposal
             // happens before that call completed.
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
          this.Text = "FrmDm_Item_SBO_List";
          this.Name = "FrmDm_Item_SBO_List";
       }
       #endregion

       //-------------------------------------------------------------------------------
       public override void LoadData()
       {
          // In SELECT mode the object is built over the DataSet the list already holds; every
          // other mode builds a fresh Dm_Item_SBO from the main object alone.
          if (Mode == ListMode.SELECT)
          {
             DataObject = new Dm_Item_SBO(GARRERIAMain, DataSet);
          }
          else
          {
             DataObject = new Dm_Item_SBO(GARRERIAMain);
          }
       }

       //-------------------------------------------------------------------------------
       public override void BindGrid()
       {
          // Each Set call below adds one column from its field info, and BindData attaches the
          // rows only after all four columns are defined.
          grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
          // ITEM_SBO_ID is the only column here passed true.
          grid.SetTextColumn( DataObject.GetFieldInfo("ITEM_SBO_ID"),   true);
          grid.SetTextColumn( DataObject.GetFieldInfo("ITEM_SBO_NAME"), false);
          grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
          grid.SetTextColumn( DataObject.GetFieldInfo("USER_ID"),       false);
			 grid.BindData();
      }

      //-------------------------------------------------------------------------------
      public override void GetfrmDataEditDetail(bool isnew, object id)
      {
         // The edit form receives this list and its Condition, and is stored in the inherited
         // frmDataEditDetail field rather than returned.
         frmDataEditDetail = new FrmDm_Item_SBO_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
      }

		//-------------------------------------------------------------
		public override Type GetFrmDicEditList(string tablename)
		{
			// The result depends only on the table name passed in, not on this form's own table.
			return Common.GetTypeDic.GetTypeEditList(tablename);
		}
    }
}
