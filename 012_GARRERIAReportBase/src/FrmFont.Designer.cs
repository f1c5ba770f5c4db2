using GARRERIA.Base.Forms;

using GARRERIA.Base.Controls;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System;

namespace GARRERIA.ReportBase
{
    public class FrmFont : FrmBaseForm
    {
        #region Declaraciones
        private System.ComponentModel.IContainer components = null;
        ComboBoxEdit TypeCBX; 
        private GARRERIALabel lblFormu;
        private GARRERIALabel lblReport;
        ComboBoxEdit NameFontCBX; 
        ComboBoxEdit StyleFontCBX;
        private GARRERIALabel lblStyle;
        SpinEdit SizeFontSPN; 
        private GARRERIALabel lblSize;
        private GARRERIALabel lblColor;
        ColorEdit ColorFontCCX;
        CheckEdit AutoColorCHB;
        CheckEdit AutoFontCHB;
        private LabelControl lblMuestra;
        private GARRERIAButton btnCancelar;
        private GARRERIAButton btnAceptar;
        #endregion

        #region Constructores
        public FrmFont()
        {
            InitializeComponent();
        }
        public FrmFont(GARRERIAReport report, GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            cReport = report;
            InitializeComponent();
            
            LoadTypes();
            LoadNameFonts();
            LoadLayout();
        }
        #endregion

        #region DataSource
    
        private void LoadTypes()
        {
            int Title = TypeCBX.Properties.Items.Add("Titulo");
            int Subtitle = TypeCBX.Properties.Items.Add("Subtitulo");
            int HeaderReport = TypeCBX.Properties.Items.Add("Encabezado Informe");
            int Header = TypeCBX.Properties.Items.Add("Encabezado");
            int Footer = TypeCBX.Properties.Items.Add("Pie");
            int Group = TypeCBX.Properties.Items.Add("Grupo");
            int Detail = TypeCBX.Properties.Items.Add("Detalle");
            int Comment = TypeCBX.Properties.Items.Add("Descripción");
        
        }
        private void LoadNameFonts()
        {
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
            string fontName;
            System.Drawing.FontFamily[] fontFamilies = installedFontCollection.Families;

            int count = fontFamilies.GetLength(0);
            for (int i = 0; i < count; ++i)
            {
                fontName = fontFamilies[i].Name;
                int NameFont = NameFontCBX.Properties.Items.Add(fontName);
            }

            int StyleBold = StyleFontCBX.Properties.Items.Add("Negrita");
            int StyleItalic = StyleFontCBX.Properties.Items.Add("Italica");
            int StyleUnderline = StyleFontCBX.Properties.Items.Add("Subrayado");
            int Stylestrikeout = StyleFontCBX.Properties.Items.Add("Tachado");
            
            TypeCBX.SelectedIndex = 0;
        
        }
        #endregion

        #region Methods
        
        private void ChangeExample()
        {
            if (NameFontCBX.SelectedItem != null && StyleFontCBX.SelectedItem != null && SizeFontSPN.EditValue != null && ColorFontCCX.Color != null)
            {
                lblMuestra.ForeColor = ColorFontCCX.Color;
                System.Drawing.Font fuente;
                System.Drawing.FontStyle _FontStyle = System.Drawing.FontStyle.Regular;
                switch (StyleFontCBX.SelectedItem.ToString().Trim().ToLower())
                {
                    case ("negrita"):
                        _FontStyle = System.Drawing.FontStyle.Bold;
                        break;
                    case ("italica"):
                        _FontStyle = System.Drawing.FontStyle.Italic;
                        break;
                    case ("subrayado"):
                        _FontStyle = System.Drawing.FontStyle.Underline;
                        break;
                    case ("tachado"):
                        _FontStyle = System.Drawing.FontStyle.Strikeout;
                        break;
                }
                fuente = new System.Drawing.Font(NameFontCBX.SelectedItem.ToString(), Convert.ToInt32(SizeFontSPN.EditValue), _FontStyle);
                lblMuestra.Font = fuente;
            }
        }

        #endregion

        #region Events

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
           
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;


        }

