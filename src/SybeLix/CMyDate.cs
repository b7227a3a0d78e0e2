/*
 * Builds a month, day, year string joined by the current culture's date separator. If that fails,
 * it logs the error and returns the culture's short date format.
 */
using System;
using System.Windows.Forms;

namespace SybeLix
{
    public static class CMyDate
    {
        /// <summary>
        ///     Turn Date to mm/dd/yyyy Format 
        /// </summary>
        /// <returns></returns>
        public static string Format(DateTime dtDate)
        {
            try
            {

                string sSeparator = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

                // A space separator is replaced with a slash.
                if (sSeparator == " ")
                {
                    sSeparator = "/";
                }
                string sDay = dtDate.Day.ToString();
                string sMonth = dtDate.Month.ToString();
                string sYear = dtDate.Year.ToString();

                // Only day and month get a leading zero; for example, month 7 and day 3 become 07
                // and 03. The year is not padded.
                if (sDay.Length < 2)
                {
                    sDay = "0" + sDay;
                }
                if (sMonth.Length < 2)
                {
                    sMonth = "0" + sMonth;
                }


                string sReturn = sMonth + sSeparator + sDay + sSeparator + sYear;
                return sReturn;

            }
            catch (Exception e)
            {
                CLogger.LogErr("Toddmmyy", e);
            }
            // This line is reached only after an exception has been logged.
            return dtDate.ToShortDateString();
        }
    }
}
