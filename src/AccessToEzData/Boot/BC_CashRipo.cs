/*
 * Abstract base types: BC_CashRipo looks up per-item BC_ItemCashRipo entries by a short item id
 * and refreshes an extras list.
 */
using EZCommon;

namespace SybeLix
{
    public abstract class BC_ItemCashRipo
    {
        protected BC_ItemCashRipo() { }
        
    }
    public abstract class BC_CashRipo
    {
        public abstract BC_ItemCashRipo this[short iItemId] { get; }
        /// <summary>
        /// עדיכון רשימת התוספות
        /// </summary>
        public abstract void RefreshExtrasList();

        public BC_CashRipo() { }
    }
}
