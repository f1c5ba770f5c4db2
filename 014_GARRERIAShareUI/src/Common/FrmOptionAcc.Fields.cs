using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Common
{
    // The piece of FrmOptionAcc that declares the controls InitializeComponent (FrmOptionAcc.InitializeComponent.cs)
    // creates, and the constructor that builds the form and shows the stored options.
    public partial class FrmOptionAcc
    {
        private GARRERIA.Base.Controls.GARRERIATabControl tabFrontEnd;
        private DevExpress.XtraTab.XtraTabPage TabAcc;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck21;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck22;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck23;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck01;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck03;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck04;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck05;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker01;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker02;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker03;
        private DevExpress.XtraTab.XtraTabPage TabOptionFunc;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck24;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck25;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck06;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck07;
        private DevExpress.XtraTab.XtraTabPage tabOptDisburse;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck20;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck08;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck09;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck10;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck11;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboBoxChoice01;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboBoxChoice02;
        private DevExpress.XtraTab.XtraTabPage tabObjectAuthor;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck19;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck12;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker04;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker05;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboBoxChoice03;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck13;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck14;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck15;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck16;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck17;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck18;
        private DevExpress.XtraTab.XtraTabPage TabThirdParty;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck26;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck27;
        private GARRERIA.Base.Controls.GARRERIATextCom TextValue01;
        private GARRERIA.Base.Controls.GARRERIAButton btnBrowse01;
        private GARRERIA.Base.Controls.GARRERIATextCom TextValue02;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck02;
        private GARRERIA.Base.Controls.GARRERIAButton btnBrowse02;
        private GARRERIA.Base.Controls.GARRERIATextCom TextValue03;
        private GARRERIA.Base.Controls.GARRERIAButton btnBrowse03;
        private GARRERIA.Base.Controls.GARRERIATextCom TextValue04;
        private GARRERIA.Base.Controls.GARRERIAButton btnBrowse04;
        private GARRERIA.Base.Controls.GARRERIATextCom TextValue05;
        private GARRERIA.Base.Controls.GARRERIAButton btnBrowse05;
        private GARRERIA.Base.Controls.GARRERIATextCom TextValue06;
        private GARRERIA.Base.Controls.GARRERIAButton btnBrowse06;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker06;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker07;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker08;
        private GARRERIA.Base.Controls.GARRERIANameIDCom IdentifierPicker09;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboBoxChoice04;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboBoxChoice05;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboBoxChoice06;
        private DevExpress.XtraTab.XtraTabPage TabBook;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck30;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck28;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionCheck29;
        private GARRERIA.Base.Controls.GARRERIAButton btnYes;
        private GARRERIA.Base.Controls.GARRERIAButton btnNo;
        private GARRERIA.Base.Controls.GARRERIATextCom TextValue08;
        private GARRERIA.Base.Controls.GARRERIATextCom TextValue07;

        public FrmOptionAcc(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            InitializeComponent();
            LoadOptionValues();
            RefreshEditorInfo();
        }
    }
}
