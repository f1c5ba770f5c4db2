/*
 * Rates a password from 1 to 6: one base point, plus one for passing each of two length thresholds
 * and one for each digit, lowercase or symbol class found.
 */
using System.Text.RegularExpressions;

namespace GARRERIA.Base.Security
{
    public class PasswordAdvisor
    {
        public PasswordAdvisor()
        {
        }
        public static int CheckStrength(string password)
        {
            // For example, "abc12345" (length 8, digits, lowercase, no symbol) scores 4.
            int score = 1;

            if (password.Length > 6)
            {
                score++;
            }
            if (password.Length > 8)
            {
                score++;
            }

            if (Regex.IsMatch(password, @"[0-9]"))
            {
                score++;
            }

            if (Regex.IsMatch(password, @"[a-z]")
               || Regex.IsMatch(password, @"[n-z]"))
            {
                score++;
            }
            if (Regex.IsMatch(password, @"(#|!|@|&|\$|&&|%|\*|\?|\-)"))
            {
                score++;
            }

            return score;
        }
    }
}
