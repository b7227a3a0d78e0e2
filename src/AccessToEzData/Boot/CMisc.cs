/*
 * Static helpers for date arithmetic, range overlap, decimal string conversion, keyboard input
 * language and drive type. Dates are encoded as integers from two fixed starting points: whole
 * days since 2000-01-01 and whole seconds since 2010-01-01. The seconds form is what the session
 * token uses for its shared volatile timestamps.
 */
using System;
using System.Globalization;
using System.Web;
using System.Windows.Forms;

using EZCommon;

namespace SybeLix
{
  public static class CMisc
  {
    public enum eDriveType_t
    {
      MyComputer=0,
      Unknown,
      Removable,
      Fixed,
      RemoteDisk,
      CD,
      RamDisk,
    }

    /// <summary>
    /// Imports the Win32 GetDriveType function from kernel32.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    public static extern uint GetDriveType(string driveLetter);

    /// <summary>
    /// Maps "en" and "he" to full culture names and switches the keyboard input language. Any other
    /// string is used as a culture name as given. Any failure, such as an unknown culture or no
    /// installed matching layout, is ignored.
    /// </summary>
    public static void InputLang(string sLang)
    {
      try
      {
        if (sLang == "en")
        {
          sLang = "en-US";
        }
        else if (sLang == "he")
        {
          sLang = "he-IL";
        }
        InputLanguage.CurrentInputLanguage =
        InputLanguage.FromCulture(new CultureInfo(sLang, false));
      }
      catch { }
    }

    // החזרת כמות הימים לפי חודש
    public static Int32 iDaysOnMonth(System.DateTime dtDate)
    {
      // Moves to the 1st of the month, then measures to the 1st of the next month, e.g. 15 Feb
      // 2024 gives 29.
      dtDate = dtDate.AddDays(-1 * dtDate.Day + 1);
      return (dtDate.AddMonths(1) - dtDate).Days;
    }

    public static System.DateTime GetFirstDayOfMonth(System.DateTime dtDate)
    {
      return dtDate.AddDays(-1 * dtDate.Day + 1);
    }

    /// <summary>
    /// Keeps the input's time of day, e.g. 10 Jan 14:00 gives 31 Jan 14:00.
    /// </summary>
    public static System.DateTime GetLastDayOfMonth(System.DateTime dtDate)
    {
      DateTime dtRes = GetFirstDayOfMonth(dtDate);
      dtRes = dtRes.AddMonths(1);
      return dtRes.AddDays(-1);
    }

    public static DateTime Min(DateTime dt1, DateTime dt2)
    {
      if (dt1 < dt2)
        return dt1;
      return dt2;
    }
    public static Int32 Min(Int32 i1, Int32 i2)
    {
      if (i1 < i2)
        return i1;
      return i2;
    }
    public static DateTime Max(DateTime dt1, DateTime dt2)
    {
      if (dt1 > dt2)
        return dt1;
      return dt2;
    }

    /// <summary>
    /// this method retrive true if ranges are overlaps
    /// 
    /// 
    /// Also take attention to edge cases :
    /// 
    /// Days condition --> הנחה עתידית_מ > תאריך
    /// </summary>
    public static bool IsOverlapRanges(DateTime dtStart1, DateTime dtEnd1, DateTime dtStart2, DateTime dtEnd2)
    {
      // Inclusive test: ranges that only touch, where one ends exactly when the other starts,
      // still count as overlapping.
      return !(dtEnd2 < dtStart1 || dtStart2 > dtEnd1);
    }

    /// <summary>
    /// this method retrive true if ranges are overlaps
    /// </summary>
    public static bool IsOverlapRanges_DateAndTime(DateTime dtStart1, DateTime dtEnd1, DateTime dtStart2, DateTime dtEnd2)
    {
      // Runs the same inclusive test, then excludes touching endpoints, so 10:00-11:00 and
      // 11:00-12:00 do not overlap.
      bool bRes = !(dtEnd2 < dtStart1 || dtStart2 > dtEnd1);
      if (bRes)
      {
        if (dtEnd1 == dtStart2 || dtEnd2 == dtStart1)
          bRes = false;
      }

      return bRes;
    }

