using System.Data;
using EZCommon;

namespace SybeLix
{
    /// <summary>
    /// Base for message lookup by id; subclasses supply the table and per-language text.
    /// </summary>
    public abstract class BCMsgs
    {
        protected object _mdb;
        protected eLang_t _eLang = eLang_t.he;
        protected DataSet _ds;
        protected DataView _dv;

        public abstract void ReInit();
        public abstract void Init();

        /// <summary>
        /// זיהוי הודעת שגיאה מטבלת "הודעות שגיאה"
        /// </summary>
        public abstract string Msg(int iMsgId, eLang_t eLang);
        /// <summary>
        /// זיהוי הודעת שגיאה מטבלת "הודעות שגיאה",תוך שימוש בשפת המערכת של העובד, שאיתה התחבר
        /// </summary>
        public string Msg(int iMsgId)
        {
            // Uses _eLang, which is Hebrew until a subclass changes it.
            return Msg(iMsgId, _eLang);
        }
    }
}
