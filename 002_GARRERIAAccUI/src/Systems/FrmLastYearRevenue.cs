/*
 * Carries the balance of one account over to another in the stored balances at the end of a chosen
 * earlier year. The constructor builds the controls, fills both account combos from one account
 * list and sets default values. On OK, a closing date is built from the chosen year and the
 * current year's end month and day. The Balance rows for both accounts on that date are zeroed and
 * saved. The balance of the account in txtAccount_Id_This_Year on the following day is then
 * written onto the two rows on opposite sides, and the rows are saved again.
 */
namespace GARRERIA.AccUI.Systems
{
    using GARRERIA.AccBusiness.Ledger;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmLastYearRevenue : FrmBaseForm
    {
        private GARRERIAButton cmdOK;
        private GARRERIAButton cmdClose;
        protected GARRERIAUpDownCom txtLastWorkingYear;
        private GARRERIAComboCom txtAccount_Id_Last_Year;
        private GARRERIAComboCom txtAccount_Id_This_Year;
        private Container components;

        /// <summary>
        /// Builds the controls only; SetControls and SetData are not run, so the combos stay empty
        /// and base.GARRERIAMain is never read.
        /// </summary>
        public FrmLastYearRevenue()
        {
            this.InitializeComponent();
        }
    
        /// <summary>
        /// The order matters: SetData runs after SetControls, so the default account ids are put
        /// into combos that already hold the account list.
        /// </summary>
        public FrmLastYearRevenue(GARRERIAMain garreriaMain) : base(garreriaMain, false)
        {
            this.InitializeComponent();
            base.LoadLayout();
            this.SetControls();
            this.SetData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdOK = new GARRERIAButton();
            this.cmdClose = new GARRERIAButton();
            this.txtLastWorkingYear = new GARRERIAUpDownCom();
            this.txtAccount_Id_This_Year = new GARRERIAComboCom();
            this.txtAccount_Id_Last_Year = new GARRERIAComboCom();
            this.groupBox.BeginInit();
            this.groupBox.SuspendLayout();
            base.SuspendLayout();
            this.groupBox.Controls.Add(this.txtAccount_Id_Last_Year);
            this.groupBox.Controls.Add(this.txtAccount_Id_This_Year);
            this.groupBox.Controls.Add(this.txtLastWorkingYear);
            this.groupBox.Controls.Add(this.cmdOK);
            this.groupBox.Controls.Add(this.cmdClose);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new Size(0x15a, 0x8a);
            this.cmdOK.Appearance.BackColor = Color.FromArgb(0, 0xe7, 0xed, 0xe3);
            this.cmdOK.Appearance.Font = new Font("Microsoft Sans Serif", 8f);
            this.cmdOK.Appearance.ForeColor = Color.Black;
            this.cmdOK.Appearance.Options.UseBackColor = true;
            this.cmdOK.Appearance.Options.UseFont = true;
            this.cmdOK.Appearance.Options.UseForeColor = true;
            this.cmdOK.HelpText = "";
            this.cmdOK.Location = new Point(80, 0x67);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(0x4b, 0x17);
            this.cmdOK.TabIndex = 0x13;
            this.cmdOK.Text = "Đồng ý";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdClose.Appearance.BackColor = Color.FromArgb(0, 0xe7, 0xed, 0xe3);
            this.cmdClose.Appearance.Font = new Font("Microsoft Sans Serif", 8f);
            this.cmdClose.Appearance.ForeColor = Color.Black;
            this.cmdClose.Appearance.Options.UseBackColor = true;
            this.cmdClose.Appearance.Options.UseFont = true;
            this.cmdClose.Appearance.Options.UseForeColor = true;
            this.cmdClose.DialogResult = DialogResult.Cancel;
            this.cmdClose.HelpText = "";
            this.cmdClose.Location = new Point(0xc0, 0x67);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(0x4b, 0x17);
            this.cmdClose.TabIndex = 20;
            this.cmdClose.Text = "Bỏ qua";
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.txtLastWorkingYear.BackColor = Color.Transparent;
            this.txtLastWorkingYear.HelpText = "";
            this.txtLastWorkingYear.IsChanged = true;
            this.txtLastWorkingYear.LabelLength = 150;
            this.txtLastWorkingYear.LabelText = "Năm làm việc trước";
            this.txtLastWorkingYear.Location = new Point(0x2e, 12);
            this.txtLastWorkingYear.MaxValue = 0x898;
            this.txtLastWorkingYear.MinValue = 0x7d5;
            this.txtLastWorkingYear.Name = "txtLastWorkingYear";
            this.txtLastWorkingYear.Size = new Size(0xfe, 20);
            this.txtLastWorkingYear.TabIndex = 0x15;
            this.txtLastWorkingYear.Text = "Năm làm việc trước";
            this.txtAccount_Id_This_Year.BackColor = Color.Transparent;
            this.txtAccount_Id_This_Year.HelpText = "";
            this.txtAccount_Id_This_Year.LabelLength = 150;
            this.txtAccount_Id_This_Year.LabelText = "Tài khoản lợi nhuận năm nay";
            this.txtAccount_Id_This_Year.Location = new Point(0x2e, 0x26);
            this.txtAccount_Id_This_Year.Name = "txtAccount_Id_This_Year";
            this.txtAccount_Id_This_Year.Size = new Size(0xfe, 0x16);
            this.txtAccount_Id_This_Year.TabIndex = 0x16;
            this.txtAccount_Id_This_Year.Text = "Tài khoản lợi nhuận năm nay";
            this.txtAccount_Id_Last_Year.BackColor = Color.Transparent;
            this.txtAccount_Id_Last_Year.HelpText = "";
            this.txtAccount_Id_Last_Year.LabelLength = 150;
            this.txtAccount_Id_Last_Year.LabelText = "Tài khoản lợi nhuận năm trước";
            this.txtAccount_Id_Last_Year.Location = new Point(0x2e, 0x42);
            this.txtAccount_Id_Last_Year.Name = "txtAccount_Id_Last_Year";
            this.txtAccount_Id_Last_Year.Size = new Size(0xfe, 0x16);
            this.txtAccount_Id_Last_Year.TabIndex = 0x17;
            this.txtAccount_Id_Last_Year.Text = "Tài khoản lợi nhuận năm trước";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x15a, 0x8a);
            this.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FrmLastYearRevenue";
            this.Text = "Kết chuyển lợi nhuận năm trước";
            this.groupBox.EndInit();
            this.groupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void SetControls()
        {
            DataSet ds = new DataSet();
            // Only active, non-parent accounts passing the IS_OOB filter are loaded, and the
            // single DataSet feeds both combos.
            base.GARRERIAMain.TableManager.LoadLocalizedTable(ds, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "IS_PARENT=0 AND IS_OOB = 0 AND ACTIVE=1");
            this.txtAccount_Id_Last_Year.Set(base.GARRERIAMain, "DM_ACCOUNT", ds, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.NameOnly, false);
            this.txtAccount_Id_This_Year.Set(base.GARRERIAMain, "DM_ACCOUNT", ds, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.NameOnly, false);
        }

        private void SetData()
        {
            // The default year is one before the working year; the up-down's MinValue and MaxValue
            // still bound what the user can pick.
            this.txtLastWorkingYear.UpDown.EditValue = base.GARRERIAMain.WorkingYear-1;
            this.txtAccount_Id_Last_Year.ComboBox.EditValue = "4211";
            this.txtAccount_Id_This_Year.ComboBox.EditValue = "4212";
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                LedgerManager manager = new LedgerManager(base.GARRERIAMain, null, null, null);
                // If the current year ends on 29 February and the chosen year is not a leap year,
                // this constructor throws, and the catch below handles it.
                DateTime date = new DateTime(Convert.ToInt32(this.txtLastWorkingYear.UpDown.EditValue), base.GARRERIAMain.DayEndOfCurrentYear.Month, base.GARRERIAMain.DayEndOfCurrentYear.Day);
                // A closing date before the start of the first year shows a message, and nothing
                // is loaded or saved.
                if (DateTime.Compare(base.GARRERIAMain.DayStartOfFirstYear, date) > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("MSG_INVALID_YEAR"));
                }
                else
                {
                    Balance balance = new Balance(base.GARRERIAMain, "BALANCE", date);
                    DataRow row;
                    DataRow row2;
                    // Single quotes are doubled so the account id cannot break the DataView filter
                    // expression; only the first matching current row is used.
                    DataView view = new DataView(balance.DataTable, "ACCOUNT_ID='" + Convert.ToString(this.txtAccount_Id_This_Year.ComboBox.EditValue).Replace("'", "''") + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view.Count > 0)
                    {
                        row = view[0].Row;
                    }
                    else
                    {
                        // When the account has no row yet on this date, a new one is added for it.
                        row = balance.AddNew();
                        row["ACCOUNT_ID"] = this.txtAccount_Id_This_Year.ComboBox.EditValue;
                    }
                    row["CURRENCY_ID"] = base.GARRERIAMain.MainCurrency;
                    view = new DataView(balance.DataTable, "ACCOUNT_ID='" + Convert.ToString(this.txtAccount_Id_Last_Year.ComboBox.EditValue).Replace("'", "''") + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (view.Count > 0)
                    {
                        row2 = view[0].Row;
                    }
                    else
                    {
                        row2 = balance.AddNew();
                        row2["ACCOUNT_ID"] = this.txtAccount_Id_Last_Year.ComboBox.EditValue;
                    }
                    row2["CURRENCY_ID"] = base.GARRERIAMain.MainCurrency;
                    row2["AMOUNT_DEBIT"] = 0;
                    row2["AMOUNT_CREDIT"] = 0;
                    row2["AMOUNT_DEBIT_ORIG"] = 0;
                    row2["AMOUNT_CREDIT_ORIG"] = 0;
                    row2["AMOUNT_DEBIT_EXTRA"] = 0;
                    row2["AMOUNT_CREDIT_EXTRA"] = 0;
                    // Both rows are zeroed and saved before the balance query, so the query runs
                    // after the zeroed rows are stored.
                    row["AMOUNT_DEBIT"] = 0;
                    row["AMOUNT_CREDIT"] = 0;
                    row["AMOUNT_DEBIT_ORIG"] = 0;
                    row["AMOUNT_CREDIT_ORIG"] = 0;
                    row["AMOUNT_DEBIT_EXTRA"] = 0;
                    row["AMOUNT_CREDIT_EXTRA"] = 0;
                    balance.UpdateData();
                    // Only the first and third elements of the result are used, taken on the day
                    // after the closing date.
                    decimal[] balance2 = manager.GetBalance("ACCOUNT_ID='" + Convert.ToString(this.txtAccount_Id_This_Year.ComboBox.EditValue).Replace("'", "''") + "'", date.AddDays(1.0));
                    if ((balance2[0] != decimal.Zero) || (balance2[2] != decimal.Zero))
                    {
                        row2["AMOUNT_DEBIT_ORIG"] = 0;
                        row2["AMOUNT_CREDIT_ORIG"] = 0;
                        // Example: if balance2[0] is 500, the last-year row gets a debit of 500
                        // and the this-year row a credit of 500. If it is -300, the last-year row
                        // gets a credit of 300 and the this-year row a debit of 300. The third
                        // element follows the same sign choice into the EXTRA columns, and the
                        // ORIG columns stay at zero.
                        if (balance2[0] >= decimal.Zero)
                        {
                            row2["AMOUNT_DEBIT"] = balance2[0];
                            row2["AMOUNT_CREDIT"] = 0;
                            row2["AMOUNT_DEBIT_EXTRA"] = balance2[2];
                            row2["AMOUNT_CREDIT_EXTRA"] = 0;
                        }
                        else
                        {
                            row2["AMOUNT_DEBIT"] = 0;
                            row2["AMOUNT_CREDIT"] = balance2[0] * decimal.MinusOne;
                            row2["AMOUNT_DEBIT_EXTRA"] = 0;
                            row2["AMOUNT_CREDIT_EXTRA"] = balance2[2] * decimal.MinusOne;
                        }
                        row["AMOUNT_DEBIT_ORIG"] = 0;
                        row["AMOUNT_CREDIT_ORIG"] = 0;
                        if (balance2[0] >= decimal.Zero)
                        {
                            row["AMOUNT_DEBIT"] = 0;
                            row["AMOUNT_CREDIT"] = balance2[0];
                            row["AMOUNT_DEBIT_EXTRA"] = 0;
                            row["AMOUNT_CREDIT_EXTRA"] = balance2[2];
                        }
                        else
                        {
                            row["AMOUNT_DEBIT"] = balance2[0] * decimal.MinusOne;
                            row["AMOUNT_CREDIT"] = 0;
                            row["AMOUNT_DEBIT_EXTRA"] = balance2[2] * decimal.MinusOne;
                            row["AMOUNT_CREDIT_EXTRA"] = 0;
                        }
                    }
                    else
                    {
                        // When the first and third elements are both zero, both rows are left
                        // fully zeroed.
                        row2["AMOUNT_DEBIT_ORIG"] = 0;
                        row2["AMOUNT_CREDIT_ORIG"] = 0;
                        row2["AMOUNT_DEBIT"] = 0;
                        row2["AMOUNT_CREDIT"] = 0;
                        row2["AMOUNT_DEBIT_EXTRA"] = 0;
                        row2["AMOUNT_CREDIT_EXTRA"] = 0;
                        row["AMOUNT_DEBIT_ORIG"] = 0;
                        row["AMOUNT_CREDIT_ORIG"] = 0;
                        row["AMOUNT_DEBIT"] = 0;
                        row["AMOUNT_CREDIT"] = 0;
                        row["AMOUNT_DEBIT_EXTRA"] = 0;
                        row["AMOUNT_CREDIT_EXTRA"] = 0;
                    }
                    balance.UpdateData();
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("MSG_JOB_COMPLETE"));
                    // The dialog closes only after both saves and the completion message.
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                // On any failure the exception goes to the exception manager and the form stays
                // open. Changes already saved by the first UpdateData call are not rolled back
                // here.
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
    }
}