    /// <summary>
    /// return Decimal as string
    /// </summary>
    /// <param name="cValue">the decimal</param>
    /// <returns>the string</returns>
    public static String ToString(Decimal cValue)
    {
      // Forces a dot as the decimal separator, e.g. "1,5" under a comma culture becomes "1.5".
      return cValue.ToString().Replace(",", ".");
    }

    public static Decimal ToDecimal(String sValue)
    {
      // Inverse of ToString(Decimal): a dot is replaced by the current culture's currency decimal
      // separator before parsing in the current culture.
      return Convert.ToDecimal(sValue.Replace(".", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator));
    }

    public static Decimal ToDecimal(int iValue)
    {
      return Convert.ToDecimal(iValue);
    }
    
    public static Decimal ToDecimal(decimal cValue)
    {
      return Convert.ToDecimal(cValue);
    }

    public static Decimal ToDecimal(double dValue)
    {
      return Convert.ToDecimal(dValue);
    }

    public static System.DateTime dt20000101()
    {
      // Falls back to today if parsing the fixed date throws.
      DateTime dtRes = System.DateTime.Today;
      try
      {
        dtRes = Convert.ToDateTime("2000-01-01");
      }
      catch { }
      return dtRes;
    }

    /// <summary>
    /// return number of days since 2000-01-01
    /// </summary>
    public static Int32 ToInt32(System.DateTime dtDate)
    {
      // Counts whole days, truncating toward zero, e.g. 2000-01-03 18:00 gives 2.
      return (dtDate - Convert.ToDateTime("2000-01-01")).Days;
    }
    public static System.DateTime ToDateTime(int iDays_from_year_2000)
    {
      return Convert.ToDateTime("2000-01-01").AddDays(iDays_from_year_2000);
    }

    public static Int32 ToInt32_Seconds(System.DateTime dtValue)
    {
      DateTime dtYear_2010 = Convert.ToDateTime("2010-01-01");
      TimeSpan span = dtValue - dtYear_2010;
      // Counts whole seconds and drops milliseconds, e.g. 2010-01-02 00:01:05 gives 86400 + 65 =
      // 86465. An Int32 covers about 68 years of seconds either side of 2010.
      return span.Days * 24 * 60 * 60 + span.Hours * 60 * 60 + span.Minutes * 60 + span.Seconds;

    }
    public static System.DateTime ToDateTime_Seconds(int iSeconds_from_year_2010)
    {
      return Convert.ToDateTime("2010-01-01").AddSeconds(iSeconds_from_year_2010);
    }

    public enum eDatePart_t {Year, month, day, Hour, Minute, second}
    /// <summary>
    /// day counts days since 2000-01-01. second counts seconds since 1 January of the current year,
    /// not of dtDate's year. Any other part returns 0.
    /// </summary>
    public static Int32 ToInt32(System.DateTime dtDate, eDatePart_t eDatePart)
    {
      switch (eDatePart)
      {
        case eDatePart_t.day:
          return (dtDate - Convert.ToDateTime("2000-01-01")).Days;
        case eDatePart_t.second:
          TimeSpan timeSpan = dtDate - Convert.ToDateTime(DateTime.Now.Year.ToString() + "-01-01");
          return (int)timeSpan.TotalSeconds;
      }
      return 0;
    }


    /// <summary>
    /// Returns the discount as a percentage of the line total, e.g. unit price 50, quantity 2,
    /// discount 10 gives 100 * 10 / 100 = 10. A zero discount returns 0 without dividing.
    /// </summary>
    public static Decimal DiscountPercent(Decimal cUnitPrice, Int32 iQty, Decimal cDiscount)
    {
      if (cDiscount != 0)
        return 100 * (cDiscount / (cUnitPrice * iQty));
      else
        return 0;
    }

  }
}
