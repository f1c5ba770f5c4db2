/*
 * Provides a WinForms detail form for adding or editing one item-component row, whose editors are
 * bound to columns of the business object's table. The constructor stores the item id, new-record
 * flag, parent list and record id, builds the controls, then runs layout, binding and control
 * setup before it creates a new record or loads the existing one by id. The item-code editor's
 * Lookup and Leave handlers validate the entered code and, if its value changed, tell the business
 * object through ItemComponentChanged. The other code editor only validates.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_Item_Component_EditDetail : FrmDataEditDetail
	{
		/// <summary>
		/// Creates a new instance of the FrmDm_Item_Component_EditDetail class.
		/// </summary>
		public FrmDm_Item_Component_EditDetail()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates a new instance of the FrmDm_Item_Component_EditDetail class.
		/// </summary>
		public FrmDm_Item_Component_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string itemid) : base(ftsmain,SaveandClose, condition)
		{
			this.itemid = itemid;
			FlagNew   = isnew;
			FrmParent = frm;
			IdValue   = id;			
			// BinControls and SetControls read DataObject.DataSet, so DataObject must already
			// exist here. Binding runs before NewRecord or LoadDataByID so the editors show the
			// row that is then added or loaded.
			InitializeComponent();
			this.LoadLayout();
			this.LayoutItems();
			this.BinControls();
			this.SetControls();
			((GARRERIA.ShareBusiness.Acc.Dm_Item_Component)DataObject).ItemID=itemid;
			// ItemID is set on the business object before the record is created or loaded, so both
			// paths see the caller's item id.
			if(FlagNew)	NewRecord();
			else DataObject.LoadDataByID(IdValue);			
		}

		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Only a disposing call releases the designer container; the base form's resources are
			// released in both cases.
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
			garreriaNameIDCom1 = new GARRERIANameIDCom();
			garreriaNameIDCom3 = new GARRERIANameIDCom();
			garreriaNumericCom5 = new GARRERIANumericCom();
			garreriaCheckCom1 = new GARRERIACheckCom();
			garreriaNumericCom1 = new GARRERIANumericCom();
			garreriaComboCom1 = new GARRERIAComboCom();
			garreriaDateCom1 = new GARRERIADateCom();
			garreriaNumericCom2 = new GARRERIANumericCom();
			((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
			palMain.SuspendLayout();
			base.SuspendLayout();
			toolbar.Size = new Size(721, 19);
			palMain.Appearance.BackColor = SystemColors.Control;
			palMain.Appearance.Options.UseBackColor = true;
			palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			palMain.Controls.Add(garreriaNameIDCom1);
			palMain.Controls.Add(garreriaNameIDCom3);
			palMain.Controls.Add(garreriaNumericCom5);
			palMain.Controls.Add(garreriaNumericCom1);
			palMain.Controls.Add(garreriaComboCom1);
			palMain.Controls.Add(garreriaDateCom1);
			palMain.Controls.Add(garreriaNumericCom2);
			palMain.Controls.Add(garreriaCheckCom1);
			palMain.Location = new Point(8, 24);
			palMain.Size = new Size(705, 320);
			palMain.TabIndex = 4;
			garreriaNameIDCom1.BackColor = Color.Transparent;
			garreriaNameIDCom1.DisplayName = "";
			garreriaNameIDCom1.HelpText = "";
			garreriaNameIDCom1.IsChanged = false;
			garreriaNameIDCom1.LabelLength = 170;
			garreriaNameIDCom1.LabelText = "MÃ VẬT TƯ QUẢN LÝ";
			garreriaNameIDCom1.Location = new Point(8, 8);
			garreriaNameIDCom1.Name = "garreriaNameIDCom1";
			garreriaNameIDCom1.Size = new Size(336, 25);
			garreriaNameIDCom1.TabIndex = 0;
			garreriaNameIDCom1.Text = "MÃ VẬT TƯ QUẢN LÝ";
			garreriaNameIDCom1.TextIDLength = 70;
			garreriaNameIDCom1.TextNameLength = 200;
			garreriaNameIDCom1.Lookup += garreriaNameIDCom1_Lookup;
			garreriaNameIDCom1.Leave += garreriaNameIDCom1_Leave;
			garreriaNameIDCom3.BackColor = Color.Transparent;
			garreriaNameIDCom3.DisplayName = "";
			garreriaNameIDCom3.HelpText = "";
			garreriaNameIDCom3.IsChanged = false;
			garreriaNameIDCom3.LabelLength = 170;
			garreriaNameIDCom3.LabelText = "MÃ NGUYÊN VẬT LIỆU";
			garreriaNameIDCom3.Location = new Point(8, 32);
			garreriaNameIDCom3.Name = "garreriaNameIDCom3";
			garreriaNameIDCom3.Size = new Size(336, 25);
			garreriaNameIDCom3.TabIndex = 1;
			garreriaNameIDCom3.Text = "MÃ NGUYÊN VẬT LIỆU";
			garreriaNameIDCom3.TextIDLength = 70;
			garreriaNameIDCom3.TextNameLength = 200;
			garreriaNameIDCom3.Lookup += garreriaNameIDCom3_Lookup;
			garreriaNameIDCom3.Leave += garreriaNameIDCom3_Leave;
			garreriaNumericCom5.BackColor = Color.Transparent;
			garreriaNumericCom5.HelpText = "";
			garreriaNumericCom5.IsChanged = false;
			garreriaNumericCom5.LabelLength = 170;
			garreriaNumericCom5.LabelText = "VẬT TƯ KHÔNG ĐÚNG TIÊU CHUẨN";
			garreriaNumericCom5.Location = new Point(352, 32);
            garreriaNumericCom5.Max = new decimal(new int[] { 2147483647, 0, 0, 0 });
            garreriaNumericCom5.Min = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
			garreriaNumericCom5.Name = "garreriaNumericCom5";
			garreriaNumericCom5.Size = new Size(344, 25);
			garreriaNumericCom5.TabIndex = 5;
			garreriaNumericCom5.Text = "VẬT TƯ KHÔNG ĐÚNG TIÊU CHUẨN";
			garreriaCheckCom1.BackColor = Color.Transparent;
			garreriaCheckCom1.HelpText = "";
			garreriaCheckCom1.LabelLenght = 170;
			garreriaCheckCom1.LabelText = "TRẠNG THÁI";
			garreriaCheckCom1.Location = new Point(352, 8);
			garreriaCheckCom1.Name = "garreriaCheckCom1";
			garreriaCheckCom1.Size = new Size(344, 24);
			garreriaCheckCom1.TabIndex = 13;
			garreriaCheckCom1.Text = "TRẠNG THÁI";
			garreriaNumericCom1.BackColor = Color.Transparent;
			garreriaNumericCom1.HelpText = "";
			garreriaNumericCom1.IsChanged = false;
			garreriaNumericCom1.LabelLength = 170;
			garreriaNumericCom1.LabelText = "SỐ LƯỢNG ĐỊNH MỨC";
			garreriaNumericCom1.Location = new Point(352, 56);
            garreriaNumericCom1.Max = new decimal(new int[] { 2147483647, 0, 0, 0 });
            garreriaNumericCom1.Min = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
			garreriaNumericCom1.Name = "garreriaNumericCom1";
			garreriaNumericCom1.Size = new Size(344, 25);
			garreriaNumericCom1.TabIndex = 6;
			garreriaNumericCom1.Text = "SỐ LƯỢNG ĐỊNH MỨC";
			garreriaComboCom1.BackColor = Color.Transparent;
			garreriaComboCom1.DisableBackColor = Color.WhiteSmoke;
			garreriaComboCom1.HelpText = "";
			garreriaComboCom1.IsChanged = false;
			garreriaComboCom1.LabelLength = 170;
			garreriaComboCom1.LabelText = "ĐƠN VỊ TÍNH NVL";
			garreriaComboCom1.Location = new Point(8, 104);
			garreriaComboCom1.Name = "garreriaComboCom1";
			garreriaComboCom1.Size = new Size(336, 25);
			garreriaComboCom1.TabIndex = 11;
			garreriaComboCom1.Text = "ĐƠN VỊ TÍNH NVL";
			garreriaDateCom1.BackColor = Color.Transparent;
			garreriaDateCom1.DisableBackColor = Color.WhiteSmoke;
			garreriaDateCom1.HelpText = "";
			garreriaDateCom1.IsChanged = false;
			garreriaDateCom1.LabelLength = 170;
			garreriaDateCom1.LabelText = "NGÀY VẬT TƯ KHÔNG ĐÚNG TIÊU CHUẨN";
			garreriaDateCom1.Location = new Point(8, 80);
			garreriaDateCom1.Name = "garreriaDateCom1";
			garreriaDateCom1.Size = new Size(344, 24);
			garreriaDateCom1.TabIndex = 10;
			garreriaDateCom1.Text = "NGÀY VẬT TƯ KHÔNG ĐÚNG TIÊU CHUẨN";
			garreriaNumericCom2.BackColor = Color.Transparent;
			garreriaNumericCom2.HelpText = "";
			garreriaNumericCom2.IsChanged = false;
			garreriaNumericCom2.LabelLength = 170;
			garreriaNumericCom2.LabelText = "SỐ LƯỢNG TỒN KHO";
			garreriaNumericCom2.Location = new Point(8, 56);
            garreriaNumericCom2.Max = new decimal(new int[] { 2147483647, 0, 0, 0 });
            garreriaNumericCom2.Min = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
			garreriaNumericCom2.Name = "garreriaNumericCom2";
			garreriaNumericCom2.Size = new Size(344, 25);
			garreriaNumericCom2.TabIndex = 12;
			garreriaNumericCom2.Text = "SỐ LƯỢNG TỒN KHO";
			base.AutoScaleDimensions = new SizeF(6, 13);
			base.ClientSize = new Size(721, 363);
			base.Name = "FrmDm_Item_Component_EditDetail";
			Text = "FrmDm_Item_Component_EditDetail";
			((System.ComponentModel.ISupportInitialize)palMain).EndInit();
			palMain.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// BinControls
		/// </summary>
		public override void BinControls()
		{
			// Each binding uses the data member "Table.[COLUMN]", so every editor follows the
			// current row of the named table in the shared DataSet.
			garreriaNameIDCom1.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".[ITEMID]");
			garreriaNameIDCom3.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".[COMPONENT]");
			garreriaNumericCom5.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".[QTYINITSTD]");
			garreriaCheckCom1.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".[STATUS]");
			garreriaNumericCom1.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".[QTYSTD]");
			garreriaComboCom1.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".[UNITCOMPONENT]");
			garreriaDateCom1.DateTime.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".[DATEINITSTD]");
			garreriaNumericCom2.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".[QTYINITSTOCKTAKE]");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Item_Component(GARRERIAMain, true);
		}

		/// <summary>
		/// SetControls
		/// </summary>
		public override void SetControls()
		{
			// Both code editors look up against the same DataSet, in the DM_ITEM and
			// DM_ITEMCOMPONENT tables.
			garreriaNameIDCom1.Set(GARRERIAMain, DataObject.DataSet, "DM_ITEM", true);
			garreriaNameIDCom3.Set(GARRERIAMain, DataObject.DataSet, "DM_ITEMCOMPONENT", true);
			FocusControl = garreriaNameIDCom1;
			garreriaNumericCom5.SetDecimalPlace(GARRERIAMain.TPSL);
			garreriaNumericCom1.SetDecimalPlace(GARRERIAMain.TPSL);
			// The unit combo is filled from the list that IssueReceive.GetIssueReceiveList
			// returns.
			garreriaComboCom1.Set(GARRERIA.ShareBusiness.Acc.IssueReceive.GetIssueReceiveList(GARRERIAMain));
			// The stock-take quantity takes its decimal places from TPSL, like the two
			// quantities above.
			garreriaNumericCom2.SetDecimalPlace(GARRERIAMain.TPSL);
		}

		/// <summary>
		/// Layout of the main panel
		/// </summary>
		public override void LayoutItems()
		{
			// The layout object is only configured here and is not kept in a field.
			FlowLayout flow = new FlowLayout();
			flow.ContainerControl = panelmain;
			flow.TopMargin        = 5;
			flow.BottomMargin     = 5;
			flow.HorzNearMargin	  = 10;
			flow.VGap             = 2;
			flow.HGap			  = 8;
			flow.AutoLayout       = true;
			flow.AutoHeight        = true;
			flow.Alignment		  = FlowAlignment.Near;
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{			
			base.LoadLayout(ftsmain);
			// Process Button Menu
			if(FlagNew) toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always; else toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

			// Hide Button Menu
			if(itemid != string.Empty)
			{
				ToolBar.RefreshVisible     = DevExpress.XtraBars.BarItemVisibility.Never;
				ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
				ToolBar.HelpVisible		   = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}

		public override void UpdateInfo()
		{
			// Runs the base update first, then refreshes the name display of both code editors.
			base.UpdateInfo();
			garreriaNameIDCom1.UpdateInfo();
			garreriaNameIDCom3.UpdateInfo();
		}
		#region "	Custome Methods	"
		public override Type GetFrmDicList(string tablename)
		{
			// Both overrides resolve a table name to a form type through GetTypeDic: one gives the
			// list form, the other the edit-detail form.
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}
		#endregion

		private void garreriaNameIDCom1_Lookup(object sender, EventArgs e)
		{
			garreriaNameIDCom1.ProcessLookup();
			// Only a changed item code triggers ItemComponentChanged; a changed component code
			// does not.
			if(garreriaNameIDCom1.IsChanged)
				((GARRERIA.ShareBusiness.Acc.Dm_Item_Component)this.DataObject).ItemComponentChanged();
		}

		private void garreriaNameIDCom1_Leave(object sender, EventArgs e)
		{
			garreriaNameIDCom1.ProcessMa();
			if(garreriaNameIDCom1.IsChanged)
				((GARRERIA.ShareBusiness.Acc.Dm_Item_Component)this.DataObject).ItemComponentChanged();
		}

		private void garreriaNameIDCom3_Leave(object sender, EventArgs e)
		{
			garreriaNameIDCom3.ProcessMa();
		}

		private void garreriaNameIDCom3_Lookup(object sender, EventArgs e)
		{
			garreriaNameIDCom3.ProcessLookup();
		}

		#region "	Private variables	" 

		private GARRERIANameIDCom garreriaNameIDCom1;
		private GARRERIANameIDCom garreriaNameIDCom3;
		private GARRERIANumericCom garreriaNumericCom5;
		private System.ComponentModel.IContainer components;
		private GARRERIACheckCom garreriaCheckCom1;
		private GARRERIANumericCom garreriaNumericCom1;
		private GARRERIAComboCom garreriaComboCom1;
		private GARRERIADateCom garreriaDateCom1;
		private GARRERIANumericCom garreriaNumericCom2;
		private string itemid = string.Empty;
		#endregion

	}
}
