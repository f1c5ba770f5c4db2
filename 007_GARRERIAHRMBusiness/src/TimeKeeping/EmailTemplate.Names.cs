// Names that Hr_Time_Work_V4.Email.cs read as EmailTemplate.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class EmailTemplate
    {
        public const string CustomerCare = "CustomerCare";
        public const string FooterTemplate = "FooterTemplate";
        public const string HoldingTemplate = "HoldingTemplate";

        // The mail texts are not in the tree: each part below is named by its message id and
        // the log lines only join the values they are given.

        /// <summary>The subject of a notification mail: its message id.</summary>
        public static string ShowSubject(string code)
        {
            return code;
        }

        /// <summary>The log body of a sent mail: subject, recipients and content.</summary>
        public static string Body_Mail_Loging(string subject, string to, string cc, string content)
        {
            return string.Join("; ", subject, to, cc, content);
        }

        /// <summary>One line of the failure summary: recipients and the reason.</summary>
        public static string Result_Mail_Loging(string subject, string to, string cc, string reason)
        {
            return string.Join("; ", subject, to, cc, reason) + System.Environment.NewLine;
        }

        /// <summary>The head of the failure summary: its message id.</summary>
        public static string Result_Mail_Log_Start()
        {
            return "Result_Mail_Log_Start" + System.Environment.NewLine;
        }
    }
}
