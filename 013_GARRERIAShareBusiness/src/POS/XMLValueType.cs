/*
 * Defines twenty-five string codes and builds them into a list of ItemCombobox entries. Each entry
 * uses the code both as its value and as the key passed to ftsmain.MsgManager.Localize, so its
 * display text is whatever Localize returns for that exact key. The list keeps the field order and
 * is newly built on each call.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.POS
{
	public static class XMLValueType
	{
		/// <summary>
		/// These fields are static but neither const nor readonly. Reassigning one changes its
		/// entry on the next call; setting TYGIA to "X", for example, yields an entry whose value
		/// is "X" and whose text is localized from the key "X".
		/// </summary>
		public static string TYGIA = "TYGIA";
		public static string VATTRANDATE = "VATTRANDATE";
		public static string STRINGVATTRANDATE = "STRINGVATTRANDATE";
		public static string STRINGVATTRANDATE2 = "STRINGVATTRANDATE2";
		public static string TOTALAMOUNTWITHOUTVATORIG = "TOTALAMOUNTWITHOUTVATORIG";
		public static string TOTALAMOUNTWITHVATORIG = "TOTALAMOUNTWITHVATORIG";
		public static string STRINGTOTALAMOUNTORIG = "STRINGTOTALAMOUNTORIG";
		public static string SIGNDATE = "SIGNDATE";
		public static string STRINGSIGNDATE = "STRINGSIGNDATE";
		/// <summary>
		/// ITEM, ITEMVB and ITEMNAME are separate codes. Matching must compare the whole string,
		/// because a prefix test on ITEM would also match the other two.
		/// </summary>
		public static string ITEM = "ITEM";
		public static string ITEMVB = "ITEMVB";
		public static string LISTORDER = "LISTORDER";
		public static string VATTRANNO = "VATTRANNO";
		public static string ISDELETE = "ISDELETE";
		public static string ISREPLACE = "ISREPLACE";
		public static string COMMENTREP = "COMMENTREP";
		public static string USERNAME = "USERNAME";
		public static string ISCONVERT = "ISCONVERT";
		public static string CONVERTDATE = "CONVERTDATE";
		public static string CONVERTNAME = "CONVERTNAME";
		public static string VATTAXAMOUNT = "VATTAXAMOUNT";
		public static string TOTALAMOUNT = "TOTALAMOUNT";
		public static string VATTAXRATE = "VATTAXRATE";
		public static string TAXFILENUMBER = "TAXFILENUMBER";
		public static string ITEMNAME = "ITEMNAME";

		/// <summary>
		/// A new field alone does not appear in the list, because each code also needs its own
		/// entry here. ftsmain must be non-null, or the first Localize call throws
		/// NullReferenceException.
		/// </summary>
		public static List<ItemCombobox> GetXMLTypeList(GARRERIAMain ftsmain) 
		{
			 // The ordered collection initializer puts the entries in the same order as the fields
			 // above, so index 0 is TYGIA and index 24 is ITEMNAME.
			 return new List<ItemCombobox>{
					new ItemCombobox(TYGIA,ftsmain.MsgManager.Localize((TYGIA))),
					new ItemCombobox(VATTRANDATE,ftsmain.MsgManager.Localize((VATTRANDATE))),
					new ItemCombobox(STRINGVATTRANDATE,ftsmain.MsgManager.Localize((STRINGVATTRANDATE))),
					new ItemCombobox(STRINGVATTRANDATE2,ftsmain.MsgManager.Localize((STRINGVATTRANDATE2))),
					new ItemCombobox(TOTALAMOUNTWITHOUTVATORIG,ftsmain.MsgManager.Localize((TOTALAMOUNTWITHOUTVATORIG))),
					new ItemCombobox(TOTALAMOUNTWITHVATORIG,ftsmain.MsgManager.Localize((TOTALAMOUNTWITHVATORIG))),
					new ItemCombobox(STRINGTOTALAMOUNTORIG,ftsmain.MsgManager.Localize((STRINGTOTALAMOUNTORIG))),
					new ItemCombobox(SIGNDATE,ftsmain.MsgManager.Localize((SIGNDATE))),
					new ItemCombobox(STRINGSIGNDATE,ftsmain.MsgManager.Localize((STRINGSIGNDATE))),
					new ItemCombobox(ITEM,ftsmain.MsgManager.Localize((ITEM))),
					new ItemCombobox(ITEMVB,ftsmain.MsgManager.Localize((ITEMVB))),
					new ItemCombobox(LISTORDER,ftsmain.MsgManager.Localize((LISTORDER))),
					new ItemCombobox(VATTRANNO,ftsmain.MsgManager.Localize((VATTRANNO))),
					new ItemCombobox(ISDELETE,ftsmain.MsgManager.Localize((ISDELETE))),
					new ItemCombobox(ISREPLACE,ftsmain.MsgManager.Localize((ISREPLACE))),
					new ItemCombobox(COMMENTREP,ftsmain.MsgManager.Localize((COMMENTREP))),
					new ItemCombobox(USERNAME,ftsmain.MsgManager.Localize((USERNAME))),
					new ItemCombobox(ISCONVERT,ftsmain.MsgManager.Localize((ISCONVERT))),
					new ItemCombobox(CONVERTDATE,ftsmain.MsgManager.Localize((CONVERTDATE))),
					new ItemCombobox(CONVERTNAME,ftsmain.MsgManager.Localize((CONVERTNAME))),
					new ItemCombobox(VATTAXAMOUNT,ftsmain.MsgManager.Localize((VATTAXAMOUNT))),
					new ItemCombobox(TOTALAMOUNT,ftsmain.MsgManager.Localize((TOTALAMOUNT))),
					new ItemCombobox(VATTAXRATE,ftsmain.MsgManager.Localize((VATTAXRATE))),
					new ItemCombobox(TAXFILENUMBER,ftsmain.MsgManager.Localize((TAXFILENUMBER))),
					new ItemCombobox(ITEMNAME,ftsmain.MsgManager.Localize((ITEMNAME)))
				};
		
		}
	}
}
