// The strongly-typed resource class of this part's images (GARRERIA.HRMUI.Properties.Resources), in the
// form of its neighbours (003_GARRERIA/src/GARRERIA/Base/Properties/Resources.Designer.cs), with the
// images that this part's screens name. It reads the same resources as Resources.ImageResources.
namespace GARRERIA.HRMUI.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GARRERIA.HRMUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Check
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Check", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Combo16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Combo16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap DAT3
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DAT3", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Delete16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Delete16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap DeleteFolder16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DeleteFolder16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap DeleteLINE
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DeleteLINE", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Excel16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Excel16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap JavaScript_server_icons_png_999_Button_Add_Blue
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("JavaScript_server_icons_png_999_Button_Add_Blue", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap JavaScript_server_icons_png_999_Button_Close_Line
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("JavaScript_server_icons_png_999_Button_Close_Line", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap JavaScript_server_icons_png_999_Button_X_Warning
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("JavaScript_server_icons_png_999_Button_X_Warning", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Lookup16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Lookup16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap LookupEdit
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LookupEdit", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Mail_b
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Mail_b", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Minus_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Minus_icon", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap NewCategory16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NewCategory16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap NewFile16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NewFile16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap NewLINE
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NewLINE", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap NoImage
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NoImage", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap NoteB16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NoteB16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Preview
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Preview", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Refresh_20x20
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Refresh_20x20", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ResourcePlans163
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ResourcePlans163", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Search
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Search", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Up16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Up16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap _8_Mimetypes_image_png_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_8_Mimetypes_image_png_icon", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap actions_refresh_sml
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("actions_refresh_sml", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap add
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap add1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap annual_increment_0
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("annual_increment_0", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap attendance_summary_with_Time
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("attendance_summary_with_Time", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap attendance_summary_without_Time
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("attendance_summary_without_Time", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap basic_info_0
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("basic_info_0", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap bonus
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("bonus", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_cancel
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_cancel", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_save
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_save", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap checklist
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("checklist", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap close16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap copy
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("copy", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap edit_tags
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("edit_tags", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap excel1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("excel1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap excel_export
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("excel_export", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap find_16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("find_16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap leave_encash
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("leave_encash", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap life_insurance
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("life_insurance", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap loan_instalment
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loan_instalment", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap nav_plain_blue_add_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nav_plain_blue_add_icon", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap other_deduction_net_off_adjust_other_balance
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("other_deduction_net_off_adjust_other_balance", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap overtime
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("overtime", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap payroll_money_expenses
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("payroll_money_expenses", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap payroll_tax
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("payroll_tax", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap potential_annual_increment_0
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("potential_annual_increment_0", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap process
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("process", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap process1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("process1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap process_16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("process_16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap provident_fund
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("provident_fund", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap provident_fund_interest
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("provident_fund_interest", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap report_btn
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("report_btn", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap saveitem16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("saveitem16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap search
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("search", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap submit
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("submit", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap unLock16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("unLock16", resourceCulture))); }
        }
    }
}
