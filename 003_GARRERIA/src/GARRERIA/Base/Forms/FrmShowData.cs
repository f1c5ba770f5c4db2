/*
 * Shows a DataTable in a read-only grid window titled by the caller; the constructor builds the
 * grid, binds the table and then sets the caption, replacing the designer text.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms
{
    public class FrmShowData : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components;
        private DataGridView dataGridView1;

        public FrmShowData(DataTable dt, string title)
        {
            InitializeComponent();
            Fill(dt);
            this.Text = title;
        }

        private void Fill(DataTable dt)
        {
            // The grid binds to the table itself, so its columns follow the table's columns; users
            // cannot add or delete rows.
            dataGridView1.DataSource = dt;
        }

        //Form 覆寫 Dispose 方法，以清除元件類別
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

        //記得，下列程序的宣告或修改須使用Windows Form設計工具。 
        //請勿使用程式碼編輯器修改它。
        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridView1.Size = new System.Drawing.Size(496, 415);
            dataGridView1.TabIndex = 0;
            // 
            // FrmShowData
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(496, 415);
            Controls.Add(dataGridView1);
            Name = "FrmShowData";
            Text = "FrmShowData";
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
