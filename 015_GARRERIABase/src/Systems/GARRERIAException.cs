/*
 * Defines an application exception that carries an identifier, optional message parameters, table
 * and field names, a row position, extra text and a wrapped system exception. It writes these to
 * serialization and reads them back under matching key names. The constructors first reset every
 * field to an empty default and then store the values they are given. Message returns the
 * identifier when no system exception is attached. Static helpers append a timestamped entry to a
 * monthly log file under the remote environment's executable path, and delete that file first once
 * it passes a size limit.
 */
using System;
using System.Runtime.Serialization;

namespace GARRERIA.Base.Systems
{
	[System.Serializable]
	public partial class GARRERIAException : Exception
	{
		//Data members - already includes Source, Message etc.

		private Exception mSystemException;	// The system-related exception which causes this exception

		private String mExceptionID;		// The exception identifier

		private String mTableName;			// a TableTitle where exception is raised
		private String mFieldName;			// a FieldTitle where exception is raised

		private Object[] mPara;				// The message parameters

		/// <summary>
		/// Stays zero unless a constructor or the RowPos setter supplies a value.
		/// </summary>
		private int mRowPos;				// Position here

		private String mExtraInformation;	// Extra information where e is nothing.



		// Serialization constructor
		protected GARRERIAException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Make sure we've something to lose...
			if (info == null)
			{
				throw new System.ArgumentNullException("info");
			}

			// Each key read here must match the one written in GetObjectData; a missing key makes
			// GetValue throw, so renaming either side breaks reading already serialized data.
			mExceptionID = ((string)(info.GetValue("ExceptionID" , typeof(string))));


			mTableName = ((string)(info.GetValue("TableName" , typeof(string))));
			mFieldName = ((string)(info.GetValue("FieldName" , typeof(string))));

			mPara = ((object[])(info.GetValue("Para" , typeof(object[]))));
			mRowPos = ((int)(info.GetValue("RowPos" , typeof(System.Int32))));
			mExtraInformation = ((string)(info.GetValue("ExtraInformation" , typeof(string))));
			mSystemException = ((System.Exception)(info.GetValue("SystemException" , typeof(Exception))));
		}


		////////////////////////////////////////
		//
		// Constructors:
		//
		//

		public GARRERIAException(String exceptionID) : base()
		{
			// Strings are set to empty, the row to zero and the parameters to an empty array, so
			// values a caller does not supply are never null; the ID is then overwritten with the
			// argument.
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			mSystemException=null;
			mExceptionID = exceptionID;
		}

		/// <summary>
		/// No field is initialised here, so the string and array fields stay null and RowPos is
		/// zero, unlike in the other constructors.
		/// </summary>
		public GARRERIAException() : base()
		{
		}

		public GARRERIAException(String exceptionID, String extrainformation) : base() {
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			mSystemException=null;
			mExceptionID = exceptionID;
			mExtraInformation=extrainformation;
		}


		////////////////////////////
		public GARRERIAException(String exceptionID, params Object[] para) : base() {
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			mSystemException=null;
			mExceptionID = exceptionID;
			// When the caller passes an array rather than separate arguments, that same array
			// instance is stored.
			mPara = para;
		}


		////////////////////////////
		public GARRERIAException(String exceptionID, System.Exception e) : base () {
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			// The inner exception is kept only in this field; base.InnerException stays unset
			// because base() gets no arguments.
			mSystemException=e;
			mExceptionID = exceptionID;
		}


		////////////////////////////
		public GARRERIAException(String exceptionID, Object[] para, System.Exception e) : base() {
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			mSystemException=e;
			mExceptionID = exceptionID;
			mPara = para;
		}


		////////////////////////////
		public GARRERIAException(System.Exception e) : base() {
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			mSystemException=e;
			// If e is null, Message returns this empty ID.
			mExceptionID = "";
		}


		////////////////////////////
		public GARRERIAException(System.Exception e
			, String exceptionID
			, String tablename
			, String fieldname
			, int pos)
		{
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};


