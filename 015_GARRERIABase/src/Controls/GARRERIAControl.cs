using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Base of the labelled editor composites (GARRERIATextCom, GARRERIAComboCom, GARRERIADateCom ...):
	/// a caption label docked on the left (or on top) and one DevExpress editor filling the rest.
	/// IsChanged turns true when the user changes the editor's value and is reset by the caller.
	/// </summary>
	[ToolboxItem(false)]
	public class GARRERIAControl : Panel, IHelpField, IRequire, IValid
	{
		protected LabelControl label;
		private BaseEdit editor;
		private string helpText = string.Empty;
		private bool isChanged;
		private bool require;
		private Position labelPosition = Position.Left;
		private Color disableBackColor = Color.WhiteSmoke;

		public GARRERIAControl()
		{
			label = new LabelControl();
			label.AutoSizeMode = LabelAutoSizeMode.None;
			label.Dock = DockStyle.Left;
			label.Width = 100;
			label.Name = "label";
			label.Text = "[Label]";
			this.Controls.Add(label);
			this.Size = new Size(300, 22);
		}

		/// <summary>
		/// Puts the editor beside the label; called once by each derived control.
		/// </summary>
		protected void SetEditor(BaseEdit edit)
		{
			editor = edit;
			editor.Dock = DockStyle.Fill;
			editor.Properties.AppearanceDisabled.BackColor = disableBackColor;
			editor.Properties.AppearanceDisabled.ForeColor = Color.Black;
			editor.Properties.AppearanceDisabled.Options.UseBackColor = true;
			editor.Properties.AppearanceDisabled.Options.UseForeColor = true;
			editor.EditValueChanged += new EventHandler(Editor_EditValueChanged);
			this.Controls.Add(editor);
			editor.BringToFront();
		}

		private void Editor_EditValueChanged(object sender, EventArgs e)
		{
			// Only what the user enters counts, not the values the bound row loads.
			if (editor.IsModified || editor.ContainsFocus)
				isChanged = true;
			OnEditValueChanged(e);
		}

		protected virtual void OnEditValueChanged(EventArgs e)
		{
		}

		public override string Text
		{
			get { return label.Text; }
			set { label.Text = value; }
		}

		public string LabelText
		{
			get { return label.Text; }
			set { label.Text = value; }
		}

		[DefaultValue(100)]
		public int LabelLength
		{
			get { return labelPosition == Position.Top ? label.Height : label.Width; }
			set
			{
				if (labelPosition == Position.Top)
					label.Height = value;
				else
					label.Width = value;
			}
		}

		/// <summary>
		/// Left (default) puts the caption beside the editor, Top above it.
		/// </summary>
		[DefaultValue(Position.Left)]
		public Position LabelPosition
		{
			get { return labelPosition; }
			set
			{
				labelPosition = value;
				switch (value)
				{
					case Position.Top:
						label.Dock = DockStyle.Top;
						label.Height = 20;
						break;
					case Position.Right:
						label.Dock = DockStyle.Right;
						break;
					case Position.Bottom:
						label.Dock = DockStyle.Bottom;
						label.Height = 20;
						break;
					default:
						label.Dock = DockStyle.Left;
						break;
				}
			}
		}

		/// <summary>
		/// True when the user changed the value since it was last reset to false.
		/// </summary>
		[DefaultValue(false)]
		public bool IsChanged
		{
			get { return isChanged; }
			set
			{
				isChanged = value;
				if (!value && editor != null)
					editor.IsModified = false;
			}
		}

		public Color DisableBackColor
		{
			get { return disableBackColor; }
			set
			{
				disableBackColor = value;
				if (editor != null)
					editor.Properties.AppearanceDisabled.BackColor = value;
			}
		}

		public string HelpText
		{
			get { return helpText; }
			set
			{
				helpText = value;
				// The tooltip is registered only if the control already sits on a GARRERIAForm;
				// otherwise the text is just stored.
				GARRERIAForm frm = this.FindForm() as GARRERIAForm;
				if (frm != null)
				{
					frm.SetBalloonTooltip(this, helpText);
					frm.SetBalloonTooltip(label, helpText);
					if (editor != null)
						frm.SetBalloonTooltip(editor, helpText);
				}
			}
		}

		[DefaultValue(false), Browsable(false)]
		public bool Require
		{
			get { return require; }
			set
			{
				require = value;
				if (editor != null)
					editor.BackColor = require ? SystemColors.Info : Color.White;
			}
		}

		/// <summary>
		/// A required, visible control is valid only when its editor holds a non-blank value.
		/// </summary>
		public virtual bool IsValid()
		{
			if (require && Visible && editor != null)
				return Convert.ToString(editor.EditValue).Trim() != string.Empty;
			return true;
		}

		public new bool Focus()
		{
			return editor != null ? editor.Focus() : base.Focus();
		}

		/// <summary>
		/// Focus given to the composite itself goes on to its editor.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (editor != null && editor.CanFocus)
				editor.Focus();
		}

		public void SetFont(string fontname)
		{
			label.Font = new Font(fontname, 9.75F);
		}

		public void SetFont(string fontname, int size, FontStyle style, object position)
		{
			this.Font = new Font(fontname, size, style);
		}

		/// <summary>
		/// Commits the editor's value to its bound row through the first binding.
		/// </summary>
		public virtual void EndEdit()
		{
			if (editor != null && editor.DataBindings.Count > 0)
				editor.DataBindings[0].BindingManagerBase.EndCurrentEdit();
		}

		/// <summary>
		/// Lookup controls open their list here; the plain editors have none.
		/// </summary>
		public virtual void ProcessLookup()
		{
		}

		/// <summary>
		/// Lookup controls resolve a typed code here; the plain editors have none.
		/// </summary>
		public virtual void ProcessMa()
		{
		}
	}
}
