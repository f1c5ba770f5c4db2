/*
 * Edit form for one unit conversion record, with a unit type combo, two unit combos, a coefficient
 * box and a fixed-rate check box, each bound to a column of the data object's table. The full
 * constructor stores the new/edit flag, parent list and id, builds the controls and base layout,
 * then lays out, binds and sets up the controls. Only after that does it start a new record or
 * load the record by id. Binding and combo setup both read DataObject, so it must exist before
 * they run; LoadData creates it as a Dm_Unit_Conversion.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Unit_Conversion_EditDetail : FrmDataEditDetail
    {
        private GARRERIAComboCom tbIDUnittype;
        private GARRERIACheckCom tbIsFixRate;
        private GARRERIAComboCom cbIDunit2;
        private GARRERIANumericCom tbCoefficent;
        private GARRERIAComboCom tbIDunit1;
        private IContainer components;

        public FrmDm_Unit_Conversion_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The record is started or loaded last, once every control is bound and configured.
        /// </summary>
        public FrmDm_Unit_Conversion_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            base.LoadLayout();

            LayoutItems();
            BinControls();
            SetControls();

            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then always defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbIDUnittype = new GARRERIAComboCom();
            this.tbIsFixRate = new GARRERIACheckCom();
            this.cbIDunit2 = new GARRERIAComboCom();
            this.tbCoefficent = new GARRERIANumericCom();
            this.tbIDunit1 = new GARRERIAComboCom();
            ((ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(434, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.tbIDunit1);
            this.palMain.Controls.Add(this.tbIDUnittype);
            this.palMain.Controls.Add(this.cbIDunit2);
            this.palMain.Controls.Add(this.tbCoefficent);
            this.palMain.Controls.Add(this.tbIsFixRate);
            this.palMain.Location = new Point(0, 28);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new Size(434, 160);
            // 
            // tbIDUnittype
            // 
            this.tbIDUnittype.BackColor = Color.Transparent;
            this.tbIDUnittype.HelpText = "";
            this.tbIDUnittype.IsChanged = false;
            this.tbIDUnittype.LabelText = "Unit type";
            this.tbIDUnittype.Location = new Point(10, 10);
            this.tbIDUnittype.Name = "tbIDUnittype";
            this.tbIDUnittype.Size = new Size(400, 20);
            this.tbIDUnittype.TabIndex = 0;
            this.tbIDUnittype.Text = "Unit type";
            // 
            // tbIsFixRate
            // 
            this.tbIsFixRate.BackColor = Color.Transparent;
            this.tbIsFixRate.HelpText = "";
            this.tbIsFixRate.LabelLenght = 100;
            this.tbIsFixRate.LabelText = "Fixed rate";
            this.tbIsFixRate.Location = new Point(10, 110);
            this.tbIsFixRate.Name = "tbIsFixRate";
            this.tbIsFixRate.Size = new Size(400, 20);
            this.tbIsFixRate.TabIndex = 4;
            this.tbIsFixRate.Text = "Fixed rate";
            // 
            // cbIDunit2
            // 
            this.cbIDunit2.BackColor = Color.Transparent;
            this.cbIDunit2.HelpText = "";
            this.cbIDunit2.IsChanged = false;
            this.cbIDunit2.LabelText = "Conversion unit";
            this.cbIDunit2.Location = new Point(10, 60);
            this.cbIDunit2.Name = "cbIDunit2";
            this.cbIDunit2.Size = new Size(400, 20);
            this.cbIDunit2.TabIndex = 2;
            this.cbIDunit2.Text = "Conversion unit";
            // 
            // tbCoefficent
            // 
            this.tbCoefficent.BackColor = Color.Transparent;
            this.tbCoefficent.HelpText = "";
            this.tbCoefficent.IsChanged = false;
            this.tbCoefficent.LabelText = "Coefficient";
            this.tbCoefficent.Location = new Point(10, 85);
            this.tbCoefficent.Max = 999999999999m;
            this.tbCoefficent.Min = 0m;
            this.tbCoefficent.Name = "tbCoefficent";
            this.tbCoefficent.Size = new Size(400, 20);
            this.tbCoefficent.TabIndex = 3;
            this.tbCoefficent.Text = "Coefficient";
            // 
            // tbIDunit1
            // 
            this.tbIDunit1.BackColor = Color.Transparent;
            this.tbIDunit1.HelpText = "";
            this.tbIDunit1.IsChanged = false;
            this.tbIDunit1.LabelText = "Unit";
            this.tbIDunit1.Location = new Point(10, 35);
            this.tbIDunit1.Name = "tbIDunit1";
            this.tbIDunit1.Size = new Size(400, 20);
            this.tbIDunit1.TabIndex = 1;
            this.tbIDunit1.Text = "Unit";
            // 
            // FrmDm_Unit_Conversion_EditDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(434, 218);
            this.Name = "FrmDm_Unit_Conversion_EditDetail";
            this.Text = "FrmDm_Unit_Conversion_EditDetail";
            ((ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public override void BinControls()
        {
            // Each binding ties the inner control's Value property to a "TableName.Column" path on
            // the DataSet, e.g. TableName + ".IDUnit".
            tbIDunit1.ComboBox.DataBindings.Add("Value", DataObject.DataSet, DataObject.TableName + ".IDUnit");
            tbIDUnittype.ComboBox.DataBindings.Add("Value", DataObject.DataSet, DataObject.TableName + ".IDUnitType");
            cbIDunit2.ComboBox.DataBindings.Add("Value", DataObject.DataSet, DataObject.TableName + ".IDUnit2");
            tbCoefficent.NumericTextBox.DataBindings.Add("Value", DataObject.DataSet, DataObject.TableName + ".Coefficient");
            tbIsFixRate.CheckBox.DataBindings.Add("Value", DataObject.DataSet, DataObject.TableName + ".IsFixRate");
        }

        public override void LoadData()
        {
            DataObject = new Dm_Unit_Conversion(GARRERIAMain, false);
        }

        public override void SetControls()
        {
            // Each combo gets its lookup table, the relation name in the data set, the key column
            // and a name-only display mode.
            tbIDUnittype.Set(GARRERIAMain, "Dm_Unit_Type", DataObject.DataSet, "FK_Dm_Unit_Conversion_Dm_Unit_TypeRef", "IDUnitType", Base.Controls.ComboComType.NameOnly, false);
            cbIDunit2.Set(GARRERIAMain, "Dm_Unit_Type", DataObject.DataSet, "FK_Dm_Unit_Conversion_Dm_Unit_TypeRef", "IDUnitType", Base.Controls.ComboComType.NameOnly, false);
            tbIDunit1.Set(GARRERIAMain, "Dm_Unit", DataObject.DataSet, "FK_Dm_Unit_Conversion_Dm_UnitRef", "IDUnit", Base.Controls.ComboComType.NameOnly, false);
            FocusControl = tbIDUnittype;
        }

        public override void LayoutItems()
        {
            // Items use 10 pixel top, bottom and near margins, 5 pixel vertical gaps and 10 pixel
            // horizontal gaps.
            FlowLayout l = new FlowLayout();
            l.ContainerControl = panelmain;

            l.TopMargin = 10;
            l.BottomMargin = 10;
            l.HorzNearMargin = 10;
            l.VGap = 5;
            l.HGap = 10;
            l.AutoLayout = true;
            l.Alignment = FlowAlignment.CenterBottom;
        }

        /// <summary>
        /// Both lookups map a table name to a form type through Common.GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
