/*
 * Groups string settings and a List<PARAMS> behind plain get/set properties with no checks. No
 * field has an initializer, so every string and the list start as null, and a caller must assign a
 * list before adding to it. Copy is a shallow MemberwiseClone.
 */
using System.Collections.Generic;
namespace GARRERIA.ShareBusiness.POS
{
    public class RQST
	{

		#region Field Declaration

		private string mname;

		private string mREQID;

		private string mLABELID;

		private string mCONTRACTTYPEID;

		private string mCONTRACTID;

		private string mTEMPLATEID;

		/// <summary>
		/// Copy shares this list, so code that must edit a copy's parameters without touching the
		/// source first assigns the copy a new list, for example new
		/// List&lt;PARAMS&gt;(source.PARAMS).
		/// </summary>
		private List<PARAMS> mPARAMS;

		/// <summary>
		/// Kept as a string, so no date parsing or format check happens in this class.
		/// </summary>
		private string mSCHEDULETIME;

		/// <summary>
		/// Held as one string, and this class does not split it into entries.
		/// </summary>
		private string mMOBILELIST;

		/// <summary>
		/// A string rather than a bool, so any text is accepted as set.
		/// </summary>
		private string mISTELCOSUB;

		private string mAGENTID;

		private string mAPIUSER;

		private string mAPIPASS;

		private string mUSERNAME;
		private string mDATACODING;

		#endregion

		#region Property Method

		public string name
		{
			get { return mname; }
			set { mname = value; }
		}

		public string REQID
		{
			get { return mREQID; }
			set { mREQID = value; }
		}

		public string LABELID
		{
			get { return mLABELID; }
			set { mLABELID = value; }
		}

		public string CONTRACTTYPEID
		{
			get { return mCONTRACTTYPEID; }
			set { mCONTRACTTYPEID = value; }
		}

		public string CONTRACTID
		{
			get { return mCONTRACTID; }
			set { mCONTRACTID = value; }
		}

		public string TEMPLATEID
		{
			get { return mTEMPLATEID; }
			set { mTEMPLATEID = value; }
		}

		public List<PARAMS> PARAMS
		{
			get { return mPARAMS; }
			set { mPARAMS = value; }
		}

		public string SCHEDULETIME
		{
			get { return mSCHEDULETIME; }
			set { mSCHEDULETIME = value; }
		}

		public string MOBILELIST
		{
			get { return mMOBILELIST; }
			set { mMOBILELIST = value; }
		}

		public string ISTELCOSUB
		{
			get { return mISTELCOSUB; }
			set { mISTELCOSUB = value; }
		}

		public string AGENTID
		{
			get { return mAGENTID; }
			set { mAGENTID = value; }
		}

		public string APIUSER
		{
			get { return mAPIUSER; }
			set { mAPIUSER = value; }
		}

		public string APIPASS
		{
			get { return mAPIPASS; }
			set { mAPIPASS = value; }
		}

		public string USERNAME
		{
			get { return mUSERNAME; }
			set { mUSERNAME = value; }
		}
		public string DATACODING
		{
			get { return mDATACODING; }
			set { mDATACODING = value; }
		}

		#endregion

		#region Methods

		public RQST Copy()
		{
			return (RQST)this.MemberwiseClone();
		}
		#endregion
	}
}