        private void TypeCBX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TypeCBX.SelectedIndex >= 0)
            {
                switch (TypeCBX.SelectedItem.ToString().Trim())
                {
                    case "Titulo":
                            NameFontCBX.SelectedItem = cReport.Title_Font_Name;
                            SizeFontSPN.EditValue = cReport.Title_Font_Size;
                            StyleFontCBX.SelectedItem = cReport.Title_Font_Style;
                            ColorFontCCX.EditValue = cReport.Title_Font_Color;
                        break;
                    case "Subtitulo":
                            NameFontCBX.SelectedItem = cReport.Subtitle_Font_Name;
                            SizeFontSPN.EditValue = cReport.Subtitle_Font_Size;
                            StyleFontCBX.SelectedItem = cReport.Subtitle_Font_Style;
                            ColorFontCCX.EditValue = cReport.Subtitle_Font_Color;
                        break;
                    case "Encabezado":
                            NameFontCBX.SelectedItem = cReport.Header_Font_Name;
                            SizeFontSPN.EditValue = cReport.Header_Font_Size;
                            StyleFontCBX.SelectedItem = cReport.Header_Font_Style;
                            ColorFontCCX.EditValue = cReport.Header_Font_Color;
                        break;
                    case "Encabezado Informe":
                            NameFontCBX.SelectedItem = cReport.HeaderReport_Font_Name;
                            SizeFontSPN.EditValue = cReport.HeaderReport_Font_Size;
                            StyleFontCBX.SelectedItem = cReport.HeaderReport_Font_Style;
                            ColorFontCCX.EditValue = cReport.HeaderReport_Font_Color;
                        break;
                    case "Pie":
                            NameFontCBX.SelectedItem = cReport.Footer_Font_Name;
                            SizeFontSPN.EditValue = cReport.Footer_Font_Size;
                            StyleFontCBX.SelectedItem = cReport.Footer_Font_Style;
                            ColorFontCCX.EditValue = cReport.Footer_Font_Color;
                        break;
                    case "Grupo":
                            NameFontCBX.SelectedItem = cReport.Group_Font_Name;
                            SizeFontSPN.EditValue = cReport.Group_Font_Size;
                            StyleFontCBX.SelectedItem = cReport.Group_Font_Style;
                            ColorFontCCX.EditValue = cReport.Group_Font_Color;
                        break;
                    case "Detalle":
                            NameFontCBX.SelectedItem = cReport.Detail_Font_Name;
                            SizeFontSPN.EditValue = cReport.Detail_Font_Size;
                            StyleFontCBX.SelectedItem = cReport.Detail_Font_Style;
                            ColorFontCCX.EditValue = cReport.Detail_Font_Color;
                        break;
                    case "Descripción":
                            NameFontCBX.SelectedItem = cReport.Comment_Font_Name;
                            SizeFontSPN.EditValue = cReport.Comment_Font_Size;
                            StyleFontCBX.SelectedItem = cReport.Comment_Font_Style;
                            ColorFontCCX.EditValue = cReport.Comment_Font_Color;
                        break;
                }
                ChangeExample();
            }
        }
        private void StyleFontCBX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TypeCBX.SelectedIndex >= 0)
            {
                if(StyleFontCBX.SelectedIndex >= 0)
                {
                switch (TypeCBX.SelectedItem.ToString().Trim())
                {
                    case "Titulo":
                                cReport.Title_Font_Style = StyleFontCBX.SelectedItem.ToString().Trim();
                        break;
                    case "Subtitulo":
                                cReport.Subtitle_Font_Style = StyleFontCBX.SelectedItem.ToString().Trim();
                        break;
                    case "Encabezado":
                                cReport.Header_Font_Style = StyleFontCBX.SelectedItem.ToString().Trim();
                        break;
                    case "Encabezado Informe":
                                cReport.HeaderReport_Font_Style = StyleFontCBX.SelectedItem.ToString().Trim();
                        break;
                    case "Pie":
                                cReport.Footer_Font_Style = StyleFontCBX.SelectedItem.ToString().Trim();
                        break;
                    case "Grupo":
                                cReport.Group_Font_Style = StyleFontCBX.SelectedItem.ToString().Trim();
                        break;
                    case "Detalle":
                                cReport.Detail_Font_Style = StyleFontCBX.SelectedItem.ToString().Trim();
                        break;
                    case "Descripción":
                                cReport.Comment_Font_Style = StyleFontCBX.SelectedItem.ToString().Trim();
                        break;
                }
                ChangeExample();
                }
            }
        }
        private void SizeFontSPN_EditValueChanged(object sender, EventArgs e)
        {
            if (TypeCBX.SelectedIndex >= 0)
            {
                switch (TypeCBX.SelectedItem.ToString().Trim())
                {
                    case "Titulo":
                        cReport.Title_Font_Size = Convert.ToInt32(SizeFontSPN.EditValue);
                        break;
                    case "Subtitulo":
                        cReport.Subtitle_Font_Size = Convert.ToInt32(SizeFontSPN.EditValue);
                        break;
                    case "Encabezado":
                        cReport.Header_Font_Size = Convert.ToInt32(SizeFontSPN.EditValue);
                        break;
                    case "Encabezado Informe":
                        cReport.HeaderReport_Font_Size = Convert.ToInt32(SizeFontSPN.EditValue);
                        break;
                    case "Pie":
                        cReport.Footer_Font_Size = Convert.ToInt32(SizeFontSPN.EditValue);
                        break;
                    case "Grupo":
                        cReport.Group_Font_Size = Convert.ToInt32(SizeFontSPN.EditValue);
                        break;
                    case "Detalle":
                        cReport.Detail_Font_Size = Convert.ToInt32(SizeFontSPN.EditValue);
                        break;
                    case "Descripción":
                        cReport.Comment_Font_Size = Convert.ToInt32(SizeFontSPN.EditValue);
                        break;
                }
                ChangeExample();
            }
        }
        private void ColorFontCCX_EditValueChanged(object sender, EventArgs e)
        {
            if (TypeCBX.SelectedIndex >= 0)
            {
                switch (TypeCBX.SelectedItem.ToString().Trim())
                {
                    case "Titulo":
                        cReport.Title_Font_Color = ColorFontCCX.Color.Name;
                        break;
                    case "Subtitulo":
                        cReport.Subtitle_Font_Color = ColorFontCCX.Color.Name;
                        break;
                    case "Encabezado":
                        cReport.Header_Font_Color = ColorFontCCX.Color.Name;
                        break;
                    case "Encabezado Informe":
                        cReport.HeaderReport_Font_Color = ColorFontCCX.Color.Name;
                        break;
                    case "Pie":
                        cReport.Footer_Font_Color = ColorFontCCX.Color.Name;
                        break;
                    case "Grupo":
                        cReport.Group_Font_Color = ColorFontCCX.Color.Name;
                        break;
                    case "Detalle":
                        cReport.Detail_Font_Color = ColorFontCCX.Color.Name;
                        break;
                    case "Descripción":
                        cReport.Comment_Font_Color = ColorFontCCX.Color.Name;
                        break;
                }
                ChangeExample();
            }
        }
        private void NameFontCBX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TypeCBX.SelectedIndex >= 0)
            {
                if (NameFontCBX.SelectedIndex >= 0)
                {
                    switch (TypeCBX.SelectedItem.ToString().Trim())
                    {
                        case "Titulo":
                            cReport.Title_Font_Name = NameFontCBX.SelectedItem.ToString().Trim();
                            break;
                        case "Subtitulo":
                            cReport.Subtitle_Font_Name = NameFontCBX.SelectedItem.ToString().Trim();
                            break;
                        case "Encabezado":
                            cReport.Header_Font_Name = NameFontCBX.SelectedItem.ToString().Trim();
                            break;
                        case "Encabezado Informe":
                            cReport.HeaderReport_Font_Name = NameFontCBX.SelectedItem.ToString().Trim();
                            break;
                        case "Pie":
                            cReport.Footer_Font_Name = NameFontCBX.SelectedItem.ToString().Trim();
                            break;
                        case "Grupo":
                            cReport.Group_Font_Name = NameFontCBX.SelectedItem.ToString().Trim();
                            break;
                        case "Detalle":
                            cReport.Detail_Font_Name = NameFontCBX.SelectedItem.ToString().Trim();
                            break;
                        case "Descripción":
                            cReport.Comment_Font_Name = NameFontCBX.SelectedItem.ToString().Trim();
                            break;
                    }
                    ChangeExample();
                }
            }
        }
        #endregion

        // <summary>
        // Clean up any resources being used.
        // </summary>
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
        #region Visual
        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.TypeCBX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFormu = new GARRERIALabel();
            this.lblReport = new GARRERIALabel();
            this.NameFontCBX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.StyleFontCBX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblStyle = new GARRERIALabel();
            this.SizeFontSPN = new DevExpress.XtraEditors.SpinEdit();
            this.lblSize = new GARRERIALabel();
            this.lblColor = new GARRERIALabel();
            this.ColorFontCCX = new DevExpress.XtraEditors.ColorEdit();
            this.AutoFontCHB = new DevExpress.XtraEditors.CheckEdit();
            this.AutoColorCHB = new DevExpress.XtraEditors.CheckEdit();
            this.lblMuestra = new DevExpress.XtraEditors.LabelControl();
            this.btnCancelar = new GARRERIAButton();
            this.btnAceptar = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeCBX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameFontCBX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StyleFontCBX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeFontSPN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorFontCCX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoFontCHB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoColorCHB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BlankWidth = 7;
            this.groupBox.Controls.Add(this.btnAceptar);
            this.groupBox.Controls.Add(this.btnCancelar);
            this.groupBox.Controls.Add(this.lblMuestra);
            this.groupBox.Controls.Add(this.AutoColorCHB);
            this.groupBox.Controls.Add(this.AutoFontCHB);
            this.groupBox.Controls.Add(this.ColorFontCCX);
            this.groupBox.Controls.Add(this.lblColor);
            this.groupBox.Controls.Add(this.lblSize);
            this.groupBox.Controls.Add(this.SizeFontSPN);
            this.groupBox.Controls.Add(this.StyleFontCBX);
            this.groupBox.Controls.Add(this.lblStyle);
            this.groupBox.Controls.Add(this.NameFontCBX);
            this.groupBox.Controls.Add(this.lblReport);
            this.groupBox.Controls.Add(this.lblFormu);
            this.groupBox.Controls.Add(this.TypeCBX);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Office 2010 Blue";
            this.groupBox.Size = new System.Drawing.Size(309, 270);
            // 
            // TypeCBX
            // 
            this.TypeCBX.EnterMoveNextControl = true;
            this.TypeCBX.Location = new System.Drawing.Point(102, 25);
            this.TypeCBX.Name = "TypeCBX";
            this.TypeCBX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TypeCBX.Size = new System.Drawing.Size(168, 20);
            this.TypeCBX.TabIndex = 8;
            this.TypeCBX.SelectedIndexChanged += new System.EventHandler(this.TypeCBX_SelectedIndexChanged);
            // 
            // lblFormu
            // 
            this.lblFormu.HelpText = "";
            this.lblFormu.Location = new System.Drawing.Point(13, 27);
            this.lblFormu.Name = "lblFormu";
            this.lblFormu.Size = new System.Drawing.Size(51, 13);
            this.lblFormu.TabIndex = 9;
            this.lblFormu.Text = "Formulario";
            // 
            // lblReport
            // 
            this.lblReport.HelpText = "";
            this.lblReport.Location = new System.Drawing.Point(13, 54);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(30, 13);
            this.lblReport.TabIndex = 10;
            this.lblReport.Text = "Parte";
            // 
            // NameFontCBX
            // 
            this.NameFontCBX.EnterMoveNextControl = true;
            this.NameFontCBX.Location = new System.Drawing.Point(102, 52);
            this.NameFontCBX.Name = "NameFontCBX";
            this.NameFontCBX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.NameFontCBX.Size = new System.Drawing.Size(168, 20);
            this.NameFontCBX.TabIndex = 13;
            this.NameFontCBX.SelectedIndexChanged += new System.EventHandler(this.NameFontCBX_SelectedIndexChanged);
            // 
            // StyleFontCBX
            // 
            this.StyleFontCBX.EnterMoveNextControl = true;
            this.StyleFontCBX.Location = new System.Drawing.Point(102, 79);
            this.StyleFontCBX.Name = "StyleFontCBX";
            this.StyleFontCBX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StyleFontCBX.Size = new System.Drawing.Size(168, 20);
            this.StyleFontCBX.TabIndex = 14;
            this.StyleFontCBX.SelectedIndexChanged += new System.EventHandler(this.StyleFontCBX_SelectedIndexChanged);
            // 
            // lblStyle
            // 
            this.lblStyle.HelpText = "";
            this.lblStyle.Location = new System.Drawing.Point(13, 81);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(25, 13);
            this.lblStyle.TabIndex = 18;
            this.lblStyle.Text = "Estilo";
            // 
            // SizeFontSPN
            // 
            this.SizeFontSPN.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.SizeFontSPN.EnterMoveNextControl = true;
            this.SizeFontSPN.Location = new System.Drawing.Point(102, 106);
            this.SizeFontSPN.Name = "SizeFontSPN";
            this.SizeFontSPN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SizeFontSPN.Properties.DisplayFormat.FormatString = "f0";
            this.SizeFontSPN.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SizeFontSPN.Properties.EditFormat.FormatString = "f0";
            this.SizeFontSPN.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SizeFontSPN.Properties.Mask.EditMask = "f0";
            this.SizeFontSPN.Properties.MaxValue = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.SizeFontSPN.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SizeFontSPN.Size = new System.Drawing.Size(168, 20);
            this.SizeFontSPN.TabIndex = 15;
            this.SizeFontSPN.EditValueChanged += new System.EventHandler(this.SizeFontSPN_EditValueChanged);
            // 
            // lblSize
            // 
            this.lblSize.HelpText = "";
            this.lblSize.Location = new System.Drawing.Point(13, 108);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(21, 13);
            this.lblSize.TabIndex = 21;
            this.lblSize.Text = "Size";
            // 
            // lblColor
            // 
            this.lblColor.HelpText = "";
            this.lblColor.Location = new System.Drawing.Point(13, 137);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(28, 13);
            this.lblColor.TabIndex = 22;
            this.lblColor.Text = "Color";
            // 
            // ColorFontCCX
            // 
            this.ColorFontCCX.EditValue = System.Drawing.Color.Empty;
            this.ColorFontCCX.EnterMoveNextControl = true;
            this.ColorFontCCX.Location = new System.Drawing.Point(102, 133);
            this.ColorFontCCX.Name = "ColorFontCCX";
            this.ColorFontCCX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ColorFontCCX.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
            this.ColorFontCCX.Properties.ShowColorDialog = false;
            this.ColorFontCCX.Properties.ShowCustomColors = false;
            this.ColorFontCCX.Properties.ShowPopupShadow = false;
            this.ColorFontCCX.Properties.ShowSystemColors = false;
            this.ColorFontCCX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ColorFontCCX.Size = new System.Drawing.Size(168, 20);
            this.ColorFontCCX.TabIndex = 16;
            this.ColorFontCCX.EditValueChanged += new System.EventHandler(this.ColorFontCCX_EditValueChanged);
            // 
            // AutoFontCHB
            // 
            this.AutoFontCHB.Location = new System.Drawing.Point(96, 181);
            this.AutoFontCHB.Name = "AutoFontCHB";
            this.AutoFontCHB.Properties.Caption = "Fuente Automatica";
            this.AutoFontCHB.Size = new System.Drawing.Size(124, 19);
            this.AutoFontCHB.TabIndex = 25;
            // 
            // AutoColorCHB
            // 
            this.AutoColorCHB.Location = new System.Drawing.Point(95, 157);
            this.AutoColorCHB.Name = "AutoColorCHB";
            this.AutoColorCHB.Properties.Caption = "Fuente Automatica";
            this.AutoColorCHB.Size = new System.Drawing.Size(124, 19);
            this.AutoColorCHB.TabIndex = 24;
            // 
            // lblMuestra
            // 
            this.lblMuestra.Appearance.BackColor = System.Drawing.Color.White;
            this.lblMuestra.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMuestra.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblMuestra.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMuestra.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblMuestra.Location = new System.Drawing.Point(16, 218);
            this.lblMuestra.Name = "lblMuestra";
            this.lblMuestra.Size = new System.Drawing.Size(254, 32);
            this.lblMuestra.TabIndex = 17;
            this.lblMuestra.Text = "Informe ejempðº@t";
            // 
            // btnCancelar
            // 
            this.btnCancelar.HelpText = "";
            this.btnCancelar.Location = new System.Drawing.Point(195, 259);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 26;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.HelpText = "";
            this.btnAceptar.Location = new System.Drawing.Point(114, 259);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 27;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // FrmFont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(309, 270);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFont";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fuente del Informe";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeCBX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameFontCBX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StyleFontCBX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeFontSPN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorFontCCX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoFontCHB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoColorCHB.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private GARRERIAReport cReport;

    }
}
