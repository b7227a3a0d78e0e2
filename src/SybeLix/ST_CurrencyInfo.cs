/*
 * Plain data struct holding a currency number, exchange rate, symbol and short description.
 */
using System;

namespace SybeLix
{
    public struct ST_CurrencyInfo
    {
        public Int16 iCurrency;
        public decimal cExchangeRate;
        public String sCurrencySymbol;
        public String sShortDesc;
    }
}
