/*
 * Presents a label and a DevExpress check editor as one labelled check field inside a panel, with
 * the label docked left and the editor docked beside it. The constructor builds both children and
 * then sets up the editor: white/black disabled look, null shown as unchecked, and stored values
 * of Int16 1 and 0 unless SetDataTypeBoolean switches them to bool. Each editor CheckedChanged is
 * relayed through OnCheckedChanged to this panel's own CheckedChanged subscribers, with the panel
 * as sender. Enter is turned into HelpForm.CHAR_kTAB, panel focus moves to the editor, HelpText
 * feeds balloon tooltips, and EndEdit commits the bound value.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{

    public class GARRERIACheckCom : System.Windows.Forms.Panel, IHelpField
    {

        /// <summary>
        /// Backing delegate for CheckedChanged; it stays null until the first handler is added.
        /// </summary>
        private EventHandler CheckedChangedEvent;
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl GARRERIALabel;
        private DevExpress.XtraEditors.CheckEdit GARRERIACheckBox;

        private string myHelpText = string.Empty;

        #region Constructor and Deconstructor

        public GARRERIACheckCom()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because GARRERIACheckBox is only created there.
            GARRERIACheckBox_Init();
        }

        #endregion //Constructor and Deconstructor

        #region Events

        public event EventHandler CheckedChanged
        {
            // Lock-free subscribe: combine the handler into a new delegate and swap it in only if
            // the field still holds the value read. If another thread changed it meanwhile,
            // CompareExchange returns that newer value and the loop retries with it.
            add
            {
                EventHandler handler2;
                EventHandler checkedChangedEvent = CheckedChangedEvent;
                do
                {
                    handler2 = checkedChangedEvent;
                    EventHandler handler3 = (EventHandler)System.Delegate.Combine(handler2, value);
                    checkedChangedEvent = System.Threading.Interlocked.CompareExchange(ref CheckedChangedEvent, handler3, handler2);
                }
                while (checkedChangedEvent != handler2);
            }
            // Same retry loop as add. Removing a handler that was never added leaves the list as
            // it was.
            remove
            {
                EventHandler handler2;
                EventHandler checkedChangedEvent = CheckedChangedEvent;
                do
                {
                    handler2 = checkedChangedEvent;
                    EventHandler handler3 = (EventHandler)System.Delegate.Remove(handler2, value);
                    checkedChangedEvent = System.Threading.Interlocked.CompareExchange(ref CheckedChangedEvent, handler3, handler2);
                }
                while (checkedChangedEvent != handler2);
            }
        }

        #endregion //Events

        #region KeyPress

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Tests the message's WParam against Keys.Return (13) instead of keyData. Enter
            // becomes the HelpForm.CHAR_kTAB sequence via SendKeys, and returning true keeps the
            // original key from reaching the editor.
            if (msg.WParam.ToInt32() == ((int)Keys.Return))
            {
                SendKeys.Send(HelpForm.CHAR_kTAB);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Text and LabelText share the label's text, so setting either changes both.
        /// </summary>
        public override string Text
        {
            get
            {
                return GARRERIALabel.Text;
            }
            set
            {
                GARRERIALabel.Text = value;
            }
        }

        public string LabelText
        {
            get
            {
                return GARRERIALabel.Text;
            }
            set
            {
                GARRERIALabel.Text = value;
            }
        }

        /// <summary>
        /// The default of 80 matches the label width set in InitializeComponent. Because the
        /// label's AutoSizeMode is None, the width stays as assigned.
        /// </summary>
        [System.ComponentModel.DefaultValue(80)]
        public int LabelLenght
        {
            get
            {
                return GARRERIALabel.Width;
            }
            set
            {
                GARRERIALabel.Width = value;
            }
        }

        /// <summary>
        /// Gives callers the inner editor directly, for example to add data bindings. It is hidden
        /// from the property grid.
        /// </summary>
        [Browsable(false)]
        public DevExpress.XtraEditors.CheckEdit CheckBox
        {
            get
            {
                return GARRERIACheckBox;
            }
        }

        #endregion

        #region Focusable

        /// <summary>
        /// Hands focus straight to the check editor, so tabbing onto the panel lands on the box.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            bool result = CheckBox.Focus();
        }

        #endregion

        #region Initialise

        private void GARRERIACheckBox_Init()
        {
            GARRERIACheckBox.Properties.AppearanceDisabled.BackColor = Color.White;
            GARRERIACheckBox.Properties.AppearanceDisabled.ForeColor = Color.Black;
            GARRERIACheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            GARRERIACheckBox.Properties.AppearanceDisabled.Options.UseBackColor = true;
            // A null or DBNull edit value is drawn as unchecked, not as the indeterminate state.
            GARRERIACheckBox.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            GARRERIACheckBox.ShowToolTips = false;
            // A bound column therefore receives short 1 or 0. SetDataTypeBoolean replaces these
            // with true and false.
            GARRERIACheckBox.Properties.ValueChecked = Convert.ToInt16("1");
            GARRERIACheckBox.Properties.ValueUnchecked = Convert.ToInt16("0");
            GARRERIACheckBox.CheckedChanged += new EventHandler(GARRERIACheckBox_CheckedChanged);
        }

        public void SetDataTypeBoolean()
        {
            GARRERIACheckBox.Properties.ValueChecked = true;
            GARRERIACheckBox.Properties.ValueUnchecked = false;
        }

        public void SetFont(string fontname)
        {
            GARRERIALabel.Font = new Font(fontname, 9F);
        }

        /// <summary>
        /// Any exception thrown by a subscriber is swallowed here, so it never reaches the editor's
        /// event code.
        /// </summary>
        private void GARRERIACheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                OnCheckedChanged(sender, new EventArgs());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raises the <see cref="CheckedChanged"/> event.
        /// </summary>
        protected virtual void OnCheckedChanged(object sender, System.EventArgs e)
        {
            // The incoming sender is ignored: subscribers always see this panel as the sender.
            // Nothing happens when there are no subscribers.
            if (CheckedChangedEvent != null)
            {
                CheckedChangedEvent(this, e);
            }
        }

        /// <summary>
        /// Pushes the current check state into the data source through the first binding's manager.
        /// With no bindings, it does nothing.
        /// </summary>
        public void EndEdit()
        {
            if (GARRERIACheckBox.DataBindings.Count > 0)
            {
                GARRERIACheckBox.DataBindings[0].BindingManagerBase.EndCurrentEdit();
            }
        }

        #endregion

        #region HelpText

        public string HelpText
        {
            get { return myHelpText; }
            set
            {
                this.myHelpText = value;
                // Tooltips are applied only if the control already sits on a GARRERIAForm.
                // Otherwise the text is just stored.
                var hf = this.FindForm() as GARRERIA.Base.Forms.GARRERIAForm;
                if (hf != null)
                {
                    // All three controls get the same text, so hovering over the panel, the label
                    // or the box shows the tooltip.
                    hf.SetBalloonTooltip(this, this.myHelpText);
                    hf.SetBalloonTooltip(this.GARRERIALabel, this.myHelpText);
                    hf.SetBalloonTooltip(this.GARRERIACheckBox, this.myHelpText);
                }
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; base.Dispose takes care of the child
            // controls in Controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GARRERIALabel = new DevExpress.XtraEditors.LabelControl();
            this.GARRERIACheckBox = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.GARRERIACheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GARRERIALabel
            // 
            this.GARRERIALabel.Appearance.Options.UseBackColor = true;
            this.GARRERIALabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.GARRERIALabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.GARRERIALabel.Location = new System.Drawing.Point(0, 0);
            this.GARRERIALabel.Name = "GARRERIALabel";
            this.GARRERIALabel.Size = new System.Drawing.Size(80, 25);
            this.GARRERIALabel.TabIndex = 0;
            this.GARRERIALabel.Text = "Label";
            // 
            // GARRERIACheckBox
            // 
            this.GARRERIACheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.GARRERIACheckBox.Location = new System.Drawing.Point(80, 0);
            this.GARRERIACheckBox.Name = "GARRERIACheckBox";
            this.GARRERIACheckBox.Properties.AutoHeight = false;
            this.GARRERIACheckBox.Properties.Caption = "";
            this.GARRERIACheckBox.Size = new System.Drawing.Size(25, 25);
            this.GARRERIACheckBox.TabIndex = 1;
            // 
            // GARRERIACheckCom
            // 
            this.Controls.Add(this.GARRERIALabel);
            this.Controls.Add(this.GARRERIACheckBox);
            this.Name = "GARRERIACheckCom";
            this.Size = new System.Drawing.Size(104, 25);
            ((System.ComponentModel.ISupportInitialize)(this.GARRERIACheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }

}
