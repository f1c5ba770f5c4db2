/*
 * Defines the document type codes for prints and builds a localized list of all six.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public class PrintsTypeList
    {
        /// <summary>
        /// Each constant's value is the same text as its name, so a stored code such as HDKHAC
        /// reads the same as the constant that produced it.
        /// </summary>
        public const string HDGTGT = "HDGTGT";     //HDGTGT
        public const string HDBHANG = "HDBHANG";  //phieu xuat bh
        public const string HDBTSCONG = "HDBTSCONG";  //phieu xuat bt hang hoa noi bo
        public const string HDBHDTQGIA = "HDBHDTQGIA";  //phieu xuat bt hang tri gia thap
        public const string HDKHAC = "HDKHAC";  //phieu xuat khac
        public const string CTU = "CTU";   //chung tu gia tri gt

        /// <summary>
        /// Keys are PRINTS_TYPE_ plus the code, so CTU looks up PRINTS_TYPE_CTU. Entries keep the
        /// declaration order, with HDGTGT first and CTU last.
        /// </summary>
        public static List<ItemCombobox> GetPrintsTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                 new ItemCombobox(PrintsTypeList.HDGTGT,     ftsmain.MsgManager.Localize("PRINTS_TYPE_" + PrintsTypeList.HDGTGT))             ,
                 new ItemCombobox(PrintsTypeList.HDBHANG,      ftsmain.MsgManager.Localize("PRINTS_TYPE_" + PrintsTypeList.HDBHANG))              ,
                 new ItemCombobox(PrintsTypeList.HDBTSCONG,    ftsmain.MsgManager.Localize("PRINTS_TYPE_" + PrintsTypeList.HDBTSCONG))            ,
                 new ItemCombobox(PrintsTypeList.HDBHDTQGIA,     ftsmain.MsgManager.Localize("PRINTS_TYPE_" + PrintsTypeList.HDBHDTQGIA))            ,
                 new ItemCombobox(PrintsTypeList.HDKHAC,     ftsmain.MsgManager.Localize("PRINTS_TYPE_" + PrintsTypeList.HDKHAC))            ,
                 new ItemCombobox(PrintsTypeList.CTU,     ftsmain.MsgManager.Localize("PRINTS_TYPE_" + PrintsTypeList.CTU))              
            };
        }
    }
}
