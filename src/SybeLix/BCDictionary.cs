/*
 * Abstract base for string lookup by key and language: subclasses supply initialization and
 * translation, and the one-argument Translate uses the stored language.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SybeLix
{
    public abstract class BCDictionary
    {
        protected eLang_t _eLang = eLang_t.eEnUs;
        protected object _mdb;
        protected Dictionary<string, string> _dic;

        public abstract void ReInit();
        public abstract void Init();
        public abstract string Translate(string sKey, eLang_t eLang);

        public string Translate(string sKey)
        {
            // Uses _eLang, which starts as eEnUs unless a subclass changes it.
            return Translate(sKey, _eLang);
        }

    }
}
