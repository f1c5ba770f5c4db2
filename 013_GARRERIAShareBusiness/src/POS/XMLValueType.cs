using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.POS
{
	/// <summary>
	/// Key names used for values in electronic invoice XML; each key also serves as its own message
	/// id for the display label.
	/// </summary>
	public static class XMLValueType
	{
		/// <summary>
		/// These are mutable static fields; reassigning one changes both the stored key and the
		/// label lookup for every later call.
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
		/// Returns the keys in declaration order, with the value and the message id being the same
		/// string. Adding a key means adding both its field and its entry here, or it will not
		/// appear in the list.
		/// </summary>
		public static List<ItemCombobox> GetXMLTypeList(GARRERIAMain ftsmain) 
		{
			 return new List<ItemCombobox>{
					new ItemCombobox(TYGIA,ftsmain.MsgManager.GetMessage((TYGIA))),
					new ItemCombobox(VATTRANDATE,ftsmain.MsgManager.GetMessage((VATTRANDATE))),
					new ItemCombobox(STRINGVATTRANDATE,ftsmain.MsgManager.GetMessage((STRINGVATTRANDATE))),
					new ItemCombobox(STRINGVATTRANDATE2,ftsmain.MsgManager.GetMessage((STRINGVATTRANDATE2))),
					new ItemCombobox(TOTALAMOUNTWITHOUTVATORIG,ftsmain.MsgManager.GetMessage((TOTALAMOUNTWITHOUTVATORIG))),
					new ItemCombobox(TOTALAMOUNTWITHVATORIG,ftsmain.MsgManager.GetMessage((TOTALAMOUNTWITHVATORIG))),
					new ItemCombobox(STRINGTOTALAMOUNTORIG,ftsmain.MsgManager.GetMessage((STRINGTOTALAMOUNTORIG))),
					new ItemCombobox(SIGNDATE,ftsmain.MsgManager.GetMessage((SIGNDATE))),
					new ItemCombobox(STRINGSIGNDATE,ftsmain.MsgManager.GetMessage((STRINGSIGNDATE))),
					new ItemCombobox(ITEM,ftsmain.MsgManager.GetMessage((ITEM))),
					new ItemCombobox(ITEMVB,ftsmain.MsgManager.GetMessage((ITEMVB))),
					new ItemCombobox(LISTORDER,ftsmain.MsgManager.GetMessage((LISTORDER))),
					new ItemCombobox(VATTRANNO,ftsmain.MsgManager.GetMessage((VATTRANNO))),
					new ItemCombobox(ISDELETE,ftsmain.MsgManager.GetMessage((ISDELETE))),
					new ItemCombobox(ISREPLACE,ftsmain.MsgManager.GetMessage((ISREPLACE))),
					new ItemCombobox(COMMENTREP,ftsmain.MsgManager.GetMessage((COMMENTREP))),
					new ItemCombobox(USERNAME,ftsmain.MsgManager.GetMessage((USERNAME))),
					new ItemCombobox(ISCONVERT,ftsmain.MsgManager.GetMessage((ISCONVERT))),
					new ItemCombobox(CONVERTDATE,ftsmain.MsgManager.GetMessage((CONVERTDATE))),
					new ItemCombobox(CONVERTNAME,ftsmain.MsgManager.GetMessage((CONVERTNAME))),
					new ItemCombobox(VATTAXAMOUNT,ftsmain.MsgManager.GetMessage((VATTAXAMOUNT))),
					new ItemCombobox(TOTALAMOUNT,ftsmain.MsgManager.GetMessage((TOTALAMOUNT))),
					new ItemCombobox(VATTAXRATE,ftsmain.MsgManager.GetMessage((VATTAXRATE))),
					new ItemCombobox(TAXFILENUMBER,ftsmain.MsgManager.GetMessage((TAXFILENUMBER))),
					new ItemCombobox(ITEMNAME,ftsmain.MsgManager.GetMessage((ITEMNAME)))
				};
		
		}
	}
}
