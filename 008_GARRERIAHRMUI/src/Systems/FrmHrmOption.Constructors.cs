using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using Resources;

namespace GARRERIA.HRMUI.Systems
{
    /// <summary>
    /// Form nhập thông số hệ thống
    /// </summary>
    public partial class FrmHrmOption : FrmBaseForm
    {      
        /// <summary>
        /// Khởi tạo một đối tượng thuộc lớp <see cref="FrmHrmOption"/> class.
        /// </summary>
        public FrmHrmOption()
        {
            // The designer-only constructor runs no security check and loads no layout or values,
            // so those steps happen only through the GARRERIAMain overload.
            InitializeComponent();            
        }
        
        /// <summary>
        /// Khởi tạo một đối tượng thuộc lớp <see cref="FrmHrmOption"/> class.
        /// </summary>
        /// <param name="garreriaMain">Đối tượng hệ thống</param>
        public FrmHrmOption(GARRERIAMain garreriaMain) : base(garreriaMain, IntConstants.Get(37564) != 0)
        {
            InitializeComponent();
            // The security check runs before anything is loaded, so the layout and stored values
            // are never read before the view right has been checked.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HRM_OPTION,
                MIRORIAFunctionCollection.VIEW_HRM_OPTION, DataAction.ExecuteAction, "");
            // Layout, controls and values load in this order because values go into controls that
            // must already exist.
            LoadLayout();
            LoadOptionControls();
            LoadOptionValues();
            PopulateFontAndAlignCombos();

            // Each constant is compared with zero to give a bool, so any non-zero value turns the
            // flag on.
            primaryTextGroup.Enabled = IntConstants.Get(37568) != 0;
            secondaryTextGroup.Enabled = IntConstants.Get(37572) != 0;           
            
            adminNameText.Enabled = IntConstants.Get(37576) != 0;
            
            loginPasswordBox.Textbox.Properties.PasswordChar = (char)IntConstants.Get(37580);
            adminPasswordBox.Textbox.Properties.PasswordChar = (char)IntConstants.Get(37584);

            backupPasswordBox.Textbox.Properties.PasswordChar = (char)IntConstants.Get(37588);

            ((RepositoryItemTextEdit)memoEdit1.Memo.Properties).PasswordChar = (char)IntConstants.Get(37592);
            maskedNumericInput.NumericTextBox.Properties.Mask.EditMask = StringTable.Get(121842);

            PasswordText.Textbox.Properties.PasswordChar = (char)IntConstants.Get(37596);
            DatabasePortText.Textbox.Properties.PasswordChar = (char)IntConstants.Get(37600);
            extraPasswordBox.Textbox.Properties.PasswordChar = (char)IntConstants.Get(37604);
            extraSecretBox.Textbox.Properties.PasswordChar = (char)IntConstants.Get(37608);

            // The combo's read-only state changes only when this system flag is false; when it is
            // true the designer setting stays.
            if (!Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(91196))))
            {
                ((RepositoryItem)ModeCombo.ComboBox.Properties).ReadOnly = IntConstants.Get(37612) != 0;                
            }
            // Both check lists keep their designer visibility for the matching customer and change
            // only for other customers.
            if ((int)GARRERIAMain.Customer != IntConstants.Get(37616))
            {
                checkListEdit9.Visible = IntConstants.Get(37620) != 0;
                checkListEdit10.Visible = IntConstants.Get(37624) != 0;
            }
            if (StringComparer2.NotEqual(GARRERIAMain.UserType, StringTable.Get(121845)))
            {
                button5.Enabled = IntConstants.Get(37628) != 0;
            }
        }
    }
}
