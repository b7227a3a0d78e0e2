/*
 * Checks that CLogger appends error blocks to ErrLog.txt and that CHtmlTemplateParser fills
 * tokens. Both classes share the ErrLog collection, so xUnit runs them one after the other, not in
 * parallel.
 */
using System;
using System.IO;
using SybeLix;
using Xunit;

namespace SybeLix.Tests
{
    [Collection("ErrLog")]
    public class CLoggerTests
    {
        [Fact]
        public void LogErrAppendsBlocks()
        {
            // A unique folder that does not exist yet, so LogErr has to create it.
            string sDataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "logs") + "/";

            CLogger.LogErr(sDataDir, "Saving reservation", "Disk full");
            CLogger.LogErr(sDataDir, "Closing day", "");

            string[] lines = File.ReadAllLines(sDataDir + "ErrLog.txt");
            // Each block is a blank line, a date-and-time line, the context and message indented
            // by two spaces, and a dashed line; an empty message adds no line, so the second
            // context is at index 7.
            Assert.Equal(new[] { "", DateTime.Now.ToShortDateString(), "  Saving reservation", "  Disk full", "-----" },
                new[] { lines[0], lines[1].Split(' ')[0], lines[2], lines[3], lines[4].Substring(0, 5) });
            Assert.Equal("  Closing day", lines[7]);
            Assert.StartsWith("-----", lines[8]);
        }

        [Fact]
        public void LogErrInnerException()
        {
            // The GUID keeps older contents of the shared default log from passing the check.
            string sInner = "inner " + Guid.NewGuid();
            CLogger.LogErr_InnerException("Replication", new Exception("outer", new InvalidOperationException(sInner)));

            string sLog = File.ReadAllText(CLogger.GetDefaultDataDir() + "ErrLog.txt");
            Assert.Contains("  Replication", sLog);
            Assert.Contains(sInner, sLog);
        }
    }

    [Collection("ErrLog")]
    public class CHtmlTemplateParserTests
    {
        [Fact]
        public void FillsTokensAndMissingFileGivesEmpty()
        {
            string sFile = Path.GetTempFileName();
            File.WriteAllText(sFile, "<p>{NAME} - {ROOM}</p>");
            CHtmlTemplateParser parser = new CHtmlTemplateParser();
            parser.sTemplateFileName = sFile;
            parser.Tokens = "{NAME}|{ROOM}";
            parser.Values = "Dana|12";
            Assert.Equal("<p>Dana - 12</p>", parser.GetParsedHtmlFile());

            // A missing template file yields an empty string instead of an exception.
            parser.sTemplateFileName = sFile + ".missing";
            Assert.Equal("", parser.GetParsedHtmlFile());
        }
    }
}
