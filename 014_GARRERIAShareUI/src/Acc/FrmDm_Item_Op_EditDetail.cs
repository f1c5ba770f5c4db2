/*
 * Edit form for a single record of a Dm_Item_Op business object, holding a code, a name, a lock
 * flag and three combo selections. The constructor stores the new/edit flag, parent list form and
 * record id, then builds the controls and lays out the form. It binds each control to a column of
 * the object's table, then configures the combos and text limits. Finally it either starts a blank
 * record or loads the existing one by id, and the bindings carry the row values into the controls.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Item_Op_EditDetail : FrmDataEditDetail
    {
        private Base.Controls.GARRERIATextCom txtid;
        private Base.Controls.GARRERIACheckCom ckhlock;
        private Base.Controls.GARRERIATextCom txtname;
        private Base.Controls.GARRERIAComboCom cmb_op;
        private Base.Controls.GARRERIACheckCom ckhop;
        private Base.Controls.GARRERIAComboCom cmbidmethod;
        private Base.Controls.GARRERIACheckCom ckhmethod;
        private Base.Controls.GARRERIAComboCom cmbidclass;
        private Base.Controls.GARRERIACheckCom ckhclass;
        private IContainer components;

        public FrmDm_Item_Op_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew must be set before the setup calls because SetControls branches on it.
        /// BinControls runs before NewRecord or LoadDataByID so that the values placed in the
        /// current row appear in the bound controls.
        /// </summary>
        public FrmDm_Item_Op_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();

            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        #region - Cac ham mac dinh -
        protected override void Dispose(bool disposing)
        {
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
            this.txtid = new Base.Controls.GARRERIATextCom();
            this.ckhlock = new Base.Controls.GARRERIACheckCom();
            this.txtname = new Base.Controls.GARRERIATextCom();
            this.cmb_op = new Base.Controls.GARRERIAComboCom();
            this.ckhop = new Base.Controls.GARRERIACheckCom();
            this.ckhclass = new Base.Controls.GARRERIACheckCom();
            this.cmbidmethod = new Base.Controls.GARRERIAComboCom();
            this.cmbidclass = new Base.Controls.GARRERIAComboCom();
            this.ckhmethod = new Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.cmb_op.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(511, 35);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtid);
            this.palMain.Controls.Add(this.ckhlock);
            this.palMain.Controls.Add(this.ckhmethod);
            this.palMain.Controls.Add(this.txtname);
            this.palMain.Controls.Add(this.cmb_op);
            this.palMain.Controls.Add(this.ckhclass);
            this.palMain.Controls.Add(this.cmbidmethod);
            this.palMain.Controls.Add(this.cmbidclass);
            this.palMain.Location = new System.Drawing.Point(0, 35);
            this.palMain.Size = new System.Drawing.Size(511, 510);
            // 
            // txtid
            // 
            this.txtid.BackColor = System.Drawing.Color.Transparent;
            this.txtid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtid.HelpText = "";
            this.txtid.LabelLength = 120;
            this.txtid.LabelText = "Mã phép tính";
            this.txtid.Location = new System.Drawing.Point(3, 8);
            this.txtid.Name = "txtid";
            this.txtid.Size = new System.Drawing.Size(375, 23);
            this.txtid.TabIndex = 0;
            this.txtid.Text = "Mã phép tính";
            // 
            // ckhlock
            // 
            this.ckhlock.BackColor = System.Drawing.Color.Transparent;
            this.ckhlock.HelpText = "";
            this.ckhlock.LabelLenght = 120;
            this.ckhlock.LabelText = "Khóa";
            this.ckhlock.Location = new System.Drawing.Point(3, 116);
            this.ckhlock.Name = "ckhlock";
            this.ckhlock.Size = new System.Drawing.Size(375, 26);
            this.ckhlock.TabIndex = 4;
            this.ckhlock.Text = "Khóa";
            // 
            // txtname
            // 
            this.txtname.BackColor = System.Drawing.Color.Transparent;
            this.txtname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtname.HelpText = "";
            this.txtname.LabelLength = 120;
            this.txtname.LabelText = "Tên phép tính";
            this.txtname.Location = new System.Drawing.Point(3, 36);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(375, 23);
            this.txtname.TabIndex = 1;
            this.txtname.Text = "Tên phép tính";
            // 
            // cmb_op
            // 
            this.cmb_op.BackColor = System.Drawing.Color.Transparent;
            this.cmb_op.Controls.Add(this.ckhop);
            this.cmb_op.HelpText = "";
            this.cmb_op.IsChanged = true;
            this.cmb_op.LabelLength = 120;
            this.cmb_op.LabelText = "Sử dụng";
            this.cmb_op.Location = new System.Drawing.Point(3, 64);
            this.cmb_op.Name = "cmb_op";
            this.cmb_op.Size = new System.Drawing.Size(375, 26);
            this.cmb_op.TabIndex = 2;
            this.cmb_op.Text = "Sử dụng";
            // 
            // ckhop
            // 
            this.ckhop.BackColor = System.Drawing.Color.Transparent;
            this.ckhop.HelpText = "";
            this.ckhop.LabelLenght = 120;
            this.ckhop.LabelText = "Khóa";
            this.ckhop.Location = new System.Drawing.Point(3, 3);
            this.ckhop.Name = "ckhop";
            this.ckhop.Size = new System.Drawing.Size(375, 26);
            this.ckhop.TabIndex = 0;
            this.ckhop.Text = "Khóa";
            // 
            // ckhclass
            // 
            this.ckhclass.BackColor = System.Drawing.Color.Transparent;
            this.ckhclass.HelpText = "";
            this.ckhclass.LabelLenght = 120;
            this.ckhclass.LabelText = "Sử dụng";
            this.ckhclass.Location = new System.Drawing.Point(3, 197);
            this.ckhclass.Name = "ckhclass";
            this.ckhclass.Size = new System.Drawing.Size(375, 26);
            this.ckhclass.TabIndex = 8;
            this.ckhclass.Text = "Sử dụng";
            // 
            // cmbidmethod
            // 
            this.cmbidmethod.BackColor = System.Drawing.Color.Transparent;
            this.cmbidmethod.HelpText = "";
            this.cmbidmethod.IsChanged = true;
            this.cmbidmethod.LabelLength = 120;
            this.cmbidmethod.LabelText = "PP tính";
            this.cmbidmethod.Location = new System.Drawing.Point(3, 90);
            this.cmbidmethod.Name = "cmbidmethod";
            this.cmbidmethod.Size = new System.Drawing.Size(375, 26);
            this.cmbidmethod.TabIndex = 3;
            this.cmbidmethod.Text = "PP tính";
            // 
            // cmbidclass
            // 
            this.cmbidclass.BackColor = System.Drawing.Color.Transparent;
            this.cmbidclass.HelpText = "";
            this.cmbidclass.IsChanged = true;
            this.cmbidclass.LabelLength = 120;
            this.cmbidclass.LabelText = "Phục vụ";
            this.cmbidclass.Location = new System.Drawing.Point(3, 171);
            this.cmbidclass.Name = "cmbidclass";
            this.cmbidclass.Size = new System.Drawing.Size(375, 26);
            this.cmbidclass.TabIndex = 6;
            this.cmbidclass.Text = "Phục vụ";
            // 
            // ckhmethod
            // 
            this.ckhmethod.BackColor = System.Drawing.Color.Transparent;
            this.ckhmethod.HelpText = "";
            this.ckhmethod.LabelLenght = 120;
            this.ckhmethod.LabelText = "Sử dụng";
            this.ckhmethod.Location = new System.Drawing.Point(3, 223);
            this.ckhmethod.Name = "ckhmethod";
            this.ckhmethod.Size = new System.Drawing.Size(375, 26);
            this.ckhmethod.TabIndex = 10;
            this.ckhmethod.Text = "Sử dụng";
            // 
            // FrmDm_Item_Op_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(511, 545);
            this.Name = "FrmDm_Item_Op_EditDetail";
            this.Text = "FrmDm_Item_Op_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.cmb_op.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region - Cac Function Mac Dinh -

        public override void BinControls()
        {
            // Each binding path is the table name plus a column, resolved against
            // DataObject.DataSet. Text and combo controls bind their Text property, while the
            // check boxes bind EditValue.
            txtid.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".id");
            txtname.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".name_vi");
            ckhlock.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".islock");
            cmb_op.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".isop");
            cmbidmethod.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".idmethod");
            cmbidclass.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".idclass");
            ckhmethod.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ismethod");
        }

        public override void LoadData()
        {
            // Creates the business object whose DataSet, TableName and field info the binding and
            // setup methods below read.
            DataObject = new Dm_Item_Op(GARRERIAMain, false);
        }

        public override void SetControls()
        {

         txtid.SetCase(false);

           
            cmb_op.Set(IssueReceive.GetIssueReceiveList(GARRERIAMain));
            // The maximum input length comes from the field info of the id column, so the box
            // cannot accept a longer code than the column holds.
            txtid.SetTextLength(DataObject.GetFieldInfo("id"));
            if (FlagNew)
            {
               // This extra id setup against the table is applied only when creating a record;
               // existing records keep their loaded code.
               txtid.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);

            }
          
                txtname.SetTextLength(DataObject.GetFieldInfo("name_vi"));
            // txtid is the control named as the focus target when the form opens.
            FocusControl = txtid;

               // The query's rm_id column joins code and name with a separator, so a row with id A
               // and name_vi B yields "A  |  B". The combo stores id and shows name_vi only.
               cmbidmethod.Set(GARRERIAMain, "select id+'  |  '+name_vi as rm_id,* from Dm_Method", DataObject.DataSet, "id", "name_vi", Base.Controls.ComboComType.NameOnly, false);
            cmbidclass.Set(GARRERIAMain, "select id+'  |  '+name_vi as rm_id,* from Dm_Method", DataObject.DataSet, "id", "name_vi", Base.Controls.ComboComType.NameOnly, false);
 

        }

        /// <summary>
        /// The save-and-new toolbar button is shown only for a new record and hidden when editing
        /// an existing one.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// The code box is editable only for new records, which keeps an existing record's key from
        /// being changed through this form.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
            {
                
               txtid.Enabled = false;
            }
            else
            {
               
               txtid.Enabled = true;
            }
        }

        public override void LayoutItems()
        {
            GARRERIA.Base.Layout.FlowLayout flowlayout = new Base.Layout.FlowLayout();
            flowlayout.ContainerControl = panelmain;
            flowlayout.TopMargin = 3;
            flowlayout.BottomMargin = 3;
            flowlayout.HorzNearMargin = 3;
            flowlayout.VGap = 3;
            flowlayout.HGap = 3;
            flowlayout.AutoLayout = true;
            flowlayout.Alignment = Base.Layout.FlowAlignment.Near;
        }

        #region Tool

        /// <summary>
        /// Resolves the list form type for a table name through Common.GetTypeDic; the edit-detail
        /// lookup below works the same way.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #endregion
    }
}
