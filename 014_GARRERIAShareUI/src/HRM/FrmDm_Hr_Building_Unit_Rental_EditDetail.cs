/*
 * Provides the edit window for a single row of the building unit rental table, where each text box
 * is bound to one column of DataObject's DataSet. The full constructor runs in a fixed order: it
 * records the new or existing flag, parent list and id, then builds the controls, shows the
 * toolbar layout, attaches the bindings and applies field rules. Only after that does it start a
 * blank row or load the row for IdValue. LoadLayout and UpdateInfo both read FlagNew, so it must
 * be set before they run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Building_Unit_Rental_EditDetail : FrmDataEditDetail
    {
        #region Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each text box is bound to the table column of the same label in BinControls.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtRow_Rent;
        private GARRERIA.Base.Controls.GARRERIATextCom txtY_Rent;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txt_note;
        private GARRERIA.Base.Controls.GARRERIATextCom txtM_Rent;
        private GARRERIA.Base.Controls.GARRERIATextCom txtQ_Rent;
        private GARRERIA.Base.Controls.GARRERIATextCom txtH_Rent;
        private GARRERIA.Base.Controls.GARRERIATextCom txtD_Rent;
        private GARRERIA.Base.Controls.GARRERIATextCom txtH_Loant;
        private GARRERIA.Base.Controls.GARRERIATextCom txtQ_Loant;
        private GARRERIA.Base.Controls.GARRERIATextCom txtM_Loant;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRow_Loan;

        #endregion
        #region Constructor

        public FrmDm_Hr_Building_Unit_Rental_EditDetail()
        {
            // Parameterless constructor used by the designer: it builds controls only and binds no
            // data.
            InitializeComponent();
        }

        public FrmDm_Hr_Building_Unit_Rental_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, Object id, string condition): base(ftsmain,SaveandClose,condition)
        {
            // FlagNew is assigned before LoadLayout because that method reads it to choose the
            // toolbar buttons.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout(ftsmain);
            LayoutItems();
            // Bindings need the controls from InitializeComponent and an existing DataObject, so
            // they come after both.
            BinControls();
            SetControls();
            // The row is started or loaded last so the already bound controls show its values
            // straight away.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Bin controls
        /// </summary>
        public override void BinControls()
        {

			// Each binding string is the table name plus a column, for example
			// "<TableName>.Row_Rent", and must match a column in DataObject.DataSet.
			txtRow_Rent.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".Row_Rent");
			txtY_Rent.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".Y_rent");
			txtM_Loant.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".M_Loant");
			txtRow_Loan.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".Row_Loan");
			txtQ_Rent.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".Q_Rent");
			txtH_Rent.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".H_Rent");
			txtH_Loant.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".H_Loant");
			txtD_Rent.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".D_Rent");
			txtQ_Loant.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".Q_Loant");
			txtM_Rent.Textbox.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".M_Rent");
			txt_note.Memo.DataBindings.Add(Param.GARRERIA,DataObject.DataSet, DataObject.TableName + ".note");
        }

        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()
        {
            // The business object gets true only when Param.CaseKey converts to 1; a value of 0 or
            // 2 gives false.
            DataObject = new Dm_Hr_Building_Unit_Rental(GARRERIAMain, Convert.ToInt16(Param.CaseKey) == 1);

        }

        /// <summary>
        /// Set control
        /// </summary>
        public override void SetControls()
        {
            // Only Row_Rent gets the case setting and, with Y_rent, a maximum length taken from
            // field info.
            txtRow_Rent.SetCase(Convert.ToInt16(Param.TextCase) == 1);
            txtRow_Rent.SetTextLength(DataObject.GetFieldInfo("Row_Rent"));
            txtY_Rent.SetTextLength(DataObject.GetFieldInfo("Y_rent"));
            FocusControl = txtRow_Rent;
        }

        /// <summary>
        /// Load layout
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-new is offered only while adding, and is hidden when an existing record is
            // edited.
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
        /// Update info
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // Row_Rent is editable only for a new record, so an existing row's Row_Rent stays
            // fixed on this form.
            if (FlagNew)
            {
                txtRow_Rent.Enabled = true;
            }
            else
            {
                txtRow_Rent.Enabled = false;
            }
        }

        /// <summary>
        /// Get frmlist
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // The table name is passed to GetTypeDic, which resolves the list form type for that
            // table.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Get frmeditdetail
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Release Resources

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nothing in InitializeComponent assigns components, so this check stops disposal
                // from dereferencing null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Initialize components
        /// </summary>
        private void InitializeComponent()
        {
            this.txtRow_Rent = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtY_Rent = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtM_Loant = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRow_Loan = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_note = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtH_Loant = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtQ_Rent = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtH_Rent = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtD_Rent = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtQ_Loant = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtM_Rent = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(583, 41);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtRow_Rent);
            this.palMain.Controls.Add(this.txtY_Rent);
            this.palMain.Controls.Add(this.txtM_Loant);
            this.palMain.Controls.Add(this.txtM_Rent);
            this.palMain.Controls.Add(this.txtQ_Loant);
            this.palMain.Controls.Add(this.txtD_Rent);
            this.palMain.Controls.Add(this.txtH_Rent);
            this.palMain.Controls.Add(this.txtQ_Rent);
            this.palMain.Controls.Add(this.txtH_Loant);
            this.palMain.Controls.Add(this.txtRow_Loan);
            this.palMain.Controls.Add(this.txt_note);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(583, 307);
            // 
            // txtRow_Rent
            // 
            this.txtRow_Rent.BackColor = System.Drawing.Color.Transparent;
            this.txtRow_Rent.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRow_Rent.HelpText = "";
            this.txtRow_Rent.LabelText = "Row_Rent";
            this.txtRow_Rent.Location = new System.Drawing.Point(9, 8);
            this.txtRow_Rent.Name = "txtRow_Rent";
            this.txtRow_Rent.Size = new System.Drawing.Size(140, 20);
            this.txtRow_Rent.TabIndex = 0;
            this.txtRow_Rent.Text = "Row_Rent";
            // 
            // txtY_Rent
            // 
            this.txtY_Rent.BackColor = System.Drawing.Color.Transparent;
            this.txtY_Rent.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtY_Rent.HelpText = "";
            this.txtY_Rent.LabelText = "Y_rent";
            this.txtY_Rent.Location = new System.Drawing.Point(157, 8);
            this.txtY_Rent.Name = "txtY_Rent";
            this.txtY_Rent.Size = new System.Drawing.Size(140, 20);
            this.txtY_Rent.TabIndex = 1;
            this.txtY_Rent.Text = "Y_rent";
            // 
            // txtM_Loant
            // 
            this.txtM_Loant.BackColor = System.Drawing.Color.Transparent;
            this.txtM_Loant.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtM_Loant.HelpText = "";
            this.txtM_Loant.LabelText = "M_Loant";
            this.txtM_Loant.Location = new System.Drawing.Point(9, 58);
            this.txtM_Loant.Name = "txtM_Loant";
            this.txtM_Loant.Size = new System.Drawing.Size(140, 20);
            this.txtM_Loant.TabIndex = 2;
            this.txtM_Loant.Text = "M_Loant";
            // 
            // txtRow_Loan
            // 
            this.txtRow_Loan.BackColor = System.Drawing.Color.Transparent;
            this.txtRow_Loan.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRow_Loan.HelpText = "";
            this.txtRow_Loan.LabelText = "Row_Loan";
            this.txtRow_Loan.Location = new System.Drawing.Point(305, 58);
            this.txtRow_Loan.Name = "txtRow_Loan";
            this.txtRow_Loan.Size = new System.Drawing.Size(140, 20);
            this.txtRow_Loan.TabIndex = 3;
            this.txtRow_Loan.Text = "Row_Loan";
            // 
            // txt_note
            // 
            this.txt_note.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_note.HelpText = "";
            this.txt_note.LabelText = "note";
            this.txt_note.Location = new System.Drawing.Point(9, 174);
            this.txt_note.Name = "txt_note";
            this.txt_note.Size = new System.Drawing.Size(444, 80);
            this.txt_note.TabIndex = 4;
            this.txt_note.Text = "note";
            // 
            // txtH_Loant
            // 
            this.txtH_Loant.BackColor = System.Drawing.Color.Transparent;
            this.txtH_Loant.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtH_Loant.HelpText = "";
            this.txtH_Loant.LabelText = "H_Loant";
            this.txtH_Loant.Location = new System.Drawing.Point(157, 32);
            this.txtH_Loant.Name = "txtH_Loant";
            this.txtH_Loant.Size = new System.Drawing.Size(140, 20);
            this.txtH_Loant.TabIndex = 5;
            this.txtH_Loant.Text = "H_Loant";
            // 
            // txtQ_Rent
            // 
            this.txtQ_Rent.BackColor = System.Drawing.Color.Transparent;
            this.txtQ_Rent.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtQ_Rent.HelpText = "";
            this.txtQ_Rent.LabelText = "Q_Rent";
            this.txtQ_Rent.Location = new System.Drawing.Point(9, 32);
            this.txtQ_Rent.Name = "txtQ_Rent";
            this.txtQ_Rent.Size = new System.Drawing.Size(140, 20);
            this.txtQ_Rent.TabIndex = 6;
            this.txtQ_Rent.Text = "Q_Rent";
            // 
            // txtH_Rent
            // 
            this.txtH_Rent.BackColor = System.Drawing.Color.Transparent;
            this.txtH_Rent.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtH_Rent.HelpText = "";
            this.txtH_Rent.LabelText = "H_Rent";
            this.txtH_Rent.Location = new System.Drawing.Point(305, 8);
            this.txtH_Rent.Name = "txtH_Rent";
            this.txtH_Rent.Size = new System.Drawing.Size(140, 20);
            this.txtH_Rent.TabIndex = 7;
            this.txtH_Rent.Text = "H_Rent";
            // 
            // txtD_Rent
            // 
            this.txtD_Rent.BackColor = System.Drawing.Color.Transparent;
            this.txtD_Rent.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtD_Rent.HelpText = "";
            this.txtD_Rent.LabelText = "D_Rent";
            this.txtD_Rent.Location = new System.Drawing.Point(453, 8);
            this.txtD_Rent.Name = "txtD_Rent";
            this.txtD_Rent.Size = new System.Drawing.Size(140, 20);
            this.txtD_Rent.TabIndex = 8;
            this.txtD_Rent.Text = "D_Rent";
            // 
            // txtQ_Loant
            // 
            this.txtQ_Loant.BackColor = System.Drawing.Color.Transparent;
            this.txtQ_Loant.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtQ_Loant.HelpText = "";
            this.txtQ_Loant.LabelText = "Q_Loant";
            this.txtQ_Loant.Location = new System.Drawing.Point(305, 32);
            this.txtQ_Loant.Name = "txtQ_Loant";
            this.txtQ_Loant.Size = new System.Drawing.Size(140, 20);
            this.txtQ_Loant.TabIndex = 9;
            this.txtQ_Loant.Text = "Q_Loant";
            // 
            // txtM_Rent
            // 
            this.txtM_Rent.BackColor = System.Drawing.Color.Transparent;
            this.txtM_Rent.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtM_Rent.HelpText = "";
            this.txtM_Rent.LabelText = "M_Rent";
            this.txtM_Rent.Location = new System.Drawing.Point(157, 58);
            this.txtM_Rent.Name = "txtM_Rent";
            this.txtM_Rent.Size = new System.Drawing.Size(140, 20);
            this.txtM_Rent.TabIndex = 10;
            this.txtM_Rent.Text = "M_Rent";
            // 
            // FrmDm_Hr_Building_Unit_Rental_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 354);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmDm_Hr_Building_Unit_Rental_EditDetail";
            this.Text = "Building_Unit_Rental";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
