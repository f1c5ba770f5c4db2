/*
 * Scores a password from 1 to 6 by adding a point for each rule it meets.
 */
namespace GARRERIA.ShareUI.Common
{
    public class PasswordAdvisor
    {
        public static int CheckStrength(string password)
        {
            // Starts at 1, so an empty password still scores; "abc123" reaches 4, with points for
            // length 6, a digit and a letter.
            int score = 1;

            if (password.Length >= 6)
                score++;
            if (password.Length >= 12)
                score++;
            if (System.Text.RegularExpressions.Regex.IsMatch(password, @"\d+", System.Text.RegularExpressions.RegexOptions.ECMAScript))
                score++;
            // Lower or upper case letters earn one shared point, not one each.
            if (System.Text.RegularExpressions.Regex.IsMatch(password, @"[a-z]", System.Text.RegularExpressions.RegexOptions.ECMAScript) || System.Text.RegularExpressions.Regex.IsMatch(password, @"[A-Z]", System.Text.RegularExpressions.RegexOptions.ECMAScript))
                score++;
            if (System.Text.RegularExpressions.Regex.IsMatch(password, @"[!,@,#,$,%,^,&,*,?,_,~,-,£,(,)]", System.Text.RegularExpressions.RegexOptions.ECMAScript))
                score++;

            return score;
        }
    }
}
