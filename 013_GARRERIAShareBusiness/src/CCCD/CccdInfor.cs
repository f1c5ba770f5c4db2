/*
 * Computes an identity document's expiry date from the holder's birth date and the issue date by
 * age bands. Both methods take the whole-year age at issue, and the newer one also branches on the
 * identity number's length.
 */
using System;
using System.Data.SqlClient;
using System.Net.Http;

namespace GARRERIA.ShareBusiness.CCCD
{
    public static class CccdInfor
    {
        public static DateTime? GetExpirationDate(DateTime birthDate, DateTime issueDate)
        { 
            // The age is the year difference, less one if the birthday in the issue year falls
            // after the issue date. For example, birth 2000-06-15 and issue 2024-03-01 give 24,
            // then 23.
            int age = (issueDate.Year - birthDate.Year);
            if( issueDate < birthDate.AddYears(age))
            {
                age--;
            }
            DateTime? expireTime = null;
            // Under 14 gives null, under 25 the 25th birthday, under 40 the issue date plus 25
            // years, under 60 the 60th birthday, and anything else throws ArgumentException. For
            // example, birth 1990-01-01 and issue 2020-05-01 give age 30 and expiry 2045-05-01.
            if (age < 14)
            {
                expireTime = null;
                return expireTime;
            }
            else if (age< 25)
            {
                return birthDate.AddYears(25);
            }
            else if (age < 40)
            {
                return issueDate.AddYears(25); 
            }
            else if (age < 60)
            {
                DateTime date = birthDate.AddYears(60);
                return date;
            }
            else
            {
                throw new ArgumentException(null);
            }    
        }

        /// <summary>
        /// A length of 12 uses the milestone birthdays 25, 40 or 60, with null from age 60 on. A
        /// length of 9 returns a fixed date, and any other length returns null. A null identityNo
        /// throws NullReferenceException when Length is read.
        /// </summary>
        public static DateTime? GetExpirationDate_New(DateTime birthDate, DateTime issueDate, string identityNo)
        {
            DateTime expireDay;
            int age;
            int year;

            if (identityNo.Length == 12)
            {
               age = (issueDate.Year - birthDate.Year);
                if (issueDate < birthDate.AddYears(age))
                {
                    age--;
                }

                if (age < 25)
                {
                    year = 25;
                }
                else if (age < 40)
                {
                    year = 40;
                }
                else if (age < 60)
                {
                    year = 60;
                }
                else
                {
                    return null;
                }
                expireDay = birthDate.AddYears(year);
                // If the milestone is already before today, one more step applies: 25 moves to 40,
                // 40 moves to 60, and a past 60th birthday is returned as is. For example, birth
                // 1985-03-10 and issue 2005-04-01 give 2010-03-10, which then becomes 2025-03-10.
                if ( expireDay< DateTime.Today)
                {
                    age = (expireDay.Year - birthDate.Year);
                    if (expireDay < birthDate.AddYears(age))
                    {
                        age--;
                    }
                    if (age < 14)
                    {
                        year = 99;
                    }
                    else if (age < 25)
                    {
                        year = 40;
                    }
                    else if (age < 40)
                    {
                        year = 60;
                    }
                    else
                    {
                        return expireDay;
                    }
                    expireDay = birthDate.AddYears(year);
                }
            } 
            else 
            if (identityNo.Length == 9) {
                DateTime before211 = new DateTime(2021, 1, 1); 
                return before211; 
            }
            else
            {
                return null;
            }    
                return expireDay;
        }

    }
}
