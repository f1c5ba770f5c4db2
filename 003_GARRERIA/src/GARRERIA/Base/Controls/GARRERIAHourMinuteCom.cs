/*
 * A panel that combines a caption label, an hour spin editor, a ":" label and a minute spin editor
 * into one hour-and-minute input. The constructor builds the child controls and then gives both
 * editors the same two-digit numeric format, mask and disabled look. LabelLength and Size lay the
 * children out from left to right after the label, and stretch the minute editor to the panel's
 * right edge. Require and IsValid check that the hour editor is filled in. HelpText sends one
 * tooltip text to the hosting form for every part.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Controls
{
	public class GARRERIAHourMinuteCom : System.Windows.Forms.Panel , IHelpField , IRequire , IValid
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl jLabel;
		private GARRERIASpinEdit Hour_Time;
		private DevExpress.XtraEditors.LabelControl jLabel3;
		private GARRERIASpinEdit Minute_Time;
		private string _HelpText = string.Empty;///輔助資訊

		public GARRERIAHourMinuteCom()
		{
			InitializeComponent();
			// SetEditors configures the editors that InitializeComponent creates, so it has to run
			// second; called first, it would dereference null fields.
			SetEditors();
		}

		/// <summary>
		/// 設定小時的標籤寬度
		/// </summary>
		public int LabelLength
		{
			get
			{
				return jLabel.Width;
			}
			set
			{
				// At run time docking is switched off so the explicit Location values below take
				// effect. If docking stayed at Left, the layout engine would place the controls
				// itself.
				if(DesignMode == false )
				{
					jLabel.Dock = DockStyle.None;
					jLabel.Location = new System.Drawing.Point(0,0);
					Hour_Time.Dock = DockStyle.None;
					jLabel3.Dock = DockStyle.None;
					Minute_Time.Dock = DockStyle.None;
				}
				jLabel.Width = value;
				// Example with the designer widths: setting 50 places the hour editor at x=50, the
				// ":" label at 90 and the minute editor at 114. With the panel's 136 width, that
				// leaves the minute editor 22 wide.
				Hour_Time.Location = new Point(jLabel.Width , Hour_Time.Location.Y);
				jLabel3.Location = new Point(jLabel.Width + Hour_Time.Width , jLabel3.Location.Y);
				Minute_Time.Location = new Point(jLabel.Width + Hour_Time.Width + jLabel3.Width , Minute_Time.Location.Y);
				Minute_Time.Width = this.Width - Minute_Time.Location.X;
			}
		}

		public void EndEdit()
		{			
			// Pending edits are committed through the first binding of each editor only. An editor
			// with no bindings is skipped.
			if(Hour_Time.DataBindings.Count > 0)
				Hour_Time.DataBindings[0].BindingManagerBase.EndCurrentEdit();
			if(Minute_Time.DataBindings.Count > 0)
				Minute_Time.DataBindings[0].BindingManagerBase.EndCurrentEdit();
		}

		/// <summary>
		/// The property is hidden with 'new', so the relayout runs only when Size is set through
		/// this type. Setting it through a Control or Panel reference sets base.Size alone.
		/// </summary>
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;

				if(DesignMode == false )
				{
					jLabel.Dock = DockStyle.None;
					jLabel.Location = new System.Drawing.Point(0,0);
					Hour_Time.Dock = DockStyle.None;
					jLabel3.Dock = DockStyle.None;
					Minute_Time.Dock = DockStyle.None;
				}
				// This is the same chain as in LabelLength, but the label keeps its current width.
				Hour_Time.Location = new Point(jLabel.Width , Hour_Time.Location.Y);
				jLabel3.Location = new Point(jLabel.Width + Hour_Time.Width , jLabel3.Location.Y);
				Minute_Time.Location = new Point(jLabel.Width + Hour_Time.Width + jLabel3.Width , Minute_Time.Location.Y);
				Minute_Time.Width = this.Width - Minute_Time.Location.X;
			}
		}

		public string LabelText
		{
            get
            {
                return jLabel.Text;
            }
			set 
			{
				jLabel.Text = value;
			}
		}

		/// <summary>
		/// Text and LabelText read and write the same label, so either one changes the caption.
		/// </summary>
		public override string Text
		{
            get
            {
                return jLabel.Text;
            }
			set 
			{
				jLabel.Text = value;
			}
		}

		//編輯兩個元件的這件
		private void SetEditors()
		{
			// Field initializers run before the constructor body, so _DisableBackColor is already
			// WhiteSmoke here. It replaces the White that the designer set on the minute editor.
			Minute_Time.Properties.AppearanceDisabled.BackColor = _DisableBackColor;
			Minute_Time.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			Minute_Time.Properties.AppearanceDisabled.Options.UseForeColor = true;
			Minute_Time.Properties.AppearanceDisabled.Options.UseBackColor = true;
			// The "99" format and mask allow at most two digits. The designer also sets MaxValue
			// to 99 on both editors.
			Minute_Time.Properties.DisplayFormat.FormatString = "99";
			Minute_Time.Properties.DisplayFormat.FormatType = FormatType.Numeric;
			Minute_Time.Properties.EditFormat.FormatString = "99";
			Minute_Time.Properties.EditFormat.FormatType = FormatType.Numeric;
			Minute_Time.Properties.Mask.EditMask = "99";
			Minute_Time.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			Minute_Time.Properties.Mask.UseMaskAsDisplayFormat = true;

			Hour_Time.Properties.AppearanceDisabled.BackColor = _DisableBackColor;
			Hour_Time.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			Hour_Time.Properties.AppearanceDisabled.Options.UseForeColor = true;
			Hour_Time.Properties.AppearanceDisabled.Options.UseBackColor = true;
			Hour_Time.Properties.DisplayFormat.FormatString = "99";
			Hour_Time.Properties.DisplayFormat.FormatType = FormatType.Numeric;
			Hour_Time.Properties.EditFormat.FormatString = "99";
			Hour_Time.Properties.EditFormat.FormatType = FormatType.Numeric;
			Hour_Time.Properties.Mask.EditMask = "99";
			Hour_Time.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			Hour_Time.Properties.Mask.UseMaskAsDisplayFormat = true;

			Hour_Time.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(TextEdit_Spin);
			Minute_Time.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(TextEdit_Spin);
		}

		public void SetFont(string fontname)
		{
			jLabel.Font = new Font(fontname,9.75F);
		}

		private void TextEdit_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			// Each Spin event from either editor is marked handled, so the editors' own spin step
			// is suppressed.
			e.Handled = true;
		}


		/// <summary>
		/// 輔助資訊
		/// </summary>
		public string HelpText
		{
			set
			{
				_HelpText = value;
				GARRERIAForm FrmBase = FindForm() as GARRERIAForm;
				// Tooltips are only registered when the control already sits on a GARRERIAForm. If
				// it is set before the control is placed on such a form, only the text is stored.
				if(FrmBase != null)
				{
					// The tooltip is registered on the panel and on all three children, so
					// hovering over any part shows it.
					FrmBase.SetBalloonTooltip(this,_HelpText);
					FrmBase.SetBalloonTooltip(jLabel,_HelpText);
					FrmBase.SetBalloonTooltip(Hour_Time,_HelpText);
					FrmBase.SetBalloonTooltip(Minute_Time,_HelpText);
				}
			}
			get
			{
				return _HelpText;
			}
		}

		private bool _Require = false;
		/// <summary>
		/// 是否為必填欄位
		/// </summary>
		[
		DefaultValue( false ),
		Browsable(false)
		]
		public bool Require
		{
			set
			{
				_Require = value;
				if(_Require)
				{
					// Only the hour editor is tinted to show the field is required.
					Hour_Time.BackColor = System.Drawing.SystemColors.Info;
				}
				else
				{
					Hour_Time.BackColor = System.Drawing.Color.White;
				}
			}
			get
			{
				return _Require;
			}
		}
		/// <summary>
		/// 取得內容是否符合規定
		/// </summary>
		/// <returns></returns>
		public bool IsValid()
		{
			if(_Require)//如果此欄位為必填
			{
				if(Visible)//且此欄位可視才做檢察
				{
					// Convert.ToString turns a null EditValue into an empty string, which counts
					// as missing. The designer's initial value of 0 gives "0", which passes. The
					// minute editor is never checked.
					return (Convert.ToString(Hour_Time.EditValue).Trim() != string.Empty);
				}
			}
			// A field that is not required, or that is hidden, always counts as valid.
			return true;
		}

		public GARRERIASpinEdit Hour
		{
			get { return Hour_Time; }
		}

		public GARRERIASpinEdit Minute
		{
			get { return Minute_Time; }
		}

		// 停用時的背景色
		private Color _DisableBackColor = System.Drawing.Color.WhiteSmoke;
		public Color DisableBackColor
		{
			get { return _DisableBackColor; }
			// Both editors take the new color at once, instead of waiting for SetEditors to run
			// again.
			set 
			{
				_DisableBackColor = value;
				Minute_Time.Properties.AppearanceDisabled.BackColor = _DisableBackColor; 
				Hour_Time.Properties.AppearanceDisabled.BackColor = _DisableBackColor; 
			}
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

		#region 元件設計器生成的代碼

		/// <summary>
		/// The designer widths of 32, 40, 24 and 40 add up to the panel's initial 136 width.
		/// </summary>
		private void InitializeComponent()
		{
			this.jLabel = new DevExpress.XtraEditors.LabelControl();
			this.Hour_Time = new GARRERIASpinEdit();
			this.jLabel3 = new DevExpress.XtraEditors.LabelControl();
			this.Minute_Time = new GARRERIASpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.Hour_Time.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Minute_Time.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// jLabel
			// 
			this.jLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.jLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.jLabel.Location = new System.Drawing.Point(0, 0);
			this.jLabel.Name = "jLabel";
			this.jLabel.Size = new System.Drawing.Size(32, 24);
			this.jLabel.TabIndex = 1;
			this.jLabel.Text = "[Label]";
			// 
			// Hour_Time
			// 
			this.Hour_Time.Dock = System.Windows.Forms.DockStyle.Left;
			this.Hour_Time.EditValue = new decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			this.Hour_Time.EnterMoveNextControl = true;
			this.Hour_Time.HelpText = "";
			this.Hour_Time.Location = new System.Drawing.Point(32, 0);
			this.Hour_Time.Name = "Hour_Time";
			this.Hour_Time.Properties.MaxValue = 99;
			this.Hour_Time.Size = new System.Drawing.Size(40, 24);
			this.Hour_Time.TabIndex = 2;
			// 
			// jLabel3
			// 
			this.jLabel3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.jLabel3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.jLabel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.jLabel3.Location = new System.Drawing.Point(72, 0);
			this.jLabel3.Name = "jLabel3";
			this.jLabel3.Size = new System.Drawing.Size(24, 24);
			this.jLabel3.TabIndex = 3;
			this.jLabel3.Text = ":";
			// 
			// Minute_Time
			// 
			this.Minute_Time.Dock = System.Windows.Forms.DockStyle.Left;
			this.Minute_Time.EditValue = new decimal(new int[] {
																   0,
																   0,
																   0,
																   0});
			this.Minute_Time.EnterMoveNextControl = true;
			this.Minute_Time.HelpText = "";
			this.Minute_Time.Location = new System.Drawing.Point(96, 0);
			this.Minute_Time.Name = "Minute_Time";
			this.Minute_Time.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.Minute_Time.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.Minute_Time.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.Minute_Time.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.Minute_Time.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.Minute_Time.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.Minute_Time.Properties.AutoHeight = false;
			this.Minute_Time.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.Minute_Time.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.Minute_Time.Properties.Mask.EditMask = "99";
			this.Minute_Time.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.Minute_Time.Properties.MaxValue = 99;
			this.Minute_Time.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Minute_Time.Size = new System.Drawing.Size(40, 24);
			this.Minute_Time.TabIndex = 4;
			// 
			// GARRERIAHourMinuteCom
			// 
			this.Controls.Add(this.Minute_Time);
			this.Controls.Add(this.jLabel3);
			this.Controls.Add(this.Hour_Time);
			this.Controls.Add(this.jLabel);
			this.Size = new System.Drawing.Size(136, 24);
			((System.ComponentModel.ISupportInitialize)(this.Hour_Time.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Minute_Time.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
