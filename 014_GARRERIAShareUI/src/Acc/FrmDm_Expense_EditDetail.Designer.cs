using System;
namespace GARRERIA.ShareUI.Acc
{
    
     public class FrmDm_Expense_EditDetail : 
      GARRERIA.Base.Forms.FrmDataEditDetail
  {
    GARRERIA.Base.Controls.GARRERIATextCom txtExpenseID;
    GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
    GARRERIA.Base.Controls.GARRERIATextCom txtExpenseName;
    GARRERIA.Base.Controls.GARRERIAComboCom cboType;
    GARRERIA.Base.Controls.GARRERIACheckCom chkOption;
    GARRERIA.Base.Controls.GARRERIATextCom txtItems;
    GARRERIA.Base.Controls.GARRERIAButton btnItems;
    GARRERIA.Base.Controls.GARRERIAComboCom cboParent;
    GARRERIA.Base.Controls.GARRERIAComboCom cboGroup;
    
     System.ComponentModel.IContainer components;
    
     public FrmDm_Expense_EditDetail()
    {
      InitializeComponent();
    }
    
     public FrmDm_Expense_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, 
      bool isnew, bool SaveandClose, object id, string condition)
      :
      base(ftsmain, SaveandClose, condition)
    {
      FlagNew = isnew;
      FrmParent = frm;
      IdValue = id;
      
      InitializeComponent();
      LoadLayout();
      this.LayoutItems();
      BinControls();
      SetControls();

      if(FlagNew)
              NewRecord();
      else
              DataObject.LoadDataByID(IdValue);
    }
    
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
            this.txtExpenseID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtExpenseName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkOption = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtItems = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnItems = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboParent = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboGroup = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58144), Lookups.NumberTable.GetInt32(58148));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtExpenseID);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.chkOption);
            this.palMain.Controls.Add(this.txtExpenseName);
            this.palMain.Controls.Add(this.cboType);
            this.palMain.Controls.Add(this.cboGroup);
            this.palMain.Controls.Add(this.cboParent);
            this.palMain.Controls.Add(this.txtItems);
            this.palMain.Controls.Add(this.btnItems);
            this.palMain.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58156), Lookups.NumberTable.GetInt32(58160));
            this.palMain.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58164), Lookups.NumberTable.GetInt32(58168));
            // 
            // txtExpenseID
            // 
            this.txtExpenseID.BackColor = System.Drawing.Color.Transparent;
            this.txtExpenseID.CharacterCasing = (System.Windows.Forms.CharacterCasing)(Lookups.NumberTable.GetInt32(58172));
            this.txtExpenseID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtExpenseID.HelpText = "";
            this.txtExpenseID.LabelText = Lookups.StringTable.GetString(287612);
            this.txtExpenseID.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58176), Lookups.NumberTable.GetInt32(58180));
            this.txtExpenseID.Name = Lookups.StringTable.GetString(287629);
            this.txtExpenseID.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58184), Lookups.NumberTable.GetInt32(58188));
            this.txtExpenseID.TabIndex = Lookups.NumberTable.GetInt32(58192);
            this.txtExpenseID.Text = Lookups.StringTable.GetString(287612);
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = Lookups.NumberTable.GetInt32(58196);
            this.chkActive.LabelText = Lookups.StringTable.GetString(1291);
            this.chkActive.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58200), Lookups.NumberTable.GetInt32(58204));
            this.chkActive.Name = Lookups.StringTable.GetString(1304);
            this.chkActive.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58208), Lookups.NumberTable.GetInt32(58212));
            this.chkActive.TabIndex = Lookups.NumberTable.GetInt32(58216);
            this.chkActive.Text = Lookups.StringTable.GetString(1291);
            // 
            // txtExpenseName
            // 
            this.txtExpenseName.BackColor = System.Drawing.Color.Transparent;
            this.txtExpenseName.CharacterCasing = (System.Windows.Forms.CharacterCasing)(Lookups.NumberTable.GetInt32(58220));
            this.txtExpenseName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtExpenseName.HelpText = "";
            this.txtExpenseName.LabelText = Lookups.StringTable.GetString(287656);
            this.txtExpenseName.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58224), Lookups.NumberTable.GetInt32(58228));
            this.txtExpenseName.Name = Lookups.StringTable.GetString(287675);
            this.txtExpenseName.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58232), Lookups.NumberTable.GetInt32(58236));
            this.txtExpenseName.TabIndex = Lookups.NumberTable.GetInt32(58240);
            this.txtExpenseName.Text = Lookups.StringTable.GetString(287656);
            // 
            // cboType
            // 
            this.cboType.BackColor = System.Drawing.Color.Transparent;
            this.cboType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboType.HelpText = "";
            this.cboType.IsChanged = true;
            this.cboType.LabelText = Lookups.StringTable.GetString(287706);
            this.cboType.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58248), Lookups.NumberTable.GetInt32(58252));
            this.cboType.Name = Lookups.StringTable.GetString(287727);
            this.cboType.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58256), Lookups.NumberTable.GetInt32(58260));
            this.cboType.TabIndex = Lookups.NumberTable.GetInt32(58264);
            this.cboType.Text = Lookups.StringTable.GetString(287706);
            // 
            // chkOption
            // 
            this.chkOption.BackColor = System.Drawing.Color.Transparent;
            this.chkOption.HelpText = "";
            this.chkOption.LabelLenght = Lookups.NumberTable.GetInt32(58268);
            this.chkOption.LabelText = Lookups.StringTable.GetString(287766);
            this.chkOption.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58272), Lookups.NumberTable.GetInt32(58276));
            this.chkOption.Name = Lookups.StringTable.GetString(283157);
            this.chkOption.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58280), Lookups.NumberTable.GetInt32(58284));
            this.chkOption.TabIndex = Lookups.NumberTable.GetInt32(58288);
            this.chkOption.Text = Lookups.StringTable.GetString(287766);
            // 
            // txtItems
            // 
            this.txtItems.BackColor = System.Drawing.Color.Transparent;
            this.txtItems.CharacterCasing = (System.Windows.Forms.CharacterCasing)(Lookups.NumberTable.GetInt32(58292));
            this.txtItems.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtItems.HelpText = "";
            this.txtItems.LabelText = Lookups.StringTable.GetString(287783);
            this.txtItems.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58296), Lookups.NumberTable.GetInt32(58300));
            this.txtItems.Name = Lookups.StringTable.GetString(287804);
            this.txtItems.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58304), Lookups.NumberTable.GetInt32(58308));
            this.txtItems.TabIndex = Lookups.NumberTable.GetInt32(58312);
            this.txtItems.Text = Lookups.StringTable.GetString(287783);
            // 
            // btnItems
            // 
            this.btnItems.Appearance.BackColor = System.Drawing.Color.FromArgb(Lookups.NumberTable.GetInt32(58316), Lookups.NumberTable.GetInt32(58320), Lookups.NumberTable.GetInt32(58324), Lookups.NumberTable.GetInt32(58328));
            this.btnItems.Appearance.Font = new System.Drawing.Font(Lookups.StringTable.GetString(242155), Lookups.NumberTable.GetSingle(58332));
            this.btnItems.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnItems.Appearance.Options.UseBackColor = true;
            this.btnItems.Appearance.Options.UseFont = true;
            this.btnItems.Appearance.Options.UseForeColor = true;
            this.btnItems.HelpText = "";
            this.btnItems.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58348), Lookups.NumberTable.GetInt32(58352));
            this.btnItems.Name = Lookups.StringTable.GetString(287841);
            this.btnItems.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58356), Lookups.NumberTable.GetInt32(58360));
            this.btnItems.TabIndex = Lookups.NumberTable.GetInt32(58364);
            this.btnItems.Text = Lookups.StringTable.GetString(10705);
            this.btnItems.Click += new System.EventHandler(this.btnItems_Click);
            // 
            // cboParent
            // 
            this.cboParent.BackColor = System.Drawing.Color.Transparent;
            this.cboParent.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboParent.HelpText = "";
            this.cboParent.IsChanged = true;
            this.cboParent.LabelText = Lookups.StringTable.GetString(287862);
            this.cboParent.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58372), Lookups.NumberTable.GetInt32(58376));
            this.cboParent.Name = Lookups.StringTable.GetString(287891);
            this.cboParent.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58380), Lookups.NumberTable.GetInt32(58384));
            this.cboParent.TabIndex = Lookups.NumberTable.GetInt32(58388);
            this.cboParent.Text = Lookups.StringTable.GetString(287862);
            // 
            // cboGroup
            // 
            this.cboGroup.BackColor = System.Drawing.Color.Transparent;
            this.cboGroup.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboGroup.HelpText = "";
            this.cboGroup.IsChanged = true;
            this.cboGroup.LabelText = Lookups.StringTable.GetString(287932);
            this.cboGroup.Location = new System.Drawing.Point(Lookups.NumberTable.GetInt32(58396), Lookups.NumberTable.GetInt32(58400));
            this.cboGroup.Name = Lookups.StringTable.GetString(287949);
            this.cboGroup.Size = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58404), Lookups.NumberTable.GetInt32(58408));
            this.cboGroup.TabIndex = Lookups.NumberTable.GetInt32(58412);
            this.cboGroup.Text = Lookups.StringTable.GetString(287932);
            // 
            // FrmDm_Expense_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Lookups.NumberTable.GetSingle(58416), Lookups.NumberTable.GetSingle(58420));
            this.ClientSize = new System.Drawing.Size(Lookups.NumberTable.GetInt32(58424), Lookups.NumberTable.GetInt32(58428));
            this.Name = Lookups.StringTable.GetString(54985);
            this.Text = Lookups.StringTable.GetString(54985);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
    }
    
     public override void BinControls()
    {
        System.Windows.Forms.Binding binding;
        binding = this.txtExpenseID.Textbox.DataBindings.Add(Lookups.StringTable.GetString(1025), DataObject.DataSet, Lookups.StringConcatenator.Concat(base.DataObject.TableName, Lookups.StringTable.GetString(287990)));
        binding = this.txtExpenseName.Textbox.DataBindings.Add(Lookups.StringTable.GetString(1025), DataObject.DataSet, Lookups.StringConcatenator.Concat(base.DataObject.TableName, Lookups.StringTable.GetString(288013)));
        binding = this.cboType.ComboBox.DataBindings.Add(Lookups.StringTable.GetString(1025), DataObject.DataSet, Lookups.StringConcatenator.Concat(base.DataObject.TableName, Lookups.StringTable.GetString(286552)));
        binding = this.cboGroup.ComboBox.DataBindings.Add(Lookups.StringTable.GetString(1025), DataObject.DataSet, Lookups.StringConcatenator.Concat(base.DataObject.TableName, Lookups.StringTable.GetString(286112)));
        binding = this.cboParent.ComboBox.DataBindings.Add(Lookups.StringTable.GetString(1025), DataObject.DataSet, Lookups.StringConcatenator.Concat(base.DataObject.TableName, Lookups.StringTable.GetString(288040)));
        binding = this.chkActive.CheckBox.DataBindings.Add(Lookups.StringTable.GetString(1025), DataObject.DataSet, Lookups.StringConcatenator.Concat(base.DataObject.TableName, Lookups.StringTable.GetString(1122)));
        binding = this.chkOption.CheckBox.DataBindings.Add(Lookups.StringTable.GetString(1025), DataObject.DataSet, Lookups.StringConcatenator.Concat(base.DataObject.TableName, Lookups.StringTable.GetString(281634)));
        binding = this.txtItems.Textbox.DataBindings.Add(Lookups.StringTable.GetString(1025), DataObject.DataSet, Lookups.StringConcatenator.Concat(base.DataObject.TableName, Lookups.StringTable.GetString(288077)));
    }
    
     public override void LoadData()
    {
      DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Expense(base.GARRERIAMain, true);
    }
    
     public override void SetControls()
    {
      cboType.Set(GARRERIAMain, Lookups.StringTable.GetString(288110), DataObject.DataSet, Lookups.StringTable.GetString(286626), Lookups.StringTable.GetString(286659), GARRERIA.Base.Controls.ComboComType.IDOnly, true);
      cboGroup.Set(GARRERIAMain, Lookups.StringTable.GetString(288143), DataObject.DataSet, Lookups.StringTable.GetString(286190), Lookups.StringTable.GetString(286225), GARRERIA.Base.Controls.ComboComType.IDOnly, true);
      cboParent.Set(GARRERIAMain, Lookups.StringTable.GetString(288178), DataObject.DataSet, Lookups.StringTable.GetString(76770), Lookups.StringTable.GetString(76791), GARRERIA.Base.Controls.ComboComType.IDOnly, true);
      txtExpenseID.SetCase(true);
      txtExpenseID.SetTextLength(DataObject.GetFieldInfo(Lookups.StringTable.GetString(76770)));
      if(FlagNew)
        txtExpenseID.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
      txtExpenseName.SetTextLength(DataObject.GetFieldInfo(Lookups.StringTable.GetString(76791)));
      
      FocusControl = txtExpenseID;
    }
    
    public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
    {
      base.LoadLayout(ftsmain);
      
      if(FlagNew)
        this.toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.NumberTable.GetInt32(58472);
      else
        this.toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.NumberTable.GetInt32(58476);
    }
    
     public override void UpdateInfo()
    {
        base.UpdateInfo();

      if(!FlagNew)
        this.txtExpenseID.Enabled = false;
      else
        this.txtExpenseID.Enabled = true;
    }
    
     public override System.Type GetFrmDicList(string tablename)
    {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
    }

     public override System.Type GetFrmDicEditDetail(string tablename)
    {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
    }
    
     private void btnItems_Click(object sender, System.EventArgs e)
    {
      try
      {
                        GARRERIA.Base.Classes.GetItems.GetList(base.GARRERIAMain, Lookups.StringTable.GetString(1887), this.txtItems.Textbox);
        EndEdit();
      }
      catch(System.Exception ex)
      {
        base.GARRERIAMain.ExceptionManager.ProcessException(ex);
      }
    }
  }
}
