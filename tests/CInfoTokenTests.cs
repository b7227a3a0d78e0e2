/*
 * Exercises CInfoToken: paths built from the data directories, the current item and the ids and
 * head-office role derived from it, currency text, the CLstCurrencyInfo list and replication
 * state. Each test builds its own token, so no state carries between tests.
 */
using System;
using System.Data;
using SybeLix;
using Xunit;

namespace SybeLix.Tests
{
    public class CInfoTokenTests
    {
        [Fact]
        public void SessionPaths()
        {
            CInfoToken token = new CInfoToken();
            token.sDataDir = @"C:\MidaLia\EZData_Hotel\";
            token.sXmlXslDir = @"C:\MidaLia\XmlXsl\";

            // Database and settings paths are the data directory plus a fixed file name, and the
            // root is that directory's parent.
            Assert.Equal(@"C:\MidaLia\EZData_Hotel\EZData.sdf", token.sMdbPath);
            Assert.Equal(@"C:\MidaLia\EZData_Hotel\Settings.dat", token.sSettingsDatPath);
            Assert.Equal(@"C:\MidaLia\", token.sRootDataDir);
            // The language's numeric value, 1 for eEnUs, becomes a subfolder.
            Assert.Equal(@"C:\MidaLia\XmlXsl\1\", token.sXmlXsl_Dir(eLang_t.eEnUs));

            // A local-network directory, once set, replaces the data directory in both paths; a
            // separator is added because this one lacks a trailing backslash.
            token.sDataDir_LocalNetwork = @"\\Server\EZData";
            Assert.Equal(@"\\Server\EZData\EZData.sdf", token.sMdbPath);
            Assert.Equal(@"\\Server\EZData\Settings.dat", token.sSettingsDatPath);
        }

        [Fact]
        public void SessionItems()
        {
            CItem hotel = new CItem { iItemId = 10, iInvoiceItemId = 15, iMailItemId = 11, bHeadOffice = true };
            CItem callCenter = new CItem { iItemId = 20, bForeignItem = true, iCallCntrItemId = 10,
                ItemBranchs = new CItemBranchs { iItemBranchId = 5 } };
            CInfoToken token = new CInfoToken();
            Assert.False(token.bIsCallCenter);
            token.iLoginItemId = 10;
            token.AddItem(hotel);
            token.AddItem(callCenter);

            // iCurrItem_Index starts at 0, so Item is the first item added; GetItem searches by id
            // and returns null for an unknown id.
            Assert.Same(hotel, token.Item);
            Assert.Equal(10, token.iItemId);
            Assert.Same(callCenter, token.GetItem(20));
            Assert.Null(token.GetItem(99));
            Assert.Equal(15, token.iInvoiceItemId);
            Assert.Equal(11, token.iMailItemId);
            Assert.Equal(0, token.iItemBranchId);
            Assert.True(token.bIsCallCenter);

            token.iCurrItem_Index = 1;
            Assert.Same(callCenter, token.Item);
            Assert.Equal(20, token.iItemId);
            // The second item sets no invoice or mail item, yet the token reports 10 and 11, while
            // its branch id 5 now comes from its ItemBranchs.
            Assert.Equal(10, token.iInvoiceItemId);
            Assert.Equal(11, token.iMailItemId);
            Assert.Equal(5, token.iItemBranchId);

            // bHeadOfficeStation follows the login item, the head-office item 10. The current
            // item's bSlave turns Base into Slave, and logging in as item 20 gives Regular.
            Assert.True(token.bHeadOfficeStation);
            Assert.Equal(eHeadOffice_t.Base, token.eHeadOfficeType);
            callCenter.bSlave = true;
            Assert.Equal(eHeadOffice_t.Slave, token.eHeadOfficeType);
            token.iLoginItemId = 20;
            Assert.False(token.bHeadOfficeStation);
            Assert.Equal(eHeadOffice_t.Regular, token.eHeadOfficeType);
        }

        [Fact]
        public void CurrencySymbolsAndDescriptions()
        {
            CInfoToken token = new CInfoToken();
            DataTable table = token.dsCurrency.Tables.Add();
            table.Columns.Add("iCurrencyId", typeof(int));
            table.Columns.Add("sCurrencySymbol");
            table.Columns.Add("sShortDesc");
            table.Rows.Add(5, "Fr", "CHF");

            // Ids 0 to 3 have built-in text; id 5 is read from the first table of dsCurrency by
            // iCurrencyId, and the unknown id 9 gives an empty string.
            Assert.Equal(new[] { "₪", "$", "€", "£", "Fr", "" },
                Array.ConvertAll(new short[] { 0, 1, 2, 3, 5, 9 }, i => token.GetCurrencySymbol(i)));
            Assert.Equal(new[] { "ILS", "USD", "EURO", "GBS", "CHF", "" },
                Array.ConvertAll(new short[] { 0, 1, 2, 3, 5, 9 }, i => token.GetCurrencyShortDesc(i)));

            // The default country currency gives the dollar sign; setting iCountryCurrency to 5
            // sends both properties to the table.
            Assert.Equal("$", token.sCurrencySymbol);
            token.iCountryCurrency = 5;
            Assert.Equal("Fr", token.sCurrencySymbol);
            Assert.Equal("CHF", token.sCurrencyShortDesc);
        }

        [Fact]
        public void CurrencyInfoList()
        {
            CLstCurrencyInfo lst = new CLstCurrencyInfo();
            lst.SetCurrencySymbol(5, "Fr");
            lst.SetExchangeRate(5, 3.5m);
            lst.SetShortDesc(5, "CHF");

            ST_CurrencyInfo info = lst.GetCurrencyInfo(5);
            Assert.Equal(3.5m, info.cExchangeRate);
            Assert.Equal("Fr", info.sCurrencySymbol);
            Assert.Equal("CHF", info.sShortDesc);
            Assert.Equal(3.5m, lst.GetExchangeRate(5));
            Assert.Equal(1m, lst.GetExchangeRate((short)7));

            // GetCurrencyInfo adds an unknown id with rate 1 and x placeholders, so 8 shows in
            // ToString, while GetExchangeRate returned 1 for 7 without adding it.
            info = lst.GetCurrencyInfo(8);
            Assert.Equal(1m, info.cExchangeRate);
            Assert.Equal("x", info.sCurrencySymbol);
            Assert.Equal("x", info.sShortDesc);
            Assert.Equal("5-" + 3.5m + ";8-1", lst.ToString());
        }

        [Fact]
        public void StationActivity()
        {
            CInfoToken token = new CInfoToken();
            token.MarkSystemClicked();
            Assert.False(token.bNeedSuspendStation);

            // bSuspendRepl counts: false at zero stays at zero, and two trues need two falses, so
            // it reads true after one false and false after the second.
            token.bSuspendRepl = false;
            token.bSuspendRepl = true;
            Assert.True(token.bSuspendRepl);
            token.bSuspendRepl = true;
            token.bSuspendRepl = false;
            Assert.True(token.bSuspendRepl);
            token.bSuspendRepl = false;
            Assert.False(token.bSuspendRepl);

            token.dtLastRepl = new DateTime(2026, 12, 10, 13, 45, 30, 500);
            // Milliseconds are dropped when stored.
            Assert.Equal(new DateTime(2026, 12, 10, 13, 45, 30), token.dtLastRepl);
        }
    }
}
