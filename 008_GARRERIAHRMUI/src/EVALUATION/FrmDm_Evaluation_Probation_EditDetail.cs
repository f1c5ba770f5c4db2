/*
 * An edit form for a single record of a probation evaluation table. Six editors are bound to
 * columns of that table through the data object's DataSet. The constructor sets the new/edit
 * state, builds and lays out the controls, binds them and configures the combo. It then either
 * starts a new record or loads the existing one by its ID. LoadLayout enables the code field and
 * shows the save-and-new button according to whether the record is new.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.EVALUATION
{
	public class FrmDm_Evaluation_Probation_EditDetail : FrmDataEditDetail
	{
		/// <summary>
		/// Typed reference to the same object as DataObject, assigned in LoadData, so callers can
		/// use Dm_Evaluation_Probation members without casting.
		/// </summary>
		public Dm_Evaluation_Probation mDm_Evaluation_Probation;

		#region Kh?i t?o

		public FrmDm_Evaluation_Probation_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Evaluation_Probation_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			// Set before layout and loading, because the LoadLayout override and the final branch
			// both read FlagNew.
			FlagNew = isnew;
			FrmParent = (GARRERIAForm)frm;
			IdValue = id;

			// Controls must exist before layout, binding and combo setup touch them.
			InitializeComponent();
			base.LoadLayout();
			LayoutItems();

			// Bindings are attached before the record is created or loaded, so the bound editors
			// show that data.
			BinControls();
			SetControls();
			// Assigned after layout, so it replaces the visibility LoadLayout chose.
			toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.NumberResources.ReadInt(460076);

			if (FlagNew)
			{
				NewRecord();
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
			}
		}

		#endregion

		#region H?p nh?p

		public override void LoadData()
		{
			// The second argument is a flag read from number resources.
			DataObject = new Dm_Evaluation_Probation(GARRERIAMain, Resources.NumberResources.ReadInt(459820) != 0);

			mDm_Evaluation_Probation = (Dm_Evaluation_Probation)DataObject;
		}

		public override void BinControls()
		{
			// Each binding links one editor property to a column of DataObject.TableName in
			// DataObject.DataSet, so edits write back into the current row.
			Binding bp = garreriaCodeCom.Textbox.DataBindings.Add(Resources.StringResources.Get(535), DataObject.DataSet, Resources.BindingPaths.Concat(DataObject.TableName, Resources.StringResources.Get(1252766)));

			Binding bz = garreriaNameCom.Textbox.DataBindings.Add(Resources.StringResources.Get(535), DataObject.DataSet, Resources.BindingPaths.Concat(DataObject.TableName, Resources.StringResources.Get(1252815)));

			Binding cj = garreriaComboCom3.ComboBox.DataBindings.Add(Resources.StringResources.Get(535), DataObject.DataSet, Resources.BindingPaths.Concat(DataObject.TableName, Resources.StringResources.Get(952051)));

			Binding ct = garreriaMemoCom4.Memo.DataBindings.Add(Resources.StringResources.Get(535), DataObject.DataSet, Resources.BindingPaths.Concat(DataObject.TableName, Resources.StringResources.Get(7710)));

			Binding dd = garreriaNumericCom1.NumericTextBox.DataBindings.Add(Resources.StringResources.Get(535), DataObject.DataSet, Resources.BindingPaths.Concat(DataObject.TableName, Resources.StringResources.Get(1250775)));

			Binding dn = garreriaCheckCom1.CheckBox.DataBindings.Add(Resources.StringResources.Get(535), DataObject.DataSet, Resources.BindingPaths.Concat(DataObject.TableName, Resources.StringResources.Get(7898)));
		}

		public override void SetControls()
		{
			FocusControl = garreriaNameCom;

			// Fills the combo from a source named in string resources, attached to the same
			// DataSet the editors are bound to.
			garreriaComboCom3.Set(GARRERIAMain, Resources.StringResources.Get(26022), DataObject.DataSet, Resources.StringResources.Get(25989), Resources.StringResources.Get(26055), (ComboComType)Resources.NumberResources.ReadInt(459824), Resources.NumberResources.ReadInt(459828) != 0);
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);

			// The code field and save-and-new visibility take different resource values for new
			// and existing records.
			if (FlagNew)
			{
				garreriaCodeCom.Enabled = Resources.NumberResources.ReadInt(459832) != 0;
				toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.NumberResources.ReadInt(459836);
			}
			else
			{
				garreriaCodeCom.Enabled = Resources.NumberResources.ReadInt(459840) != 0;
				toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.NumberResources.ReadInt(459844);
			}
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		#endregion

		#region Designer

		private IContainer components;
		private GARRERIATextCom garreriaNameCom;
		private GARRERIATextCom garreriaCodeCom;
		private GARRERIACheckCom garreriaCheckCom1;
		private GARRERIANumericCom garreriaNumericCom1;
		private GARRERIAMemoCom garreriaMemoCom4;
		private GARRERIAPercentCom garreriaPercentCom1;
		private GARRERIAComboCom garreriaComboCom3;

		/// <summary>
		/// Disposes designer-held components only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.garreriaCodeCom = new GARRERIATextCom();
			this.garreriaNameCom = new GARRERIATextCom();
			this.garreriaNumericCom1 = new GARRERIANumericCom();
			this.garreriaPercentCom1 = new GARRERIAPercentCom();
			this.garreriaMemoCom4 = new GARRERIAMemoCom();
			this.garreriaCheckCom1 = new GARRERIACheckCom();
			this.garreriaComboCom3 = new GARRERIAComboCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new Size(Resources.NumberResources.ReadInt(459848), Resources.NumberResources.ReadInt(459852));
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = Resources.NumberResources.ReadInt(459856) != 0;
			this.palMain.Controls.Add(this.garreriaCodeCom);
			this.palMain.Controls.Add(this.garreriaNameCom);
			this.palMain.Controls.Add(this.garreriaComboCom3);
			this.palMain.Controls.Add(this.garreriaNumericCom1);
			this.palMain.Controls.Add(this.garreriaPercentCom1);
			this.palMain.Controls.Add(this.garreriaMemoCom4);
			this.palMain.Controls.Add(this.garreriaCheckCom1);
			this.palMain.NoBorderColor = Resources.NumberResources.ReadInt(459860) != 0;
			this.palMain.Size = new Size(Resources.NumberResources.ReadInt(459864), Resources.NumberResources.ReadInt(459868));
			// 
			// garreriaCodeCom
			// 
			this.garreriaCodeCom.BackColor = Color.Transparent;
			this.garreriaCodeCom.CharacterCasing = (CharacterCasing)Resources.NumberResources.ReadInt(459872);
			this.garreriaCodeCom.DisableBackColor = Color.WhiteSmoke;
			this.garreriaCodeCom.HelpText = "";
			this.garreriaCodeCom.LabelText = Resources.StringResources.Get(1251763);
			this.garreriaCodeCom.Location = new Point(Resources.NumberResources.ReadInt(459876), Resources.NumberResources.ReadInt(459880));
			this.garreriaCodeCom.Name = Resources.StringResources.Get(1252868);
			this.garreriaCodeCom.Size = new Size(Resources.NumberResources.ReadInt(459884), Resources.NumberResources.ReadInt(459888));
			this.garreriaCodeCom.TabIndex = Resources.NumberResources.ReadInt(459892);
			this.garreriaCodeCom.Text = Resources.StringResources.Get(1251763);
			// 
			// garreriaNameCom
			// 
			this.garreriaNameCom.BackColor = Color.Transparent;
			this.garreriaNameCom.CharacterCasing = (CharacterCasing)Resources.NumberResources.ReadInt(459896);
			this.garreriaNameCom.DisableBackColor = Color.WhiteSmoke;
			this.garreriaNameCom.HelpText = "";
			this.garreriaNameCom.LabelText = Resources.StringResources.Get(1251827);
			this.garreriaNameCom.Location = new Point(Resources.NumberResources.ReadInt(459900), Resources.NumberResources.ReadInt(459904));
			this.garreriaNameCom.Name = Resources.StringResources.Get(1252921);
			this.garreriaNameCom.Size = new Size(Resources.NumberResources.ReadInt(459908), Resources.NumberResources.ReadInt(459912));
			this.garreriaNameCom.TabIndex = Resources.NumberResources.ReadInt(459916);
			this.garreriaNameCom.Text = Resources.StringResources.Get(1251827);
			// 
			// garreriaNumericCom1
			// 
			this.garreriaNumericCom1.BackColor = Color.Transparent;
			this.garreriaNumericCom1.HelpText = "";
			this.garreriaNumericCom1.IsChanged = Resources.NumberResources.ReadInt(459920) != 0;
			this.garreriaNumericCom1.LabelText = Resources.StringResources.Get(1251897);
			this.garreriaNumericCom1.Location = new Point(Resources.NumberResources.ReadInt(459924), Resources.NumberResources.ReadInt(459928));
			this.garreriaNumericCom1.Max = new decimal(global::Resources.IntArrayFactory.Create(Resources.NumberResources.ReadInt(459932)));
			this.garreriaNumericCom1.Min = new decimal(global::Resources.IntArrayFactory.Create(Resources.NumberResources.ReadInt(459936)));
			this.garreriaNumericCom1.Name = Resources.StringResources.Get(1251146);
			this.garreriaNumericCom1.Size = new Size(Resources.NumberResources.ReadInt(459940), Resources.NumberResources.ReadInt(459944));
			this.garreriaNumericCom1.TabIndex = Resources.NumberResources.ReadInt(459948);
			this.garreriaNumericCom1.Text = Resources.StringResources.Get(1251897);
			// 
			// garreriaPercentCom1
			// 
			this.garreriaPercentCom1.BackColor = Color.Transparent;
			this.garreriaPercentCom1.HelpText = "";
			this.garreriaPercentCom1.LabelLength = Resources.NumberResources.ReadInt(459952);
			this.garreriaPercentCom1.LabelText = Resources.StringResources.Get(1251914);
			this.garreriaPercentCom1.Location = new Point(Resources.NumberResources.ReadInt(459956), Resources.NumberResources.ReadInt(459960));
			this.garreriaPercentCom1.Name = Resources.StringResources.Get(1251931);
			this.garreriaPercentCom1.Size = new Size(Resources.NumberResources.ReadInt(459964), Resources.NumberResources.ReadInt(459968));
			this.garreriaPercentCom1.TabIndex = Resources.NumberResources.ReadInt(459972);
			this.garreriaPercentCom1.Text = Resources.StringResources.Get(1251914);
			// 
			// garreriaMemoCom4
			// 
			this.garreriaMemoCom4.CharacterCasing = (CharacterCasing)Resources.NumberResources.ReadInt(459976);
			this.garreriaMemoCom4.HelpText = "";
			this.garreriaMemoCom4.LabelText = Resources.StringResources.Get(1250213);
			this.garreriaMemoCom4.Location = new Point(Resources.NumberResources.ReadInt(459980), Resources.NumberResources.ReadInt(459984));
			this.garreriaMemoCom4.Name = Resources.StringResources.Get(8815);
			this.garreriaMemoCom4.Size = new Size(Resources.NumberResources.ReadInt(459988), Resources.NumberResources.ReadInt(459992));
			this.garreriaMemoCom4.TabIndex = Resources.NumberResources.ReadInt(459996);
			this.garreriaMemoCom4.Text = Resources.StringResources.Get(1250213);
			// 
			// garreriaCheckCom1
			// 
			this.garreriaCheckCom1.BackColor = Color.Transparent;
			this.garreriaCheckCom1.HelpText = "";
			this.garreriaCheckCom1.LabelLenght = Resources.NumberResources.ReadInt(460000);
			this.garreriaCheckCom1.LabelText = Resources.StringResources.Get(8678);
			this.garreriaCheckCom1.Location = new Point(Resources.NumberResources.ReadInt(460004), Resources.NumberResources.ReadInt(460008));
			this.garreriaCheckCom1.Name = Resources.StringResources.Get(8691);
			this.garreriaCheckCom1.Size = new Size(Resources.NumberResources.ReadInt(460012), Resources.NumberResources.ReadInt(460016));
			this.garreriaCheckCom1.TabIndex = Resources.NumberResources.ReadInt(460020);
			this.garreriaCheckCom1.Text = Resources.StringResources.Get(8678);
			// 
			// garreriaComboCom3
			// 
			this.garreriaComboCom3.BackColor = Color.Transparent;
			this.garreriaComboCom3.DisableBackColor = Color.WhiteSmoke;
			this.garreriaComboCom3.HelpText = "";
			this.garreriaComboCom3.IsChanged = Resources.NumberResources.ReadInt(460024) != 0;
			this.garreriaComboCom3.LabelText = Resources.StringResources.Get(953365);
			this.garreriaComboCom3.Location = new Point(Resources.NumberResources.ReadInt(460028), Resources.NumberResources.ReadInt(460032));
			this.garreriaComboCom3.Name = Resources.StringResources.Get(1252978);
			this.garreriaComboCom3.Size = new Size(Resources.NumberResources.ReadInt(460036), Resources.NumberResources.ReadInt(460040));
			this.garreriaComboCom3.TabIndex = Resources.NumberResources.ReadInt(460044);
			this.garreriaComboCom3.Text = Resources.StringResources.Get(953365);
			// 
			// FrmDm_Evaluation_Probation_EditDetail
			// 
			this.AutoScaleDimensions = new SizeF(Resources.NumberResources.ReadFloat(460048), Resources.NumberResources.ReadFloat(460052));
			this.AutoScaleMode = (AutoScaleMode)Resources.NumberResources.ReadInt(460056);
			this.ClientSize = new Size(Resources.NumberResources.ReadInt(460060), Resources.NumberResources.ReadInt(460064));
			this.Name = Resources.StringResources.Get(1253021);
			this.Text = Resources.StringResources.Get(1253021);
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(Resources.NumberResources.ReadInt(460068) != 0);
			this.ResumeLayout(Resources.NumberResources.ReadInt(460072) != 0);
		}

		#endregion
	}
}
