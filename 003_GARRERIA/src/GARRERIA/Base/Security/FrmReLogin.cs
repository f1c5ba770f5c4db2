/*
 * Shows a dialog that confirms who is at the keyboard, by access-card key or by user id and
 * password, against the itm_User_vw view. The constructor shows the key field or the id and
 * password fields according to GARRERIAMain.UseAccesssCard, and OnActivated puts focus on the
 * matching field. Pressing Enter runs FrmReLogin_Click, which queries GARRERIAMain.DbMain and may
 * copy the matched user into the shared GARRERIAMain.UserInfo. On success it sets DialogResult to
 * OK; on any failure it shows a message, focuses the field at fault and leaves the dialog open.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// Summary description for FrmReLogin.
    /// </summary>
    public class FrmReLogin : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        protected GARRERIATextCom txtUser_Id;
        protected GARRERIATextCom txtPassword;
        /// <summary>
        /// Result of the latest lookup, loaded again on every click; the next check reads only its
        /// first row.
        /// </summary>
        DataTable dtUser;
        private GARRERIAButton garreriaButton1;
        private Label label1;
        protected GARRERIATextCom txtUser_Key;
        /// <summary>
        /// Chooses the branch in FrmReLogin_Click; its effect differs between card mode and
        /// password mode.
        /// </summary>
        bool bnewuser;

        public FrmReLogin()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The id box is pre-filled with the current session's user id.
        /// </summary>
        public FrmReLogin(GARRERIAMain ftsmain, bool newuser) : base(ftsmain, true)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            bnewuser = newuser;
            label1.Text = "Please enter your Id to enter GARRERIA";
            this.txtPassword.Textbox.Properties.PasswordChar = '*';
            this.txtUser_Id.Textbox.EditValue = GARRERIAMain.UserInfo.UserID;
            this.txtUser_Id.Enabled = true;
            // In card mode only the key box is visible, so the id and password boxes cannot be
            // typed into.
            if (GARRERIAMain.UseAccesssCard)
            {
                this.txtUser_Key.Visible = true;
                this.txtUser_Id.Visible = false;
                this.txtPassword.Visible = false;
            }else
            {
                this.txtUser_Key.Visible = false;
                this.txtUser_Id.Visible = true;
                this.txtPassword.Visible = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUser_Id = new GARRERIATextCom();
            this.txtPassword = new GARRERIATextCom();
            this.garreriaButton1 = new GARRERIAButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUser_Key = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupBox.Location = new System.Drawing.Point(9, 30);
            this.groupBox.LookAndFeel.SkinName = "Dodger Blue Dark";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(409, 199);
            this.groupBox.Visible = true;
            // 
            // txtUser_Id
            // 
            this.txtUser_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtUser_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUser_Id.HelpText = "";
            this.txtUser_Id.LabelLength = 130;
            this.txtUser_Id.LabelText = "User Id";
            this.txtUser_Id.Location = new System.Drawing.Point(24, 59);
            this.txtUser_Id.Name = "txtUser_Id";
            this.txtUser_Id.Size = new System.Drawing.Size(378, 20);
            this.txtUser_Id.TabIndex = 2;
            this.txtUser_Id.Text = "User Id";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPassword.HelpText = "";
            this.txtPassword.LabelLength = 130;
            this.txtPassword.LabelText = "Password";
            this.txtPassword.Location = new System.Drawing.Point(24, 90);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(378, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.Text = "Password";
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.garreriaButton1.Appearance.Options.UseBorderColor = true;
            this.garreriaButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Location = new System.Drawing.Point(154, 127);
            this.garreriaButton1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.garreriaButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(108, 23);
            this.garreriaButton1.TabIndex = 4;
            this.garreriaButton1.Text = "Enter";
            this.garreriaButton1.Click += new System.EventHandler(this.FrmReLogin_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.label1.Location = new System.Drawing.Point(17, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Please enter your Id to enter GARRERIA";
            // 
            // txtUser_Key
            // 
            this.txtUser_Key.BackColor = System.Drawing.Color.Transparent;
            this.txtUser_Key.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUser_Key.HelpText = "";
            this.txtUser_Key.LabelLength = 130;
            this.txtUser_Key.LabelText = "Key";
            this.txtUser_Key.Location = new System.Drawing.Point(23, 151);
            this.txtUser_Key.Name = "txtUser_Key";
            this.txtUser_Key.Size = new System.Drawing.Size(378, 20);
            this.txtUser_Key.TabIndex = 6;
            this.txtUser_Key.Text = "Key";
            // 
            // FrmReLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(437, 237);
            this.ControlBox = true;
            this.Controls.Add(this.txtUser_Key);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.garreriaButton1);
            this.Controls.Add(this.txtUser_Id);
            this.Controls.Add(this.txtPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmReLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.txtUser_Id, 0);
            this.Controls.SetChildIndex(this.garreriaButton1, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtUser_Key, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Each branch either returns early after an error message, leaving DialogResult unset, or
        /// falls through to set it to OK.
        /// </summary>
        private void FrmReLogin_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr;
                DbCommand cmd;
                if (GARRERIAMain.UseAccesssCard)
                {
                    if (!bnewuser)
                    {
                        // Card mode, not newuser: the session's own user id must match together
                        // with the typed key. On success UserInfo is not changed.
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand("Select User_Id,User_Group_Id,User_Name,User_Password from itm_User_vw User_List Where Trim(User_Id) = @User_Id And User_Key = @User_Key");
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@User_Id", DbType.String, GARRERIAMain.UserInfo.UserID ?? string.Empty);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@User_Key", DbType.String, txtUser_Key.Textbox.EditValue?.ToString() ?? string.Empty);
                        dtUser = GARRERIAMain.DbMain.LoadDataTable(cmd, "User_List");
                        // No row means the id and key pair was not found; nothing in UserInfo is
                        // touched.
                        if (dtUser.Rows.Count == 0)
                        {
                            GARRERIAMessageBox.ShowErrorMessage("EDP-001 | Enter a valid Id and Key.");
                            txtUser_Key.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // Card mode, newuser: the key alone identifies the user. If several rows
                        // match, the first one returned is used.
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand("Select User_Id,User_Group_Id,User_Name from itm_User_vw User_List Where Trim(User_Key) = @User_Key");
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@User_Key", DbType.String, txtUser_Key.Textbox.EditValue?.ToString() ?? string.Empty);
                        dtUser = GARRERIAMain.DbMain.LoadDataTable(cmd, "User_List");

                        if (dtUser.Rows.Count > 0)
                        {
                            dr = dtUser.Rows[0];
                            // Switches the shared session to the user found by the key.
                            GARRERIAMain.UserInfo.UserID = dr["User_Id"].ToString();
                            GARRERIAMain.UserInfo.UserGroupID = dr["User_Group_Id"].ToString();
                            GARRERIAMain.UserInfo.UserName = dr["User_Name"].ToString();
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage("EDP-001 | Enter a valid Id and Key.");
                            txtUser_Key.Focus();
                            return;
                        }
                    }                    
                }
                else
                {
                    if (!bnewuser)
                    {
                        // Password mode, not newuser: the id typed in the box, not the session id,
                        // is looked up. Only the database column is trimmed, so a typed " abc"
                        // does not match a stored "abc".
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand("Select User_Id,User_Group_Id,User_Name,User_Password from itm_User_vw User_List Where Trim(User_Id) = @User_Id");
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@User_Id", DbType.String, this.txtUser_Id.Textbox.EditValue?.ToString() ?? string.Empty);
                        dtUser = GARRERIAMain.DbMain.LoadDataTable(cmd, "User_List");

                        if (this.dtUser.Rows.Count == 0)
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Enter a valid id");
                            this.txtUser_Id.Focus();
                            return;
                        }
                        // The stored password is decrypted and trimmed before the ordinal,
                        // case-sensitive comparison. The typed value is not trimmed, so a
                        // decrypted "abc" against a typed "abc " fails.
                        if (Functions.Decrypt(this.dtUser.Rows[0]["User_Password"].ToString().Trim()) != this.txtPassword.Textbox.EditValue.ToString())
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Invalid Password.");
                            this.txtPassword.Focus();
                            return;
                        }
                        // After both checks pass, the session takes on the user typed in the box.
                        dr = this.dtUser.Rows[0];
                        GARRERIAMain.UserInfo.UserID = dr["User_Id"].ToString();
                        GARRERIAMain.UserInfo.UserGroupID = dr["User_Group_Id"].ToString();
                        GARRERIAMain.UserInfo.UserName = dr["User_Name"].ToString();
                    }
                    else
                    {
                        // Password mode, newuser: the session's current user id is checked,
                        // whatever the id box shows, and UserInfo is left as it was on success.
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand("Select User_Id,User_Group_Id,User_Name,User_Password from itm_User_vw User_List Where Trim(User_Id) = @User_Id");
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@User_Id", DbType.String, GARRERIAMain.UserInfo.UserID ?? string.Empty);
                        this.dtUser = GARRERIAMain.DbMain.LoadDataTable(cmd, "User_List");
                        if (this.dtUser.Rows.Count == 0)
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Enter a valid id");
                            this.txtUser_Id.Focus();
                            return;
                        }
                        if (Functions.Decrypt(this.dtUser.Rows[0]["User_Password"].ToString().Trim()) != this.txtPassword.Textbox.EditValue.ToString())
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Invalid Password.");
                            this.txtPassword.Focus();
                            return;
                        }
                    }                    
                }
                
                // When the form is shown with ShowDialog, setting DialogResult closes it and
                // returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (GARRERIAException ex)
            {
                // Both catch blocks turn off GARRERIAMain.DEBUG and show the message with its
                // stack trace. DialogResult stays unset, so the dialog remains open for another
                // try.
                GARRERIAMain.DEBUG = false;
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + ex.StackTrace);
            }
            catch (Exception ex2)
            {
                GARRERIAMain.DEBUG = false;
                GARRERIAMessageBox.ShowErrorMessage(ex2.Message + ex2.StackTrace);
            }
        }

        /// <summary>
        /// Runs on every activation, not only the first, so focus returns to the key or password
        /// field each time the dialog regains focus.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (GARRERIAMain.UseAccesssCard)
            {
                txtUser_Key.Focus();
                return;
            }
            txtPassword.Focus();          
        }
    }
}
