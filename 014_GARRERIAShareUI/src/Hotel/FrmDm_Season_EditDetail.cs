/*
 * Builds an editor for one season record: text fields for its id and name, four whole-number
 * fields for the start and end day and month, and date fields for the effective and end dates. The
 * constructor stores the new/existing flag, the parent list form and the record id. It then runs
 * layout, binding and control setup before it either starts a new record or loads the record by
 * id. Each editor's EditValue is bound to a column of DataObject's table, so edits go into its
 * data set. Whether the record is new decides which save buttons the toolbar shows and whether the
 * season id can be edited.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.ShareUI.Common;
namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Season_EditDetail.
	/// </summary>
	public class FrmDm_Season_EditDetail : FrmDataEditDetail
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		//control
		private GARRERIADateCom DateDateEnd;
		private GARRERIADateCom DateEffec;
		private GARRERIANumericCom txtMonthEnd;
		private GARRERIANumericCom txtDayEnd;
		private GARRERIANumericCom txtMonthStart;
		private GARRERIANumericCom txtDayStart;
		private GARRERIATextCom txtSeasonName;
		private GARRERIATextCom txtSeasonId;

		/// <summary>
		/// Parameterless constructor that only builds the controls, with no layout, binding or
		/// record loading.
		/// </summary>
		public FrmDm_Season_EditDetail()
		{
			// Required designer support
			InitializeComponent();
		}
		public FrmDm_Season_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition):base(ftsmain, SaveandClose,condition)
		{
			// FlagNew is set before any setup because the layout override reads it to choose
			// toolbar buttons.
			FlagNew = isnew;
			FrmParent = frm;
			IdValue = id;
			// Required designer support
			InitializeComponent();
			LoadLayout();
			LayoutItems();
			BinControls();
			SetControls();
			// A new record goes to NewRecord; otherwise the row whose id is IdValue is loaded into
			// DataObject, which feeds the bound editors.
			if (FlagNew) 
				NewRecord();
			else 
                DataObject.LoadDataByID(IdValue);	
		}

		#region layout, binding
		public override void LayoutItems()
		{
			// Flow layout over panelmain with 6-pixel margins and gaps, items placed from the near
			// edge and laid out automatically.
			GARRERIA.Base.Layout.FlowLayout flow = new GARRERIA.Base.Layout.FlowLayout();
			flow.ContainerControl = panelmain;	
			flow.TopMargin = 6;
			flow.BottomMargin = 6;
			flow.HorzNearMargin = 6;
			flow.HorzFarMargin = 6;
			flow.VGap = 6;
			flow.HGap =6;
			flow.AutoLayout = true;
			flow.Alignment = FlowAlignment.Near;
		}
		public override void BinControls()
		{
            // Binds each editor's EditValue through a "TableName.COLUMN" path on
            // DataObject.DataSet. DataObject must already exist here, since this class only
            // creates it in LoadData.
            this.txtSeasonId.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "SEASON_ID");
            this.txtSeasonName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "SEASON_NAME");
            this.txtDayStart.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "DAY_START");
            this.txtMonthStart.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "MONTH_START");
            this.txtDayEnd.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "DAY_END");
            this.txtMonthEnd.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "MONTH_END");
            this.DateEffec.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "EFFECTIVE_DATE");
            this.DateDateEnd.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "END_DATE");

        }
		public override void LoadData()
		{
            // Passes true as a second argument, unlike the list forms, which build Dm_Season from
            // the main object alone.
            DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Season(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			// The id gets its casing flag, and both text editors take their lengths from the
			// column field info.
			txtSeasonId.SetCase(true);
            txtSeasonId.SetTextLength(this.DataObject.GetFieldInfo("SEASON_ID"));
            txtSeasonId.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
            txtSeasonName.SetTextLength(this.DataObject.GetFieldInfo("SEASON_NAME"));
            // Zero decimal places keep the day and month fields whole numbers.
            txtDayStart.SetDecimalPlace(0);
            txtMonthStart.SetDecimalPlace(0);
            txtDayEnd.SetDecimalPlace(0);
            txtMonthEnd.SetDecimalPlace(0);
		    // Both date editors start at the current date and time; this runs before the
		    // constructor creates or loads the record.
		    DateDateEnd.DateTime.EditValue = System.DateTime.Now;
		    DateEffec.DateTime.EditValue = System.DateTime.Now;
			this.FocusControl = txtSeasonId;
		}
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			if (FlagNew)
			{
				// New records always show Save-and-close; existing records hide Save-and-new
				// instead.
				this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}       
		}
		public override void UpdateInfo()
		{
			base.UpdateInfo();
            // The season id can be typed only for a new record; an existing record's id stays
            // locked.
            if (!FlagNew)
			{
                txtSeasonId.Enabled = false;
			}
			else
			{
                txtSeasonId.Enabled = true;
			}
		}

		/// <summary>
		/// Both type lookups hand the table name to GetTypeDic, which returns the matching form
		/// type.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}
		#endregion
		#region  Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtSeasonId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtSeasonName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDayStart = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtMonthStart = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtDayEnd = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtMonthEnd = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.DateEffec = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.DateDateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(246, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.txtSeasonId);
            this.palMain.Controls.Add(this.txtSeasonName);
            this.palMain.Controls.Add(this.txtDayStart);
            this.palMain.Controls.Add(this.txtMonthStart);
            this.palMain.Controls.Add(this.txtDayEnd);
            this.palMain.Controls.Add(this.txtMonthEnd);
            this.palMain.Controls.Add(this.DateEffec);
            this.palMain.Controls.Add(this.DateDateEnd);
            this.palMain.Dock = System.Windows.Forms.DockStyle.None;
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(246, 215);
            // 
            // txtSeasonId
            // 
            this.txtSeasonId.BackColor = System.Drawing.Color.Transparent;
            this.txtSeasonId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSeasonId.HelpText = "";
            this.txtSeasonId.LabelText = "Mã mùa :";
            this.txtSeasonId.Location = new System.Drawing.Point(6, 6);
            this.txtSeasonId.Name = "txtSeasonId";
            this.txtSeasonId.Size = new System.Drawing.Size(165, 20);
            this.txtSeasonId.TabIndex = 0;
            this.txtSeasonId.Text = "Mã mùa :";
            // 
            // txtSeasonName
            // 
            this.txtSeasonName.BackColor = System.Drawing.Color.Transparent;
            this.txtSeasonName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSeasonName.HelpText = "";
            this.txtSeasonName.LabelText = "Tên mùa :";
            this.txtSeasonName.Location = new System.Drawing.Point(6, 32);
            this.txtSeasonName.Name = "txtSeasonName";
            this.txtSeasonName.Size = new System.Drawing.Size(232, 20);
            this.txtSeasonName.TabIndex = 1;
            this.txtSeasonName.Text = "Tên mùa :";
            // 
            // txtDayStart
            // 
            this.txtDayStart.BackColor = System.Drawing.Color.Transparent;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = false;
            this.txtDayStart.LabelText = "Ngày bắt đầu :";
            this.txtDayStart.Location = new System.Drawing.Point(6, 58);
            this.txtDayStart.Name = "txtDayStart";
            this.txtDayStart.Size = new System.Drawing.Size(118, 20);
            this.txtDayStart.TabIndex = 2;
            this.txtDayStart.Text = "Ngày bắt đầu :";
            // 
            // txtMonthStart
            // 
            this.txtMonthStart.BackColor = System.Drawing.Color.Transparent;
            this.txtMonthStart.HelpText = "";
            this.txtMonthStart.IsChanged = false;
            this.txtMonthStart.LabelText = "Tháng bắt đầu :";
            this.txtMonthStart.Location = new System.Drawing.Point(6, 84);
            this.txtMonthStart.Name = "txtMonthStart";
            this.txtMonthStart.Size = new System.Drawing.Size(118, 20);
            this.txtMonthStart.TabIndex = 3;
            this.txtMonthStart.Text = "Tháng bắt đầu :";
            // 
            // txtDayEnd
            // 
            this.txtDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = false;
            this.txtDayEnd.LabelText = "Ngày kết thúc :";
            this.txtDayEnd.Location = new System.Drawing.Point(6, 110);
            this.txtDayEnd.Name = "txtDayEnd";
            this.txtDayEnd.Size = new System.Drawing.Size(118, 20);
            this.txtDayEnd.TabIndex = 4;
            this.txtDayEnd.Text = "Ngày kết thúc :";
            // 
            // txtMonthEnd
            // 
            this.txtMonthEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtMonthEnd.HelpText = "";
            this.txtMonthEnd.IsChanged = false;
            this.txtMonthEnd.LabelText = "Tháng kết thúc :";
            this.txtMonthEnd.Location = new System.Drawing.Point(6, 136);
            this.txtMonthEnd.Name = "txtMonthEnd";
            this.txtMonthEnd.Size = new System.Drawing.Size(118, 20);
            this.txtMonthEnd.TabIndex = 5;
            this.txtMonthEnd.Text = "Tháng kết thúc :";
            // 
            // DateEffec
            // 
            this.DateEffec.BackColor = System.Drawing.Color.Transparent;
            this.DateEffec.HelpText = "";
            this.DateEffec.IsChanged = false;
            this.DateEffec.LabelText = "Ngày hiệu lực :";
            this.DateEffec.Location = new System.Drawing.Point(6, 162);
            this.DateEffec.Name = "DateEffec";
            this.DateEffec.Size = new System.Drawing.Size(165, 20);
            this.DateEffec.TabIndex = 6;
            this.DateEffec.Text = "Ngày hiệu lực :";
            // 
            // DateDateEnd
            // 
            this.DateDateEnd.BackColor = System.Drawing.Color.Transparent;
            this.DateDateEnd.HelpText = "";
            this.DateDateEnd.IsChanged = false;
            this.DateDateEnd.LabelText = "Ngày kết thúc :";
            this.DateDateEnd.Location = new System.Drawing.Point(6, 188);
            this.DateDateEnd.Name = "DateDateEnd";
            this.DateDateEnd.Size = new System.Drawing.Size(165, 20);
            this.DateDateEnd.TabIndex = 7;
            this.DateDateEnd.Text = "Ngày kết thúc :";
            // 
            // FrmDm_Season_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 241);
            this.Name = "FrmDm_Season_EditDetail";
            this.Text = "FrmDm_Season_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
