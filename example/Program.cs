/*
 * Sets up a CInfoToken with a data directory, two items, a login item and one extra currency row,
 * then prints the paths, item values and currency text the token derives from them. It then writes
 * a small template to a temporary file, has CHtmlTemplateParser fill its tokens, prints the result
 * and deletes the file.
 */
using System;
using System.Data;
using System.IO;
using SybeLix;

namespace SybeLix.Example
{
    public static class Program
    {
        public static void Main()
        {
            // The program's part: the session token, its data dir, items and currencies
            CInfoToken InfoToken = new CInfoToken();
            InfoToken.sDataDir = @"C:\MidaLia\EZData_Hotel\";
            InfoToken.AddItem(new CItem { iItemId = 1, bHeadOffice = true });
            InfoToken.AddItem(new CItem { iItemId = 2 });
            // Item 1, the one flagged as head office, becomes the login item.
            InfoToken.iLoginItemId = 1;

            DataTable dtCurrency = InfoToken.dsCurrency.Tables.Add("Currency");
            dtCurrency.Columns.Add("iCurrencyId", typeof(short));
            dtCurrency.Columns.Add("sCurrencySymbol");
            dtCurrency.Columns.Add("sShortDesc");
            // Id 5 lies outside the built-in ids 0 to 3, so its symbol and description come from
            // this row.
            dtCurrency.Rows.Add((short)5, "Fr", "CHF");

            Console.WriteLine("Database: " + InfoToken.sMdbPath);
            Console.WriteLine("Settings: " + InfoToken.sSettingsDatPath);
            Console.WriteLine("Item: " + InfoToken.iItemId + ", head office type: " + InfoToken.eHeadOfficeType);
            Console.WriteLine("Country currency: " + InfoToken.sCurrencySymbol + " " + InfoToken.sCurrencyShortDesc);
            Console.WriteLine("Currency 5: " + InfoToken.GetCurrencySymbol(5) + " " + InfoToken.GetCurrencyShortDesc(5));

            // A small HTML template filled by the library
            string sTemplateFile = Path.GetTempFileName();
            File.WriteAllText(sTemplateFile, "<p>Dear {GUEST}, your room is {ROOM}.</p>");
            CHtmlTemplateParser Parser = new CHtmlTemplateParser();
            Parser.sTemplateFileName = sTemplateFile;
            // Tokens and values are pipe-separated and paired by position.
            Parser.Tokens = "{GUEST}|{ROOM}";
            Parser.Values = "Dana Levi|12";
            Console.WriteLine(Parser.GetParsedHtmlFile());
            File.Delete(sTemplateFile);
        }
    }
}
