/*
 * Shows a row of five flag buttons that let the user pick an interface language, and remembers the
 * choice as a language code string. Clicking a flag greys out the chosen one, re-enables the
 * others, stores the code and passes it to the hosting login form's SetLanguage. Callers can also
 * set SelectedLanguage directly or hide single flags with SetVisible. Each button is told apart by
 * its Name, so the designer names and the handler's string checks must stay in step.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Properties;
using GARRERIA.Base.Systems;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms
{
	public class GARRERIALanguageToolbar : UserControl
	{
		public event GARRERIA.Base.Controls.ItemClickEventHandler ItemClick;

		/// <summary>
		/// Starts as VN in the constructor; the property setter and the click handler both write
		/// it, but only the setter and handler themselves change button states.
		/// </summary>
		private string _SelectedLanguage;

		private IContainer components;

		private GARRERIAButton btnVN;

		private GARRERIAButton btnJP;

		private GARRERIAButton btnEN;

		private GARRERIAButton btnKR;

		private GARRERIAButton btnCN;

		public GARRERIALanguageToolbar()
		{
			_SelectedLanguage = GARRERIA.Base.Systems.Language.VN;

            InitializeComponent();

			// Zero margins and gaps with left alignment match the hand-placed buttons packed edge
			// to edge from x=0.
			GARRERIA.Base.Layout.FlowLayout layout = new GARRERIA.Base.Layout.FlowLayout();
			layout.ContainerControl = this;
			layout.TopMargin = 0;
			layout.BottomMargin = 0;
			layout.HorzNearMargin = 0;
			layout.HGap = 0;
			layout.VGap = 0;
			layout.AutoLayout = false;
			layout.Alignment = GARRERIA.Base.Layout.FlowAlignment.Left;
		}

		/// <summary>
		/// Each check is independent, so an unknown code changes no button and exactly one flag is
		/// affected for a known one.
		/// </summary>
		public void SetVisible(string language, bool isvisible)
		{
			if (language == GARRERIA.Base.Systems.Language.JP)
			{
				btnJP.Visible = isvisible;
			}
			if (language == GARRERIA.Base.Systems.Language.KR)
			{
				btnKR.Visible = isvisible;
			}
			if (language == GARRERIA.Base.Systems.Language.CN)
			{
				btnCN.Visible = isvisible;
			}
			if (language == GARRERIA.Base.Systems.Language.EN)
			{
				btnEN.Visible = isvisible;
			}
			if (language == GARRERIA.Base.Systems.Language.VN)
			{
				btnVN.Visible = isvisible;
			}
		}

		public string SelectedLanguage
		{
			get
			{
				return _SelectedLanguage;
			}
			set
			{
				// Unlike a click, the setter enables only the button of the selected language and
				// disables the others.
				_SelectedLanguage = value;
				if (_SelectedLanguage == GARRERIA.Base.Systems.Language.VN)
				{
					btnVN.Enabled = true;
					btnEN.Enabled = false;
					btnJP.Enabled = false;
					btnKR.Enabled = false;
					btnCN.Enabled = false;
				}
				else if (_SelectedLanguage == GARRERIA.Base.Systems.Language.EN)
				{
					btnVN.Enabled = false;
					btnEN.Enabled = true;
					btnJP.Enabled = false;
					btnKR.Enabled = false;
					btnCN.Enabled = false;
				}
				else if (_SelectedLanguage == GARRERIA.Base.Systems.Language.JP)
				{
					btnVN.Enabled = false;
					btnEN.Enabled = false;
					btnJP.Enabled = true;
					btnKR.Enabled = false;
					btnCN.Enabled = false;
				}
				else if (_SelectedLanguage == GARRERIA.Base.Systems.Language.KR)
				{
					btnVN.Enabled = false;
					btnEN.Enabled = false;
					btnJP.Enabled = false;
					btnKR.Enabled = true;
					btnCN.Enabled = false;
				}
				else if (_SelectedLanguage == GARRERIA.Base.Systems.Language.LAOS)
				{
					// LAOS has no button here, so every flag ends up disabled.
					btnVN.Enabled = false;
					btnEN.Enabled = false;
					btnJP.Enabled = false;
					btnKR.Enabled = false;
					btnCN.Enabled = false;
				}
				else
				{
					// Any code not matched above, including CN or null, lands here and enables
					// only btnCN.
					btnVN.Enabled = false;
					btnEN.Enabled = false;
					btnJP.Enabled = false;
					btnKR.Enabled = false;
					btnCN.Enabled = true;
				}
			}
		}

		/// <summary>
		/// After updating the buttons and field, this casts the parent form to FrmLogin, so the
		/// toolbar must sit on that form or the cast throws.
		/// </summary>
		private void OnClickButton(object sender, EventArgs e)
		{	
			// Only GARRERIAButton senders are expected, since this handler is wired only to the
			// flag buttons.
			GARRERIAButton btn = (GARRERIAButton)sender;
			// A name matching no branch leaves buttons and language unchanged but still calls
			// SetLanguage with the current value.
			string name = btn.Name;

			if (name == "btnVN")
			{
				btnVN.Enabled = false;
				btnEN.Enabled = true;
				btnJP.Enabled = true;
				btnKR.Enabled = true;
				btnCN.Enabled = true;
				_SelectedLanguage = GARRERIA.Base.Systems.Language.VN;
			}
			else if (name ==  "btnEN")
			{
				btnVN.Enabled = true;
				btnEN.Enabled = false;
				btnJP.Enabled = true;
				btnKR.Enabled = true;
				btnCN.Enabled = true;
				_SelectedLanguage = GARRERIA.Base.Systems.Language.EN;
			}
			else if (name == "btnJP")
			{
				btnVN.Enabled = true;
				btnEN.Enabled = true;
				btnJP.Enabled = false;
				btnKR.Enabled = true;
				btnCN.Enabled = true;
				_SelectedLanguage = GARRERIA.Base.Systems.Language.JP;
			}
			else if (name == "btnKR")
			{
				btnVN.Enabled = true;
				btnEN.Enabled = true;
				btnJP.Enabled = true;
				btnKR.Enabled = false;
				btnCN.Enabled = true;
				_SelectedLanguage = GARRERIA.Base.Systems.Language.KR;
			}
			else if (name == "btnLAOS")
			{
				btnVN.Enabled = true;
				btnEN.Enabled = true;
				btnJP.Enabled = true;
				btnKR.Enabled = true;
				btnCN.Enabled = true;
				_SelectedLanguage = GARRERIA.Base.Systems.Language.LAOS;
			}
			else if (name == "btnCN")
			{
				btnVN.Enabled = true;
				btnEN.Enabled = true;
				btnJP.Enabled = true;
				btnKR.Enabled = true;
				btnCN.Enabled = false;
				_SelectedLanguage = GARRERIA.Base.Systems.Language.CN;
			}
			((GARRERIA.Base.Security.FrmLogin)this.FindForm()).SetLanguage(SelectedLanguage);

		}

		/// <summary>
		/// Releases the designer component container; the buttons are disposed with the control's
		/// child collection.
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

		/// <summary>
		/// Five 30x22 buttons at x = 0, 30, 60, 90, 120 exactly fill the 150x22 control; VN and EN
		/// images come from the form's resource file, the rest from project resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GARRERIALanguageToolbar));
			btnVN = new GARRERIAButton();
			btnEN = new GARRERIAButton();
			btnJP = new GARRERIAButton();
			btnKR = new GARRERIAButton();
			btnCN = new GARRERIAButton();
			this.SuspendLayout();
			// btnVN
			btnVN.AllowFocus = false;
			btnVN.Appearance.BorderColor = Color.Transparent;
			btnVN.Appearance.Options.UseBorderColor = true;
			btnVN.BackgroundImageLayout = ImageLayout.Stretch;
			btnVN.ButtonStyle = BorderStyles.NoBorder;
			btnVN.HelpText = "";
			btnVN.Image = (Image)resources.GetObject("btnVN.Image");
			btnVN.ImageLocation = ImageLocation.MiddleCenter;
			btnVN.Location = new Point(0, 0);
			btnVN.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
			btnVN.LookAndFeel.UseDefaultLookAndFeel = false;
			btnVN.Name = "btnVN";
			btnVN.Size = new Size(30, 22);
			btnVN.TabIndex = 0;
			btnVN.Click += new EventHandler(OnClickButton);
			// btnEN
			btnEN.AllowFocus = false;
			btnEN.Appearance.BorderColor = Color.Transparent;
			btnEN.Appearance.Options.UseBorderColor = true;
			btnEN.BackgroundImageLayout = ImageLayout.Stretch;
			btnEN.ButtonStyle = BorderStyles.NoBorder;
			btnEN.HelpText = "";
			btnEN.Image = (Image)resources.GetObject("btnEN.Image");
			btnEN.Location = new Point(30, 0);
			btnEN.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
			btnEN.LookAndFeel.UseDefaultLookAndFeel = false;
			btnEN.Name = "btnEN";
			btnEN.Size = new Size(30, 22);
			btnEN.TabIndex = 1;
			btnEN.Click += new EventHandler(OnClickButton);
			// btnJP
			btnJP.AllowFocus = false;
			btnJP.Appearance.BorderColor = Color.Transparent;
			btnJP.Appearance.Options.UseBorderColor = true;
			btnJP.ButtonStyle = BorderStyles.NoBorder;
			btnJP.HelpText = "";
			btnJP.Image = Properties.Resources.Japan;
			btnJP.Location = new Point(60, 0);
			btnJP.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
			btnJP.LookAndFeel.UseDefaultLookAndFeel = false;
			btnJP.Name = "btnJP";
			btnJP.Size = new Size(30, 22);
			btnJP.TabIndex = 2;
			btnJP.Click += new EventHandler(OnClickButton);
			// btnKR
			btnKR.AllowFocus = false;
			btnKR.Appearance.BorderColor = Color.Transparent;
			btnKR.Appearance.Options.UseBorderColor = true;
			btnKR.ButtonStyle = BorderStyles.NoBorder;
			btnKR.HelpText = "";
			btnKR.Image = Properties.Resources.Korea;
			btnKR.Location = new Point(90, 0);
			btnKR.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
			btnKR.LookAndFeel.UseDefaultLookAndFeel = false;
			btnKR.Name = "btnKR";
			btnKR.Size = new Size(30, 22);
			btnKR.TabIndex = 3;
			btnKR.Click += new EventHandler(OnClickButton);
			// btnCN
			btnCN.AllowFocus = false;
			btnCN.Appearance.BorderColor = Color.Transparent;
			btnCN.Appearance.Options.UseBorderColor = true;
			btnCN.AutoWidthInLayoutControl = true;
			btnCN.ButtonStyle = BorderStyles.NoBorder;
			btnCN.HelpText = "";
			btnCN.Image = Properties.Resources.China;
			btnCN.ImageLocation = ImageLocation.MiddleCenter;
			btnCN.Location = new Point(120, 0);
			btnCN.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
			btnCN.LookAndFeel.UseDefaultLookAndFeel = false;
			btnCN.Name = "btnCN";
			btnCN.Size = new Size(30, 22);
			btnCN.TabIndex = 4;
			btnCN.Click += new EventHandler(OnClickButton);
			// GARRERIALanguageToolbar
			this.Controls.Add(btnVN);
			this.Controls.Add(btnEN);
			this.Controls.Add(btnJP);
			this.Controls.Add(btnKR);
			this.Controls.Add(btnCN);
			this.Name = "GARRERIALanguageToolbar";
			this.Size = new Size(150, 22);
			this.ResumeLayout(false);
		}
	}
}
