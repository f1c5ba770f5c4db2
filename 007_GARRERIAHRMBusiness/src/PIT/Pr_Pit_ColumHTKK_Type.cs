using System.Collections.Generic;
using System.Text;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.PIT
{
    public class Pr_Pit_ColumHTKK_Type
    {
        /// <summary>
        /// The class holds only static members, so this constructor sets no state.
        /// </summary>
        public Pr_Pit_ColumHTKK_Type()
        {
        }

        /// <summary>
        /// These fields are public, static and not readonly, so any assignment changes both the
        /// value and the resource key used by every later list call; the trailing numbers in the
        /// comments follow the declaration form, not list positions.
        /// </summary>
        public static string TOTAL_AMOUNT = "TOTAL_AMOUNT";
        public static string AMOUT_KKT = "AMOUT_KKT"; //26. Các khoản giảm
        public static string AMOUT_HIEPDINH = "AMOUT_HIEPDINH"; //27. Các khoản giảm hiệp định/từ thiện
        public static string AMOUT_HD_DAUKHI = "AMOUT_HD_DAUKHI"; //28. Các khoản giảm Hiệp định/Từ Thiện - Dầu khí
        public static string NUM_NPT = "NUM_NPT"; //29. Số người phụ thuộc
        public static string TOTAL_GIAMTRUGIACANH = "TOTAL_GIAMTRUGIACANH"; //30. Tổng số tiền giảm trừ gia cảnh
        public static string TT_ND_KHUYENHOC = "TT_ND_KHUYENHOC"; //31. Giảm thu nhập chịu thuế của người nước ngoài đào tạo, bồi dưỡng nguồn nhân lực, nghiên cứu khoa học, công nghệ và đổi mới sáng tạo
        public static string KHAUTRU_BH = "KHAUTRU_BH"; //32. Các khoản bảo hiểm bắt buộc đã khấu trừ
        public static string QUY_HUUTRI_DUOCTRU = "QUY_HUUTRI_DUOCTRU";//33. Quỹ hưu trí tự nguyện, Bảo hiểm nhân thọ được trừ
        public static string TOTAL_AMOUNT_INCOME = "TOTAL_AMOUNT_INCOME"; //34. Tổng thu nhập chịu thuế
        public static string TAX_DAKHAU_TRU = "TAX_DAKHAU_TRU"; // 35. Thuế TNCN đã khấu trừ
        public static string TAX_GIAM_KKT = "TAX_GIAM_KKT"; //36. Thuế TNCN được giảm
        public static string CANHA_NUOCNGOAI_UQ = "CANHA_NUOCNGOAI_UQ"; //37. Thuế TNCN cá nhân nước ngoài đi làm việc tại Việt Nam được Quốc hội cho giảm thuế  hoặc ấn định thuế.
        public static string CANHAN_KHONG_CUTRU = "CANHAN_KHONG_CUTRU"; //38. Thuế TNCN của cá nhân không cư trú được ấn định thuế 
        public static string TOTAL_TAX_PAY = "TOTAL_TAX_PAY"; // 39. Số thuế còn phải nộp trong kỳ
        public static string TOTAL_TAX_THUA = "TOTAL_TAX_THUA"; // 40. Số thuế nộp thừa
        /// <summary>
        /// Items 36 and 42 also appear in the standard list, after TOTAL_TAX_PHAIHOP, in the order
        /// declared here.
        /// </summary>
        public static string TOTAL_TAX_PHAIHOP = "TOTAL_TAX_PHAIHOP"; // 41. Tổng số thuế còn phải nộp trong khoảng 37, 
        //39, 40
        public static string TAX_TOANPHAN = "TAX_TOANPHAN"; //42. Cá nhân uỷ quyền quyết toán thuế thay
        /// <summary>
        /// The two business-individual columns carry form numbers 51 and 56 yet are listed straight
        /// after 42, just before ALL.
        /// </summary>
        public static string THUE_KT_CANHAN_BHNT_BHKBB = "THUE_KT_CANHAN_BHNT_BHKBB"; //51. Thuế quyết toán của cá nhân kinh doanh chia cho số tháng hoạt động kinh doanh
        public static string THUNHAP_CANHAN_BHNT_BHKBB = "THUNHAP_CANHAN_BHNT_BHKBB"; //56. Thu nhập chịu thuế của cá nhân kinh doanh phân bổ cho số tháng hoạt động kinh doanh
        /// <summary>
        /// The four fields from here on are used only by the withholding list, not the standard
        /// one.
        /// </summary>
        public static string TOTAL_AMOUNT_THUOCDIEN_KHAUTRU = "TOTAL_AMOUNT_THUOCDIEN_KHAUTRU"; //Tổng thu nhập thuộc diện khấu trừ, miền thuế
        public static string TOTAL_PIT_DAKHAUTRU = "TOTAL_PIT_DAKHAUTRU"; //Tổng thuế TNCN đã khấu trừ theo biểu thuế
        public static string TOTAL_TNCT_TUTIEN_MUABH = "TOTAL_TNCT_TUTIEN_MUABH"; //Tổng thu nhập chịu thuế từ tiền trả cho cá nhân nước ngoài mua bảo hiểm nhân thọ cho người lao động VN
        public static string TOTAL_PIT_DAKHAUTRU_TUTIEN_MUABH = "TOTAL_PIT_DAKHAUTRU_TUTIEN_MUABH"; //Tổng thuế TNCN đã khấu trừ từ tiền trả cho cá nhân nước ngoài mua bảo hiểm nhân thọ cho người lao động VN

        /// <summary>
        /// The empty string doubles as the "all" choice's value and as the tail of its resource
        /// key, so that key is the bare type name; giving ALL a real code would change both the
        /// selection test and the caption lookup.
        /// </summary>
        public static string ALL = "";

        #region TTTNCN 80
        /// <summary>
        /// These codes carry an "A" suffix that the field names lack, so the stored column code
        /// differs from the member name; match on the value, not the name.
        /// </summary>
        public static string CT16 = "CT16A"; //16. Tổng thu nhập chịu thuế từng cá nhân
        public static string CT17 = "CT17A"; //17. Thu nhập tính thuế từng cá nhân
        public static string CT19 = "CT19A"; //19. Số thuế phải nộp
        public static string CT20 = "CT20A"; //20. Số thuế phải nộp loại trừ nghĩa vụ thuế của cá nhân CTT
        public static string CT22 = "CT22A"; //22. Tổng thu nhập chịu thuế từng cá nhân
        public static string CT23 = "CT23A"; //23. Thu nhập tính thuế từng cá nhân
        public static string CT24 = "CT24A";
        public static string CT25 = "CT25A";
        public static string CT27 = "CT27A";
        public static string CT28 = "CT28A";
        public static string CT30 = "CT30A";
        public static string CT31 = "CT31A";
        #endregion

        #region Function
        /// <summary>
        /// Builds the standard layout's choices in display order, ending with ALL; each caption is
        /// looked up under the type name of GARRERIAMainBase plus the code, and the code itself is
        /// the fallback when no resource exists, so a missing translation shows the raw code
        /// instead of failing.
        /// </summary>
        public static List<ItemCombobox> GetColumHTKK_Type(GARRERIAMain ftsmain)
        {
            // A new list is built on every call, so callers may add, remove or reorder items
            // without affecting other callers.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(TOTAL_AMOUNT,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_AMOUNT, TOTAL_AMOUNT)),
                new ItemCombobox(AMOUT_KKT,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + AMOUT_KKT, AMOUT_KKT)),
                new ItemCombobox(AMOUT_HIEPDINH,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + AMOUT_HIEPDINH, AMOUT_HIEPDINH)),
                new ItemCombobox(AMOUT_HD_DAUKHI,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + AMOUT_HD_DAUKHI, AMOUT_HD_DAUKHI)),
                new ItemCombobox(NUM_NPT,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + NUM_NPT, NUM_NPT)),
                new ItemCombobox(TOTAL_GIAMTRUGIACANH,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_GIAMTRUGIACANH, TOTAL_GIAMTRUGIACANH)),
                new ItemCombobox(TT_ND_KHUYENHOC,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TT_ND_KHUYENHOC, TT_ND_KHUYENHOC)),
                new ItemCombobox(KHAUTRU_BH,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + KHAUTRU_BH, KHAUTRU_BH)),
                new ItemCombobox(QUY_HUUTRI_DUOCTRU,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + QUY_HUUTRI_DUOCTRU, QUY_HUUTRI_DUOCTRU)),
                new ItemCombobox(TOTAL_AMOUNT_INCOME,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_AMOUNT_INCOME, TOTAL_AMOUNT_INCOME)),
                new ItemCombobox(TAX_DAKHAU_TRU,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TAX_DAKHAU_TRU, TAX_DAKHAU_TRU)),
                new ItemCombobox(TAX_GIAM_KKT,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TAX_GIAM_KKT, TAX_GIAM_KKT)),
                new ItemCombobox(CANHA_NUOCNGOAI_UQ,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CANHA_NUOCNGOAI_UQ, CANHA_NUOCNGOAI_UQ)),
                new ItemCombobox(CANHAN_KHONG_CUTRU,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CANHAN_KHONG_CUTRU, CANHAN_KHONG_CUTRU)),
                 new ItemCombobox(TOTAL_TAX_PAY,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_TAX_PAY, TOTAL_TAX_PAY)),
                new ItemCombobox(TOTAL_TAX_THUA,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_TAX_THUA, TOTAL_TAX_THUA)),
                new ItemCombobox(TOTAL_TAX_PHAIHOP,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_TAX_PHAIHOP, TOTAL_TAX_PHAIHOP)),
                new ItemCombobox(TAX_TOANPHAN,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TAX_TOANPHAN, TAX_TOANPHAN)),
                new ItemCombobox(THUE_KT_CANHAN_BHNT_BHKBB,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + THUE_KT_CANHAN_BHNT_BHKBB, THUE_KT_CANHAN_BHNT_BHKBB)),
                new ItemCombobox(THUNHAP_CANHAN_BHNT_BHKBB,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + THUNHAP_CANHAN_BHNT_BHKBB, THUNHAP_CANHAN_BHNT_BHKBB)),

                new ItemCombobox(ALL,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + ALL, ALL)),
            };
        }


        /// <summary>
        /// Withholding layout: only the total and the four deduction and withholding sums, then
        /// ALL; it shares TOTAL_AMOUNT with the standard list, so both lists show the same caption
        /// for it.
        /// </summary>
        public static List<ItemCombobox> GetColumHTKK_TypeKK(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(TOTAL_AMOUNT,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_AMOUNT, TOTAL_AMOUNT)),
                new ItemCombobox(TOTAL_AMOUNT_THUOCDIEN_KHAUTRU,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_AMOUNT_THUOCDIEN_KHAUTRU, TOTAL_AMOUNT_THUOCDIEN_KHAUTRU)),
                new ItemCombobox(TOTAL_PIT_DAKHAUTRU,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_PIT_DAKHAUTRU, TOTAL_PIT_DAKHAUTRU)),
                new ItemCombobox(TOTAL_TNCT_TUTIEN_MUABH,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_TNCT_TUTIEN_MUABH, TOTAL_TNCT_TUTIEN_MUABH)),
                new ItemCombobox(TOTAL_PIT_DAKHAUTRU_TUTIEN_MUABH,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + TOTAL_PIT_DAKHAUTRU_TUTIEN_MUABH, TOTAL_PIT_DAKHAUTRU_TUTIEN_MUABH)),
                new ItemCombobox(ALL,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + ALL, ALL)),
            };
        }


        /// <summary>
        /// Newer declaration layout: the CT codes in ascending order of their form numbers, then
        /// ALL; numbers 18, 21, 26 and 29 have no entry here.
        /// </summary>
        public static List<ItemCombobox> GetColumHTKK_TypeKKTT80(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(CT16,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT16, CT16)),
                new ItemCombobox(CT17,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT17, CT17)),
                new ItemCombobox(CT19,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT19, CT19)),
                new ItemCombobox(CT20,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT20, CT20)),
                new ItemCombobox(CT22,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT22, CT22)),
                new ItemCombobox(CT23,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT23, CT23)),
                new ItemCombobox(CT24,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT24, CT24)),
                new ItemCombobox(CT25,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT25, CT25)),
                new ItemCombobox(CT27,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT27, CT27)),
                new ItemCombobox(CT28,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT28, CT28)),
                new ItemCombobox(CT30,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT30, CT30)),
                new ItemCombobox(CT31,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + CT31, CT31)),
                new ItemCombobox(ALL,ftsmain.ResourceManager.GetLocalizedText(typeof(GARRERIAMainBase).Name + ALL, ALL)),
            };
        }
        #endregion

    }

}
