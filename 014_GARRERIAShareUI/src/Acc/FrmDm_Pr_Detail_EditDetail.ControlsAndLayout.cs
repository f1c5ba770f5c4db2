/*
 * Edit-detail form for one record, held in DataObject. SetControls binds its combo boxes and
 * name-id boxes to lookup tables in the form's DataSet and sizes text boxes from field metadata.
 * LayoutItems arranges the main panel and three group boxes with flow layouts. LoadLayout sets
 * toolbar and ComboBox1 visibility from FlagNew and a system variable, and UpdateInfo refreshes
 * the name-id boxes and sets whether the key box is enabled. The two click handlers first settle
 * unsaved changes through CheckChanged, then check the current row.
 */
namespace GARRERIA.ShareUI.Acc
{
    using GARRERIA.Base.Layout;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors.Repository;
    using System.Windows.Forms;
    using GARRERIA.Tools;
    using GARRERIA.ShareBusiness.Acc;
    using GARRERIA.Base.Controls;
    using System.Data;
    using GARRERIA.Base;
    using DevExpress.XtraBars;
    using System;

	public sealed partial class FrmDm_Pr_Detail_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		#region Methods
		/// <summary>
		/// Setting up events, behavior for controls 
		/// </summary>
	    public  override void SetControls()
		{
			// @@Generate:Begin 
			#pragma warning disable 219
			PrimaryText.SetCase(0 != Constant.UPPER);
			// Each ComboBox.Set gets the main object, a lookup key, the form's DataSet, the source
			// table and the CODE column. The cast and the `0 != Constant.X` expressions turn
			// integer constants into the enum and bool arguments. ComboBox3 and 4 share
			// CHOSEITEMS, and 5, 6 and 8 share LSTYESNO.
			ComboBox2.Set(base.GARRERIAMain,Base.Constant.KIEUTINHTOAN,DataObject.DataSet,Base.Constant.TABLE_DOFILE_OPTION_LIST,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			ComboBox7.Set(base.GARRERIAMain,Base.Constant.LAYTUDIENGIAVATUTU,DataObject.DataSet,Base.Constant.TABLE_DOFILE_OPTION_LIST,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			ComboBox8.Set(base.GARRERIAMain,Base.Constant.LSTYESNO,DataObject.DataSet,Base.Constant.TABLE_DOFILE_OPTION_LIST,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			ComboBox10.Set(base.GARRERIAMain,Base.Constant.LSTCHOSEITEMS,DataObject.DataSet,Base.Constant.TABLE_DOFILE_OPTION_LIST,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			// ComboBox9 takes its name column and table from PrPrinciple instead of the option
			// list table.
			ComboBox9.Set(base.GARRERIAMain,GARRERIA.ShareBusiness.Acc.PrPrinciple.GetNameColumn(),DataObject.DataSet,GARRERIA.ShareBusiness.Acc.PrPrinciple.TableName,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			// ComboBox1 is filled from a list built by PrDetailType, not from a DataSet table.
			ComboBox1.Set(GARRERIA.ShareBusiness.Acc.PrDetailType.GetPrDetailTypeList(base.GARRERIAMain));
			ComboBox3.Set(base.GARRERIAMain,Base.Constant.CHOSEITEMS,DataObject.DataSet,Base.Constant.TABLE_DOFILE_OPTION_LIST,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			ComboBox4.Set(base.GARRERIAMain,Base.Constant.CHOSEITEMS,DataObject.DataSet,Base.Constant.TABLE_DOFILE_OPTION_LIST,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			ComboBox5.Set(base.GARRERIAMain,Base.Constant.LSTYESNO,DataObject.DataSet,Base.Constant.TABLE_DOFILE_OPTION_LIST,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			ComboBox6.Set(base.GARRERIAMain,Base.Constant.LSTYESNO,DataObject.DataSet,Base.Constant.TABLE_DOFILE_OPTION_LIST,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			ComboBox1.Set(GARRERIA.ShareBusiness.Acc.PrDetailType.GetPrDetailTypeList(base.GARRERIAMain));
			// NameIdBox1 looks up values in the PrPrice table.
			NameIdBox1.Set(base.GARRERIAMain,DataObject.DataSet,GARRERIA.ShareBusiness.Acc.PrPrice.TableName,0 != Constant.MUST_KEY_IN);
			ComboBox11.Set(base.GARRERIAMain,GARRERIA.ShareBusiness.DataDic.Pr.GetNameColumn(),DataObject.DataSet,GARRERIA.ShareBusiness.DataDic.Pr.TableName,Base.Constant.CODE,(ComboComType)Constant.CBO,0 != Constant.MUST_KEY_IN);
			// Each SetTextLength gets the field info of the column that box edits, so box lengths
			// follow the data object's field definitions.
			PrimaryText.SetTextLength(DataObject.GetFieldInfo(Constant.DONPHI));
			// Only for a new record is PrimaryText bound to the data table, with its edit mask
			// saved into editMaskCache straight after binding. For an existing record neither step
			// runs.
			if(FlagNew){PrimaryText.Set(base.GARRERIAMain,base.DataObject.DataTable,base.DataObject.TableName);editMaskCache=PrimaryText.Textbox.Properties.Mask.EditMask;
            }
			TextField2.SetTextLength(DataObject.GetFieldInfo(Constant.COMMON_NAME));
			TextField3.SetTextLength(DataObject.GetFieldInfo(Constant.THUTU));
			TextField4.SetTextLength(DataObject.GetFieldInfo(Constant.DG_MAX));
			TextField5.SetTextLength(DataObject.GetFieldInfo(Constant.DG_TB));
			TextField6.SetTextLength(DataObject.GetFieldInfo(Constant.DG_MIN));
			TextField7.SetTextLength(DataObject.GetFieldInfo(Constant.DVT));
			TextField8.SetTextLength(DataObject.GetFieldInfo(Constant.HAOHUT));
			TextField9.SetTextLength(DataObject.GetFieldInfo(Constant.IDPHUONGPHAPGIA));
			TextField11.SetTextLength(DataObject.GetFieldInfo(Constant.HSGIA));
			TextField12.SetTextLength(DataObject.GetFieldInfo(Constant.DGCOD));
			TextField10.SetTextLength(DataObject.GetFieldInfo(Constant.TANGGIA));
			// NameIdBox2 to 5 all look up the T_USER table, and NameIdBox6 looks up CV.
			NameIdBox2.Set(base.GARRERIAMain,DataObject.DataSet,Base.Constant.T_USER,0 != Constant.MUST_KEY_IN);
			NameIdBox4.Set(base.GARRERIAMain,DataObject.DataSet,Base.Constant.T_USER,0 != Constant.MUST_KEY_IN);
			NameIdBox5.Set(base.GARRERIAMain,DataObject.DataSet,Base.Constant.T_USER,0 != Constant.MUST_KEY_IN);
			NameIdBox3.Set(base.GARRERIAMain,DataObject.DataSet,Base.Constant.T_USER,0 != Constant.MUST_KEY_IN);
			NameIdBox6.Set(base.GARRERIAMain,DataObject.DataSet,Base.Constant.CV,0 != Constant.MUST_KEY_IN);
			// PrimaryText is set as the control to focus.
			FocusControl = PrimaryText;
			#pragma warning restore 219
			// @@Generate:End

		}

		public  override void LayoutItems()
		{
			// @@Generate:Begin 
			#pragma warning disable 219
FlowLayout layoutmain= new FlowLayout();layoutmain.ContainerControl = this.panelmain;
			layoutmain.TopMargin=40;
			layoutmain.BottomMargin=40;
			layoutmain.HorzNearMargin=100;
			layoutmain.VGap=15;
			layoutmain.HGap=50;
			layoutmain.AutoLayout=true;
			layoutmain.AutoHeight=true;
			layoutmain.Alignment=FlowAlignment.Left;
			// layoutPo arranges GroupBox3, layoutAcc GroupBox1 and layoutStk GroupBox2, so the box
			// numbers do not follow the order of the layouts.
			FlowLayout layoutPo= new FlowLayout();layoutPo.ContainerControl = this.GroupBox3;
			layoutPo.TopMargin=30;
			layoutPo.BottomMargin=20;
			layoutPo.HorzNearMargin=100;
			layoutPo.VGap=15;
			layoutPo.HGap=50;
			layoutPo.AutoLayout=true;
			layoutPo.AutoHeight=true;
			layoutPo.Alignment=FlowAlignment.Left;
			FlowLayout layoutAcc= new FlowLayout();layoutAcc.ContainerControl = this.GroupBox1;
			layoutAcc.TopMargin=30;
			layoutAcc.BottomMargin=20;
			layoutAcc.HorzNearMargin=100;
			layoutAcc.VGap=15;
			layoutAcc.HGap=50;
			layoutAcc.AutoLayout=true;
			layoutAcc.AutoHeight=true;
			layoutAcc.Alignment=FlowAlignment.Left;
			FlowLayout layoutStk= new FlowLayout();layoutStk.ContainerControl = this.GroupBox2;
			layoutStk.TopMargin=30;
			layoutStk.BottomMargin=20;
			layoutStk.HorzNearMargin=100;
			layoutStk.VGap=15;
			layoutStk.HGap=50;
			layoutStk.AutoLayout=true;
			layoutStk.AutoHeight=true;
			layoutStk.Alignment=FlowAlignment.Left;
			#pragma warning restore 219
			// @@Generate:End
		}

		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			// The base load runs first, and the assignments below follow it, so they are the
			// values left on the toolbar when this method returns.
			base.LoadLayout(ftsmain);
			
			// @@Generate:Begin 
			if (FlagNew)
				this.toolbar.SaveNewVisible =DevExpress.XtraBars.BarItemVisibility.Always;
			else
				this.toolbar.SaveNewVisible =DevExpress.XtraBars.BarItemVisibility.Never;
	
			// The READONLY system variable is converted to bool. When it is true, ComboBox1's
			// visibility comes from AUTOGEN_ENABLED, otherwise from AUTOGEN_DISABLED.
			if(Tools.Convert.ToBool(ftsmain.SystemVars.GetSystemVar(Base.Constant.READONLY)))
				this.ComboBox1.Visible=(0 != Constant.AUTOGEN_ENABLED);
			else
				this.ComboBox1.Visible=(0 != Constant.AUTOGEN_DISABLED);
	
			// Print is always shown, and whether it can be used depends on ALLOW_PRINT.
			this.toolbar.PrintVisible =DevExpress.XtraBars.BarItemVisibility.Always;
			this.toolbar.PrintEnable =0 != Constant.ALLOW_PRINT;
			// @@Generate:End 
		}
		
		public override void UpdateInfo()
		{
			// After the base refresh, NameIdBox1 to 5 refresh their displayed info.
			base.UpdateInfo();
			// @@Generate:Begin 
			NameIdBox2.UpdateInfo();
			NameIdBox3.UpdateInfo();
			NameIdBox5.UpdateInfo();
			NameIdBox4.UpdateInfo();
			NameIdBox1.UpdateInfo();
			// For an existing record PrimaryText's Enabled comes from READONLY_EDIT_ENABLED, and
			// for a new one from READONLY_EDIT_DISABLED.
			if (!FlagNew)
				this.PrimaryText.Enabled=0 != Constant.READONLY_EDIT_ENABLED;
			else
				this.PrimaryText.Enabled=0 != Constant.READONLY_EDIT_DISABLED;
			// @@Generate:End 
		}

		/// <summary>
		/// Get Type of FrmDataList
		/// </summary>
		/// <param name="tablename">Table name Dic</param>
		/// <returns>Type</returns>
        public override System.Type GetFrmDicList(string tablename)
        {
			// Maps a dictionary table name to its list form type through GetTypeDic.
			return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
		/// <summary>
		/// Get Type of FrmDataEditDetail 
		/// </summary>
		/// <param name="tablename">Table name Dic</param>
		/// <returns>Type</returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
			// Maps a dictionary table name to its edit-detail form type through GetTypeDic.
			return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
		#endregion		

		#region Events

		private void OnOpenJobListClick(object sender, System.EventArgs e)
		{
			try
			{
				// A Cancel result from CheckChanged ends the handler before any dialog opens.
				if (this.CheckChanged() == GARRERIAResult.Cancel)
					return;

				// Only a row that passes IsValidRow on PRDETAILID opens the job list. The key
				// box's EditValue is turned to a string and passed to FrmDm_Job_List, which is
				// shown as a modal dialog. A null EditValue makes ToString throw, and the catch
				// block handles it.
				if (this.DataObject.IsValidRow(Constant.PRDETAILID))
				{
						System.Windows.Forms.Form frm = new GARRERIA.ShareUI.Acc.FrmDm_Job_List(base.GARRERIAMain, ((DevExpress.XtraEditors.TextEdit)(this.PrimaryText.Textbox)).EditValue.ToString());
						System.Windows.Forms.DialogResult dlr = frm.ShowDialog();
				}
			}
			catch (System.Exception ex)
			{
				// Any exception goes to ExceptionManager rather than out of the event handler.
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void OnValidateRowClick(object sender, System.EventArgs e)
		{
			try
			{
				// As in OnOpenJobListClick, a Cancel result from CheckChanged stops the handler.
				if (this.CheckChanged() == GARRERIAResult.Cancel)
					return;

				// The row is checked against PRCODEID and the result is stored in isValid.
				bool isValid = this.DataObject.IsValidRow(Constant.PRCODEID);
			}
			catch (System.Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion
	}
}
