/*
 * Tests CMisc month helpers, range overlap, day and second counters, culture-independent numbers
 * and the discount percent, and CMyDate.Format under a culture with other separators.
 */
using System;
using System.Globalization;
using System.Threading;
using SybeLix;
using Xunit;

namespace SybeLix.Tests
{
    public class CMiscTests
    {
        [Fact]
        public void MonthDays()
        {
            DateTime dt = new DateTime(2024, 2, 15);
            Assert.Equal(29, CMisc.iDaysOnMonth(dt));
            Assert.Equal(new DateTime(2024, 2, 1), CMisc.GetFirstDayOfMonth(dt));
            Assert.Equal(new DateTime(2024, 2, 29), CMisc.GetLastDayOfMonth(dt));
        }

        [Fact]
        public void OverlapRanges()
        {
            DateTime d1 = new DateTime(2026, 1, 1), d4 = new DateTime(2026, 1, 4);
            DateTime d5 = new DateTime(2026, 1, 5), d9 = new DateTime(2026, 1, 9);

            Assert.True(CMisc.IsOverlapRanges(d1, d5, d5, d9));
            // Ranges that only touch at one end overlap for the date check but not for the
            // date-and-time check.
            Assert.False(CMisc.IsOverlapRanges_DateAndTime(d1, d5, d5, d9));
            Assert.True(CMisc.IsOverlapRanges_DateAndTime(d1, d5, d4, d9));
            Assert.False(CMisc.IsOverlapRanges(d1, d4, d5, d9));
        }

        [Fact]
        public void DaysAndSecondsThereAndBack()
        {
            DateTime dt = new DateTime(2000, 1, 31);
            // Days count from the first day of the base year, so the last day of its first month
            // is 30.
            Assert.Equal(30, CMisc.ToInt32(dt));
            Assert.Equal(dt, CMisc.ToDateTime(30));

            DateTime dtTime = new DateTime(2010, 1, 2, 1, 2, 3);
            // One day plus 1 h 2 min 3 s: 86400 + 3600 + 120 + 3 = 90123, so 0 is midnight of the
            // day before.
            Assert.Equal(90123, CMisc.ToInt32_Seconds(dtTime));
            Assert.Equal(dtTime, CMisc.ToDateTime_Seconds(90123));

            Assert.Equal(30, CMisc.ToInt32(dt, CMisc.eDatePart_t.day));
            // The Year part gives 0 for a date in the base year.
            Assert.Equal(0, CMisc.ToInt32(dt, CMisc.eDatePart_t.Year));
        }

        [Fact]
        public void NumbersUnderCommaCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, yet CMisc writes and reads a dot; the finally
            // block restores the thread's culture for other tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("1234.5", CMisc.ToString(1234.5m));
                Assert.Equal(1234.5m, CMisc.ToDecimal("1234.5"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }

            Assert.Equal(25m, CMisc.DiscountPercent(100m, 2, 50m));
            Assert.Equal(0m, CMisc.DiscountPercent(100m, 2, 0m));
        }

        [Fact]
        public void MyDateFormat()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            // A new culture instance is writable, so its date separator can be changed below.
            CultureInfo culture = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = culture;
            try
            {
                DateTime dt = new DateTime(2026, 3, 7);
                // Month comes first with the culture's separator; a blank separator falls back to
                // a slash.
                Assert.Equal("03.07.2026", CMyDate.Format(dt));
                culture.DateTimeFormat.DateSeparator = " ";
                Assert.Equal("03/07/2026", CMyDate.Format(dt));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }
    }
}