			mSystemException=e;
			mExceptionID = exceptionID;
			mTableName = tablename;
			mFieldName = fieldname;
			mRowPos = pos;
		}


		////////////////////////////
		public GARRERIAException(System.Exception e
			, String exceptionID
			, Object[] para
			, String	tablename
			, String fieldname
			, int pos)
		{

			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};



			mSystemException=e;
			mExceptionID = exceptionID;

			mPara = para;
			mTableName = tablename;
			mFieldName = fieldname;
			mRowPos = pos;
		}


		////////////////////////////
		public GARRERIAException(String exceptionID
			, String fieldname
			, int pos)
		{
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};



			// mSystemException is never assigned in this constructor, so it stays null and Message
			// returns the ID.
			mExceptionID = exceptionID;
			mFieldName = fieldname;
			mRowPos = pos;
		}


		////////////////////////////
		public GARRERIAException(String exceptionID
			, String fieldname
			, int pos
			, String tablename)
		{
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			mExceptionID = exceptionID;
			mFieldName = fieldname;
			mRowPos = pos;
			mTableName = tablename;
		}


		////////////////////////////
		public GARRERIAException(String exceptionID
			, Object[] para
			, String fieldname
			, int pos)
		{
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			mExceptionID = exceptionID;
			mPara = para;
			mFieldName = fieldname;
			mRowPos = pos;
		}


		////////////////////////////
		public GARRERIAException(String exceptionID
			, Object[] para
			, String tablename
			, String fieldname
			, int pos)
		{
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};

			mExceptionID = exceptionID;
			mPara = para;
			mTableName = tablename;
			mFieldName = fieldname;
			mRowPos = pos;
		}


		////////////////////////////
		public GARRERIAException(System.Exception e
			, String exceptionID
			, String tablename
			, String fieldname
			, int pos
			, String extrainformation)
		{
			mTableName="";
			mExceptionID = "";
			mFieldName="";
			mRowPos=0;
			mExtraInformation="";
			mPara = new object[]{};


			mSystemException=e;
			mExceptionID = exceptionID;
			mTableName = tablename;
			mFieldName = fieldname;
			mRowPos = pos;
			// This is the only constructor that sets both a system exception and extra
			// information.
			mExtraInformation = extrainformation;
		}



		/// <summary>
		/// Immediate callers must hold serialization formatter permission to link to this override.
		/// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if ((info == null))
			{
				throw new System.ArgumentNullException("info");
			}
			// The base fields, such as message and stack trace, are written first, followed by the
			// custom keys that the serialization constructor reads back.
			base.GetObjectData(info, context);

			info.AddValue("ExceptionID", mExceptionID);

			info.AddValue("TableName", mTableName);
			info.AddValue("FieldName", mFieldName);
			/////////////(unavoidable) Possible problem: adding object doesn't serialize.
			info.AddValue("Para", mPara);
			info.AddValue("RowPos", mRowPos);
			info.AddValue("ExtraInformation", mExtraInformation);
			// Stored as an object, so its runtime type must itself be serializable for the whole
			// exception to serialize.
			info.AddValue("SystemException", mSystemException);
		}




		~GARRERIAException()
		{
		}


		///////////////////////////////////////////
		//properties
		//

		public Exception SystemException
		{
			get
			{
				return mSystemException;
			}
			set
			{
				mSystemException = value;
			}
		}

		public String ExceptionID
		{
			get
			{
				return mExceptionID;
			}
			set
			{
				mExceptionID=value;
			}
		}


		/////////////(unavoidable) To prevent changing....
		public Object[] Parameter
		{
			get
			{
				// Returns the stored array itself, not a copy.
				return mPara;
			}
		}



		public String TableName
		{
			get
			{
				return mTableName;
			}
			set
			{
				mTableName = value;
			}
		}


		public String FieldName
		{
			get
			{
				return mFieldName;
			}
			set
			{
				mFieldName = value;
			}
		}


		public int RowPos
		{
			get
			{
				return mRowPos;
			}
			set
			{
				mRowPos = value;
			}
		}


		////////////////////////////
		// Hides the Message property:
		//	Get: if mSystemException is not defined, gets mExceptionID.
		//						else, gets the base Exception.Message.

		public string Message
		{
			get
			{
				// This member hides Exception.Message rather than overriding it, so code that
				// holds the object through an Exception reference gets base.Message. Every public
				// constructor calls base() without a message, so base.Message is the framework's
				// default text, not the message of e.
				if (mSystemException == null)
				{
					return mExceptionID;
				}
				else
				{
					return base.Message;
				}
			}
		}

		public String ExtraInformation
		{
			get
			{
				return mExtraInformation;
			}
			set
			{
				mExtraInformation = value;
			}
		}

		public static bool FileExists(string filename)
		{
			// FileInfo.Exists is false both for a missing path and for a directory.
			if (new System.IO.FileInfo(filename).Exists)
				return true;
			else
				return false;
		}

		public static void FileDelete(string oldfile)
		{
			System.IO.FileInfo fileinfo = new System.IO.FileInfo(oldfile);
			fileinfo.Delete();
		}

		public static void SaveLogError(string msg,Exception ex)
		{
			try
			{
				// The name is the month number without padding followed by the year and .txt, so
				// March gives a name starting with 3; there is one file per month.
				string filename =System.DateTime.Today.Month.ToString()+System.DateTime.Today.Year.ToString()+".txt" ;
				// The Log folder must already exist under the executable path; otherwise opening
				// the stream throws and the catch drops the entry.
				filename = Base.Systems.Environment.RemoteEnv.ExecutablePath + @"Log\" + filename  ;
				if (GARRERIAException.FileExists(filename))
				{
					System.IO.FileInfo fileinfo = new System.IO.FileInfo(filename);
					// Once the file passes 2,000,000 bytes it is deleted, and the Append mode
					// below then creates a new empty file.
					if (fileinfo.Length> 2000000)
						GARRERIAException.FileDelete(filename);
				}

				System.IO.FileStream fs = new System.IO.FileStream(filename,System.IO.FileMode.Append,System.IO.FileAccess.Write);
				System.IO.StreamWriter w = new System.IO.StreamWriter(fs);
				w.BaseStream.Seek(0, System.IO.SeekOrigin.End);
				w.WriteLine("");
				// Each entry is a blank line, a timestamp in the full date/time pattern, and then
				// the given text followed by the exception's message.
				w.WriteLine("Log Entry : {0}", System.DateTime.Now.ToString("F"));
				w.WriteLine(msg + " " + ex.Message);
				// Flush moves the writer's buffered text into the stream before the stream is
				// closed; without it the entry could be lost.
				w.Flush();
				fs.Close();
			}
			catch(Exception)
			{
				// Any failure is swallowed, including the one a null ex causes, so logging never
				// throws to the caller.
				return ;
			}
		}




	}
}
