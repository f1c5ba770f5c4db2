/*
 * Shows a modal picker for a single TranID value and returns the choice through the TranID
 * property. The four-argument constructor stores the class, list and debit/credit arguments,
 * builds the controls, then calls Populate. Populate fills one named table in _ds in one of three
 * ways and binds it to the combo box, so that table must exist before the combo is set. OK copies
 * the combo's value into _TranID only when it is non-empty. Cancel clears _TranID.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using CastHelpers;

namespace GARRERIA.Base.Forms
{
  public class FrmGetTranID : FrmBaseForm
  {
    /// <summary>
    /// Holds the single named table that Populate fills and binds to cboTranID; it is replaced on
    /// each Populate call.
    /// </summary>
    private DataSet _ds;

    private System.ComponentModel.IContainer components = null;
    private GARRERIAComboCom cboTranID;
    private GARRERIAButton btnCancel;
    private GARRERIAButton btnOK;

    private string _TranID = string.Empty;

    /// <summary>
    /// Starts as the same text that Populate checks for in its second debit/credit query, but the
    /// four-argument constructor always overwrites it.
    /// </summary>
    private string _DebitCreditList = StringTable.ReadInternedString(338208);

    private string _TranClass = string.Empty;

    private string _TranIDList = string.Empty;

    /// <summary>
    /// Creates the controls only; Populate is not called, so the combo stays unbound.
    /// </summary>
    public FrmGetTranID()
    {
      InitializeComponent();
    }

    public FrmGetTranID(GARRERIAMain ftsmain, string tranclass, string debitcreditlist, string tranidlist) : base(ftsmain, EmbeddedDataReader.ReadInt32(96708) != 0)
    {
      // Fields are set before Populate runs because it reads all three of them to choose and build
      // its query.
      _TranIDList = tranidlist;
      _DebitCreditList = debitcreditlist;
      _TranClass = tranclass;

      InitializeComponent();

      LoadLayout(GARRERIAMain);

      // Must follow InitializeComponent, since Populate binds data to cboTranID, which only exists
      // after that call.
      Populate();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      _TranID = string.Empty;
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Convert.ToString turns a null EditValue into an empty string, so with no selection the click
    /// does nothing and the dialog stays open.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      string editValue = Convert.ToString(cboTranID.ComboBox.EditValue);
      if (editValue != string.Empty)
      {
        _TranID = editValue;
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// Precedence is: a non-empty _TranIDList filters by that list; otherwise a non-empty
    /// _DebitCreditList runs one query for each matching entry; otherwise a plain localized table
    /// for _TranClass is loaded.
    /// </summary>
    private void Populate()
    {
      _ds = new DataSet();

      if (_TranIDList == string.Empty)
      {
        if (_DebitCreditList != string.Empty)
        {

          // The three checks are independent, so a list naming several entries runs several
          // queries into the same table name.
          if (Functions.InListAbsolute(StringTable.ReadInternedString(337714), _DebitCreditList))
          {
            string strSql0 = StringTable.ReadInternedString(337721) + _TranClass + StringTable.ReadInternedString(337836);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql0), _ds, StringTable.ReadInternedString(28539));

          }
          if (Functions.InListAbsolute(StringTable.ReadInternedString(338208), _DebitCreditList))
          {
            string strSql1 = StringTable.ReadInternedString(337721) + _TranClass + StringTable.ReadInternedString(338215);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql1), _ds, StringTable.ReadInternedString(28539));

          }
          if (Functions.InListAbsolute(StringTable.ReadInternedString(338585), _DebitCreditList))
          {
            string strSql2 = StringTable.ReadInternedString(337721) + _TranClass + StringTable.ReadInternedString(338598);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql2), _ds, StringTable.ReadInternedString(28539));

          }

          // If no group in the list matched, no table was loaded, so an empty one is added here.
          DataTable dt = _ds.Tables[StringTable.ReadInternedString(28539)];
          if (dt == null)
          {
            dt = _ds.Tables.Add(StringTable.ReadInternedString(28539));
            dt.Columns.Add(StringTable.ReadInternedString(28556));
            dt.Columns.Add(StringTable.ReadInternedString(339095));
          }

          // The array length and slot come from stored values, and the key column placed in that
          // slot is the one later used as the combo's value field.
          DataColumn[] dc = new DataColumn[EmbeddedDataReader.ReadInt32(96540)];
          dc[EmbeddedDataReader.ReadInt32(96544)] = _ds.Tables[StringTable.ReadInternedString(28539)].Columns[StringTable.ReadInternedString(28556)];

          dt.PrimaryKey = dc;
        }
        else
        {
          GARRERIAMain.TableManager.LoadLocalizedTable(_ds, StringTable.ReadInternedString(28539), StringTable.ReadInternedString(338974), StringTable.ReadInternedString(339009) + _TranClass + StringTable.ReadInternedString(306013));
        }
      }
      else
      {
        GARRERIAMain.TableManager.LoadLocalizedTable(_ds, StringTable.ReadInternedString(28539), StringTable.ReadInternedString(338974), StringTable.ReadInternedString(339009) + _TranClass + StringTable.ReadInternedString(339034) + Functions.PopulateString(_TranIDList));
      }

      DataTable tbl = _ds.Tables[StringTable.ReadInternedString(28539)];

      cboTranID.Set(GARRERIAMain, StringTable.ReadInternedString(28539), _ds, StringTable.ReadInternedString(28556), StringTable.ReadInternedString(339095), ComboComType.NameOnly, EmbeddedDataReader.ReadInt32(96552) != 0);

      // Preselects a stored row's value when the table holds more rows than the stored threshold.
      if (tbl.Rows.Count > EmbeddedDataReader.ReadInt32(96556))
      {
        cboTranID.ComboBox.EditValue = tbl.Rows[EmbeddedDataReader.ReadInt32(96560)][StringTable.ReadInternedString(28556)].ToString();
      }

      if (tbl.Rows.Count == EmbeddedDataReader.ReadInt32(96564))
      {
        // Calls the OK handler directly, so with the matching row count, TranID and DialogResult
        // are set during construction, without any user input.
        btnOK_Click(null, EventArgs.Empty);
      }

    }

    public string TranID
    {
      get { return _TranID; }
      set { _TranID = value; }
    }

    /// <summary>
    /// Releases the designer container before the base form's own cleanup.
    /// </summary>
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

    #region Windows Form Designer generated code

    /// <summary>
    /// The groupBox comes from the base form; its BeginInit/EndInit calls enclose all property
    /// changes, and the SetChildIndex calls fix the z-order of the controls.
    /// </summary>
    private void InitializeComponent()
    {
      this.cboTranID = new GARRERIAComboCom();
      this.btnCancel = new GARRERIAButton();
      this.btnOK = new GARRERIAButton();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox
      // 
      this.groupBox.BlankWidth = EmbeddedDataReader.ReadInt32(96568);
      this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(96576), EmbeddedDataReader.ReadInt32(96580));
      this.groupBox.LookAndFeel.SkinName = StringTable.ReadInternedString(25062);
      this.groupBox.NoBorderColor = EmbeddedDataReader.ReadInt32(96584) != 0;
      this.groupBox.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(96588), EmbeddedDataReader.ReadInt32(96592));
      // 
      // cboTranID
      // 
      this.cboTranID.HelpText = "";
      this.cboTranID.IsChanged = EmbeddedDataReader.ReadInt32(96596) != 0;
      this.cboTranID.LabelText = StringTable.ReadInternedString(339114);
      this.cboTranID.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(96600), EmbeddedDataReader.ReadInt32(96604));
      this.cboTranID.Name = StringTable.ReadInternedString(339143);
      this.cboTranID.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(96608), EmbeddedDataReader.ReadInt32(96612));
      this.cboTranID.TabIndex = EmbeddedDataReader.ReadInt32(96616);
      this.cboTranID.Text = StringTable.ReadInternedString(339114);
      // 
      // btnCancel
      // 
      this.btnCancel.HelpText = "";
      this.btnCancel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(96620), EmbeddedDataReader.ReadInt32(96624));
      this.btnCancel.Name = StringTable.ReadInternedString(86091);
      this.btnCancel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(96628), EmbeddedDataReader.ReadInt32(96632));
      this.btnCancel.TabIndex = EmbeddedDataReader.ReadInt32(96636);
      this.btnCancel.Text = StringTable.ReadInternedString(39073);
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.HelpText = "";
      this.btnOK.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(96640), EmbeddedDataReader.ReadInt32(96644));
      this.btnOK.Name = StringTable.ReadInternedString(106845);
      this.btnOK.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(96648), EmbeddedDataReader.ReadInt32(96652));
      this.btnOK.TabIndex = EmbeddedDataReader.ReadInt32(96656);
      this.btnOK.Text = StringTable.ReadInternedString(86144);
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // FrmGetTranID
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(96660), EmbeddedDataReader.ReadSingle(96664));
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(96672), EmbeddedDataReader.ReadInt32(96676));
      this.ControlBox = EmbeddedDataReader.ReadInt32(96680) != 0;
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.cboTranID);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = StringTable.ReadInternedString(339162);
      this.Text = StringTable.ReadInternedString(339187);
      this.Controls.SetChildIndex(this.groupBox, EmbeddedDataReader.ReadInt32(96688));
      this.Controls.SetChildIndex(this.cboTranID, EmbeddedDataReader.ReadInt32(96692));
      this.Controls.SetChildIndex(this.btnOK, EmbeddedDataReader.ReadInt32(96696));
      this.Controls.SetChildIndex(this.btnCancel, EmbeddedDataReader.ReadInt32(96700));
      ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
      this.ResumeLayout(EmbeddedDataReader.ReadInt32(96704) != 0);

    }
    #endregion
  }
}
