/*
 * Checks a user's credentials against a directory path and can change that user's password,
 * reporting failures as numeric error codes. Both public methods bind with the trimmed user name
 * and password, force the bind, then look up the account by sAMAccountName with an escaped LDAP
 * filter. The error code starts at 1 once binding begins, becomes 3 when no account matches and
 * 777 or 5 when an exception is thrown.
 */
namespace GARRERIA.Base.Security {
    using System;
    using System.DirectoryServices;
    using System.Text;
    public class ActiveDirectoryUserAuthenticated {
        /// <summary>
        /// Directory path that each bind in both public methods targets, fixed by the constructor.
        /// </summary>
        private string directoryPath = string.Empty;
        /// <summary>
        /// sAMAccountName read back from the account found by the last successful IsAuthenticated
        /// call.
        /// </summary>
        private string accountName = string.Empty;
        public ActiveDirectoryUserAuthenticated(string path) {
            this.directoryPath = path;
        }
        /// <summary>
        /// Returns true only when the bind succeeds and the search finds the account; errorCode
        /// then stays 1.
        /// </summary>
        public bool IsAuthenticated(string domainName, string userName, string password, out short errorCode) {
            errorCode = 0;
            DirectoryEntry entry = new DirectoryEntry(this.directoryPath, userName.Trim(), password.Trim());
            errorCode = 1;
            try {
                // Reading NativeObject makes the entry actually bind, so wrong credentials throw
                // here and fall through to the catch.
                object nativeObject = entry.NativeObject;
                DirectorySearcher searcher = new DirectorySearcher(entry);
                searcher.Filter = "(sAMAccountName=" + EscapeFilterValue(userName) + ")";
                searcher.PropertiesToLoad.Add("sAMAccountName");
                SearchResult result = searcher.FindOne();
                if (result == null) {
                    errorCode = 3;
                    return false;
                }
                accountName = result.Properties["sAMAccountName"][0].ToString();
            } catch (Exception ex) {
                // Code 777 is chosen only when the phrase appears after the start of the exception
                // message; any other exception gives 5.
                if (ex.Message.IndexOf("The server has lost contact") > 0) {
                    errorCode = 777;
                } else {
                    errorCode = 5;
                }
                return false;
            }
            return true;
        }
        public bool ChangePassword(string domainName, string userName, string password, string newpassword, out short errorCode) {
            errorCode = 0;
            DirectoryEntry entry = new DirectoryEntry(this.directoryPath, userName.Trim(), password.Trim());
            errorCode = 1;
            try {
                object nativeObject = entry.NativeObject;
                DirectorySearcher searcher = new DirectorySearcher(entry);
                searcher.Filter = "(sAMAccountName=" + EscapeFilterValue(userName) + ")";
                searcher.PropertiesToLoad.Add("sAMAccountName");
                SearchResult result = searcher.FindOne();
                if (result == null) {
                    errorCode = 3;
                    return false;
                }
                // The ADSI ChangePassword method is invoked on the bound entry with the old and
                // new password, and CommitChanges follows.
                object ret = entry.Invoke("ChangePassword", new object[] { password, newpassword });
                entry.CommitChanges();
            } catch (Exception ex) {
                if (ex.Message.IndexOf("The server has lost contact") > 0) {
                    errorCode = 777;
                } else {
                    errorCode = 5;
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns each LDAP filter metacharacter into a backslash and two hex digits, so "a*b"
        /// becomes "a\2ab"; null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeFilterValue(string value) {
            if (string.IsNullOrEmpty(value)) {
                return value;
            }
            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char ch in value) {
                switch (ch) {
                    case '\\':
                        builder.Append("\\5c");
                        break;
                    case '*':
                        builder.Append("\\2a");
                        break;
                    case '(':
                        builder.Append("\\28");
                        break;
                    case ')':
                        builder.Append("\\29");
                        break;
                    case '\0':
                        builder.Append("\\00");
                        break;
                    default:
                        builder.Append(ch);
                        break;
                }
            }
            return builder.ToString();
        }
    }
}
