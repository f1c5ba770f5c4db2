/*
 * Shows a modal prompt for a single date, with the caller's title and field label and today's date
 * prefilled. The OK button converts the picker's value into RetVal, sets DialogResult.OK and
 * closes. The cancel button sets DialogResult.Cancel and closes without touching RetVal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CastHelpers;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
    public class FrmGetDate : FrmBaseForm
    {
        private IContainer components;
        private GARRERIADateCom garreriaDateCom1;
        private GARRERIAButton garreriaButton1;
        private GARRERIAButton garreriaButton2;

        /// <summary>
        /// Stays default(DateTime) until OK is clicked, so callers should read it only after an OK
        /// result.
        /// </summary>
        public DateTime RetVal;

        public FrmGetDate(GARRERIAMain ftsmain, string title, string label)
            : base(ftsmain, true)
        {
            InitializeComponent();
            LoadLayout();
            // These assignments run after InitializeComponent, which sets its own caption and
            // label text, so the caller's values replace them.
            this.Text = title;
            this.garreriaDateCom1.LabelText = label;
            this.garreriaDateCom1.DateTime.EditValue = DateTime.Today;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.garreriaDateCom1 = new GARRERIADateCom();
            this.garreriaButton1 = new GARRERIAButton();
            this.garreriaButton2 = new GARRERIAButton();
            ((ISupportInitialize)this.groupBox).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            this.groupBox.BlankWidth = EmbeddedDataReader.ReadInt32(111864);
            this.groupBox.Controls.Add(this.garreriaDateCom1);
            this.groupBox.Controls.Add(this.garreriaButton1);
            this.groupBox.Controls.Add(this.garreriaButton2);
            this.groupBox.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(111868);
            this.groupBox.Location = new Point(EmbeddedDataReader.ReadInt32(111872), EmbeddedDataReader.ReadInt32(111876));
            this.groupBox.LookAndFeel.SkinName = StringTable.ReadInternedString(25062);
            this.groupBox.Size = new Size(EmbeddedDataReader.ReadInt32(111880), EmbeddedDataReader.ReadInt32(111884));
            this.groupBox.TabIndex = EmbeddedDataReader.ReadInt32(111888);
            this.garreriaDateCom1.HelpText = "";
            this.garreriaDateCom1.IsChanged = EmbeddedDataReader.ReadInt32(111892) != 0;
            this.garreriaDateCom1.LabelLength = EmbeddedDataReader.ReadInt32(111896);
            this.garreriaDateCom1.LabelText = StringTable.ReadInternedString(286191);
            this.garreriaDateCom1.Location = new Point(EmbeddedDataReader.ReadInt32(111900), EmbeddedDataReader.ReadInt32(111904));
            this.garreriaDateCom1.Name = StringTable.ReadInternedString(322822);
            this.garreriaDateCom1.Size = new Size(EmbeddedDataReader.ReadInt32(111908), EmbeddedDataReader.ReadInt32(111912));
            this.garreriaDateCom1.TabIndex = EmbeddedDataReader.ReadInt32(111916);
            this.garreriaDateCom1.Text = StringTable.ReadInternedString(286191);
            this.garreriaButton1.Appearance.BackColor = Color.FloralWhite;
            this.garreriaButton1.Appearance.BackColor2 = Color.OldLace;
            this.garreriaButton1.Appearance.Font = new Font(StringTable.ReadInternedString(25129), EmbeddedDataReader.ReadSingle(111920));
            this.garreriaButton1.Appearance.ForeColor = Color.Black;
            this.garreriaButton1.Appearance.Options.UseBackColor = EmbeddedDataReader.ReadInt32(111924) != 0;
            this.garreriaButton1.Appearance.Options.UseFont = EmbeddedDataReader.ReadInt32(111928) != 0;
            this.garreriaButton1.Appearance.Options.UseForeColor = EmbeddedDataReader.ReadInt32(111932) != 0;
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Location = new Point(EmbeddedDataReader.ReadInt32(111936), EmbeddedDataReader.ReadInt32(111940));
            this.garreriaButton1.Name = StringTable.ReadInternedString(25170);
            this.garreriaButton1.Size = new Size(EmbeddedDataReader.ReadInt32(111944), EmbeddedDataReader.ReadInt32(111948));
            this.garreriaButton1.TabIndex = EmbeddedDataReader.ReadInt32(111952);
            this.garreriaButton1.Text = StringTable.ReadInternedString(86144);
            this.garreriaButton1.Click += new EventHandler(this.garreriaButton1_Click);
            this.garreriaButton2.Appearance.BackColor = Color.FloralWhite;
            this.garreriaButton2.Appearance.BackColor2 = Color.OldLace;
            this.garreriaButton2.Appearance.Font = new Font(StringTable.ReadInternedString(25129), EmbeddedDataReader.ReadSingle(111956));
            this.garreriaButton2.Appearance.ForeColor = Color.Black;
            this.garreriaButton2.Appearance.Options.UseBackColor = EmbeddedDataReader.ReadInt32(111960) != 0;
            this.garreriaButton2.Appearance.Options.UseFont = EmbeddedDataReader.ReadInt32(111964) != 0;
            this.garreriaButton2.Appearance.Options.UseForeColor = EmbeddedDataReader.ReadInt32(111968) != 0;
            this.garreriaButton2.DialogResult = (DialogResult)EmbeddedDataReader.ReadInt32(111972);
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.Location = new Point(EmbeddedDataReader.ReadInt32(111976), EmbeddedDataReader.ReadInt32(111980));
            this.garreriaButton2.Name = StringTable.ReadInternedString(39056);
            this.garreriaButton2.Size = new Size(EmbeddedDataReader.ReadInt32(111984), EmbeddedDataReader.ReadInt32(111988));
            this.garreriaButton2.TabIndex = EmbeddedDataReader.ReadInt32(111992);
            this.garreriaButton2.Text = StringTable.ReadInternedString(39073);
            this.garreriaButton2.Click += new EventHandler(this.garreriaButton2_Click);
            this.AcceptButton = this.garreriaButton1;
            this.AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(111996), EmbeddedDataReader.ReadSingle(112000));
            this.CancelButton = this.garreriaButton2;
            this.ClientSize = new Size(EmbeddedDataReader.ReadInt32(112004), EmbeddedDataReader.ReadInt32(112008));
            this.ControlBox = EmbeddedDataReader.ReadInt32(112012) != 0;
            this.FormBorderStyle = (FormBorderStyle)EmbeddedDataReader.ReadInt32(112016);
            this.Name = StringTable.ReadInternedString(350599);
            this.StartPosition = (FormStartPosition)EmbeddedDataReader.ReadInt32(112020);
            this.Text = StringTable.ReadInternedString(330467);
            ((ISupportInitialize)this.groupBox).EndInit();
            this.groupBox.ResumeLayout(EmbeddedDataReader.ReadInt32(112024) != 0);
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(112028) != 0);
        }

        private void garreriaButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            this.RetVal = DateTimeCast.ToDateTime(this.garreriaDateCom1.DateTime.EditValue);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
