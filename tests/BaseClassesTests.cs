/*
 * Checks the abstract base classes through minimal subclasses: the default language of the
 * one-argument Msg and Translate overloads, the printer flags of BCPrintSettings, and one flag of
 * CItemOperationStatus.
 */
using SybeLix;
using Xunit;

namespace SybeLix.Tests
{
    public class BaseClassesTests
    {
        class CMsgs : BCMsgs
        {
            public override void ReInit() { }
            public override void Init() { }
            /// <summary>
            /// Echoes id and language so the asserts can see which language the base overload
            /// passed on.
            /// </summary>
            public override string Msg(int iMsgId, eLang_t eLang) { return iMsgId + ":" + eLang; }
        }

        class CDictionary : BCDictionary
        {
            public override void ReInit() { }
            public override void Init() { }
            public override string Translate(string sKey, eLang_t eLang) { return sKey + ":" + eLang; }
        }

        class CPrintSettings : BCPrintSettings
        {
            public override void Init(object _mdb) { }
        }

        [Fact]
        public void LanguageDefaults()
        {
            // Msg without a language uses he, while Translate without one uses eEnUs.
            Assert.Equal("7:he", new CMsgs().Msg(7));
            Assert.Equal("Room:eEnUs", new CDictionary().Translate("Room"));
        }

        [Fact]
        public void PrintSettings()
        {
            CPrintSettings settings = new CPrintSettings();
            Assert.False(settings.bPosPrinter);
            settings.ePosPrinter = ePosPrinter_t.EPOS;
            Assert.True(settings.bPosPrinter);

            // iPrnSlipType is a bit mask with one bit per slip type, shifted by the enum value,
            // and bPosPrint reports whether that type's bit is set.
            settings.iPrnSlipType = (1 << (int)ePrnSlipType_t.Invoice) | (1 << (int)ePrnSlipType_t.KitchenBon);
            Assert.True(settings.bPosPrint(ePrnSlipType_t.Invoice));
            Assert.True(settings.bPosPrint(ePrnSlipType_t.KitchenBon));
            Assert.False(settings.bPosPrint(ePrnSlipType_t.Receipt));
            Assert.False(settings.bPosPrint(ePrnSlipType_t.CC));
        }

        [Fact]
        public void ItemOperationStatusSendResCopy()
        {
            CItemOperationStatus status = new CItemOperationStatus();
            // A Value of 2 sets the flag and a Value of 5 clears it.
            status.Value = 2;
            Assert.True(status.bSendResCopyToPropertyOwner);
            status.Value = 5;
            Assert.False(status.bSendResCopyToPropertyOwner);
        }
    }
}
