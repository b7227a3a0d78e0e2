using System;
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

            Assert.Equal(@"C:\MidaLia\EZData_Hotel\EZData.sdf", token.sMdbPath);
            Assert.Equal(@"C:\MidaLia\EZData_Hotel\Settings.dat", token.sSettingsDatPath);
            Assert.Equal(@"C:\MidaLia\", token.sRootDataDir);
            Assert.Equal(@"C:\MidaLia\XmlXsl\1\", token.sXmlXsl_Dir(eLang_t.eEnUs));

            token.sDataDir_LocalNetwork = @"\\Server\EZData";
            Assert.Equal(@"\\Server\EZData\EZData.sdf", token.sMdbPath);
            Assert.Equal(@"\\Server\EZData\Settings.dat", token.sSettingsDatPath);
        }
    }
}
