using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>How serious a logged exception is.</summary>
	public enum LogLevel
	{
		Error
	}

	/// <summary>Where a logged exception arose.</summary>
	public enum LogCategory
	{
		Server
	}

	/// <summary>Message ids of the exceptions the base forms raise (a message id is the constant's own name).</summary>
	public static class GARRERIASystemVariables
	{
		public const string MessageFieldNotFound = "MessageFieldNotFound";
	}

	/// <summary>Ids under which those exceptions are logged.</summary>
	public static class MessageLog
	{
		public const string MessageFieldNotFound = "MessageFieldNotFound";
	}

	public partial class GARRERIAException
	{
		/// <summary>An exception of the message exceptionID (with its arguments) about the field fieldname, logged under logId.</summary>
		public GARRERIAException(String exceptionID, Object[] para, LogLevel level, LogCategory category, String fieldname, String logId)
			: this(exceptionID, para)
		{
			mFieldName = fieldname;
			mExtraInformation = logId;
		}
	}
}
