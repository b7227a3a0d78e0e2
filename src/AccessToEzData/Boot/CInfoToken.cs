/*
 * Holds the session-wide state of a running station: login identity, language, data and template
 * directories, currency info, the items the user can work in, event hubs, and replication and
 * idle-suspension bookkeeping. CLstCurrencyInfo keeps a per-currency exchange rate, symbol and
 * short description, creating an entry on its first set. CInfoToken's item properties read the
 * entry chosen by iCurrItem_Index from lstItems. Readers with a catch fall back to the first added
 * item when the list is empty or the index fails. Timestamps shared across threads are stored as
 * volatile int seconds since 2010 and converted through CMisc.
 */
using System;
using System.Web;
using System.Xml;
using System.Data;
using System.Security.Cryptography;
using EZCommon;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Collections.Generic;

namespace SybeLix
{
	public class CLstCurrencyInfo
	{
		/// <summary>
		/// Keyed by currency code. Each setter changes one field of an existing entry and stores it
		/// back under the same key, or adds a new entry holding only the code and that field.
		/// </summary>
		private Dictionary<Int16, ST_CurrencyInfo> _lst = new Dictionary<Int16, ST_CurrencyInfo>();

		/// <summary>
		/// Updates the rate of an existing entry, or adds an entry with only the code and rate set.
		/// </summary>
		public void SetExchangeRate(Int16 iCurrency, decimal cExchangeRate)
		{
			ST_CurrencyInfo stCurrencyInfo;
			if (_lst.ContainsKey(iCurrency))
			{
				stCurrencyInfo = _lst[iCurrency];
				stCurrencyInfo.cExchangeRate = cExchangeRate;
				_lst[iCurrency] = stCurrencyInfo;
				return;
			}
			stCurrencyInfo = new ST_CurrencyInfo()
			{
				iCurrency = iCurrency,
				cExchangeRate = cExchangeRate
			};
			_lst.Add(stCurrencyInfo.iCurrency, stCurrencyInfo);
		}

		/// <summary>
		/// Same pattern as SetExchangeRate, for the symbol.
		/// </summary>
		public void SetCurrencySymbol(Int16 iCurrency, string sCurrencySymbol)
		{
			ST_CurrencyInfo stCurrencyInfo;
			if (_lst.ContainsKey(iCurrency))
			{
				stCurrencyInfo = _lst[iCurrency];
				stCurrencyInfo.sCurrencySymbol = sCurrencySymbol;
				_lst[iCurrency] = stCurrencyInfo;
				return;
			}
			stCurrencyInfo = new ST_CurrencyInfo()
			{
				iCurrency = iCurrency,
				sCurrencySymbol = sCurrencySymbol
			};
			_lst.Add(stCurrencyInfo.iCurrency, stCurrencyInfo);
		}

		/// <summary>
		/// Same pattern as SetExchangeRate, for the short description.
		/// </summary>
		public void SetShortDesc(Int16 iCurrency, string sShortDesc)
		{
			ST_CurrencyInfo stCurrencyInfo;
			if (_lst.ContainsKey(iCurrency))
			{
				stCurrencyInfo = _lst[iCurrency];
				stCurrencyInfo.sShortDesc = sShortDesc;
				_lst[iCurrency] = stCurrencyInfo;
				return;
			}
			stCurrencyInfo = new ST_CurrencyInfo()
			{
				iCurrency = iCurrency,
				sShortDesc = sShortDesc
			};
			_lst.Add(stCurrencyInfo.iCurrency, stCurrencyInfo);
		}

		/// <summary>
		/// An unknown currency gets rate 1 and is not added, so conversions through it leave
		/// amounts unchanged.
		/// </summary>
		public decimal GetExchangeRate(Int16 iCurrency)
		{
			if (_lst.ContainsKey(iCurrency))
				return _lst[iCurrency].cExchangeRate;
			return 1;
		}
		/// <summary>
		/// Unlike GetExchangeRate, an unknown code is added with rate 1 and "x" as symbol and
		/// description. Later setters then update that entry instead of adding one.
		/// </summary>
		public ST_CurrencyInfo GetCurrencyInfo(Int16 iCurrency)
		{
			ST_CurrencyInfo stCurrencyInfo;
			if (_lst.ContainsKey(iCurrency))
			{
				stCurrencyInfo = _lst[iCurrency];
				return stCurrencyInfo;
			}
			stCurrencyInfo = new ST_CurrencyInfo()
			{
				iCurrency = iCurrency,
				cExchangeRate = 1,
				sCurrencySymbol = "x",
				sShortDesc = "x"
			};
			_lst.Add(iCurrency, stCurrencyInfo);
			return stCurrencyInfo;
		}

		/// <summary>
		/// Convert.ToInt16 throws OverflowException for codes outside the Int16 range.
		/// </summary>
		public decimal GetExchangeRate(Int32 iCurrency)
		{
			return GetExchangeRate(Convert.ToInt16(iCurrency));
		}

		/// <summary>
		/// Joins code-rate pairs with semicolons in dictionary enumeration order, e.g. codes 1 and
		/// 2 at rates 1 and 4 give "1-1;2-4".
		/// </summary>
		public override string ToString()
		{
			string sRes = "";

			foreach (KeyValuePair<Int16, ST_CurrencyInfo> kvp in _lst)
			{
				if (sRes.Length > 0)
					sRes += ";";
				sRes += kvp.Value.iCurrency + "-" + kvp.Value.cExchangeRate;
			}

			return sRes;
		}

	}

	public class CInfoToken
	{
		public int iLang { get { return (int)this.eLang; } }
		public int iUserId;
		public string sUsrName;
		public string sPwd;
		public Int16 iLoginItemId;
		public eLang_t eLang;
		public eDir_t eLangDir;
		public EZCommon.AppMode eAppMode;
		public bool bTempOffLine;
		public FormsCollection Forms;
		public EZCommon.Cache.BCCache Cache;

		public string sDataDir;
		private string _sDataDir_LocalNetwork = "";
		/// <summary>
		/// Write-only. A non-empty value gets a trailing backslash, e.g. "D:\Data" becomes
		/// "D:\Data\", so file names can be appended directly.
		/// </summary>
		public string sDataDir_LocalNetwork
		{
			set
			{
				_sDataDir_LocalNetwork = value;
				if (_sDataDir_LocalNetwork.Length > 0 && _sDataDir_LocalNetwork.Substring(_sDataDir_LocalNetwork.Length - 1, 1) != "\\")
					_sDataDir_LocalNetwork += "\\";
			}
		}
		/// <summary>
		/// A set local-network directory takes priority over sDataDir. sDataDir is concatenated as
		/// is, so it must already end with a separator.
		/// </summary>
		public string sMdbPath
		{
			get
			{
				if (_sDataDir_LocalNetwork.Length > 0)
					return _sDataDir_LocalNetwork + "EZData.sdf";
				else
					return sDataDir + "EZData.sdf";
			}
		}
		/// <summary>
		/// Cuts sDataDir before its last "ezdata_" match, ignoring case, e.g. "C:\App\EZData_2\"
		/// gives "C:\App\". Without a match sDataDir is returned unchanged.
		/// </summary>
		public string sRootDataDir
		{
			get
			{
				string sRes = sDataDir;
				if (sDataDir.ToLower().Contains("ezdata_"))
					sRes = sDataDir.Substring(0, sDataDir.ToLower().LastIndexOf("ezdata_"));
				return sRes;
			}
		}

		public string sSettingsDatPath
		{
			get
			{
				if (_sDataDir_LocalNetwork.Length > 0)
					return _sDataDir_LocalNetwork + "Settings.dat";
				else
					return sDataDir + "Settings.dat";
			}
		}

		private string _sXmlXslDir;
		/// <summary>
		/// Write-only base directory that holds one subdirectory per language number.
		/// </summary>
		public string sXmlXslDir //paths wth all the languages
		{
			set { _sXmlXslDir = value; }
		}
		public string sXmlXslDir_AllLangs
		{
			get { return _sXmlXslDir; }
		}
		/// <summary>
		/// Appends the language number and a backslash, e.g. base "X\" and language 2 give "X\2\".
		/// The base must end with its own separator.
		/// </summary>
		public string sXmlXsl_Dir(short iLang)
		{
			return _sXmlXslDir + iLang.ToString() + "\\";
		}

		/// <summary>
		/// Get the Xml Xsl path
		/// </summary>
		/// <param name="eLang">the language of the path</param>
		public string sXmlXsl_Dir(eLang_t eLang)
		{
			return _sXmlXslDir + Convert.ToInt32(eLang).ToString() + "\\";
		}

		string _sDocsDir;
		public string DocsDir { get { return _sDocsDir; } set { _sDocsDir = value; } }

		public string sImagesDir;
		public string sScriptsDir;
		public string sCssDir;
		public string sQueriesDir;
		public string sLogFilePath;
		public int iVer;
		public bool bBeta;
		public string sTranslation_OK;
		public string sTranslation_Cancel;
		public string sTranslation_TryAgain;
		public string sTranslation_Yes;
		public string sTranslation_No;

		public Int32 iLicenseType;
		public Int32 iCurrUserId;
		public bool bFirstRun;
		public bool bNewVer;
		public Thread ReplThread;
		/// <summary>
		/// These flags are volatile so that a change made on one thread is seen by loops on another
		/// without locking.
		/// </summary>
		public volatile bool bReplEnabled;
		public volatile bool bStopSchedLoop;
		public CResChangedEvent ResChangedEvent;
		public CDisplayConnectToServer_Event DisplayConnectToServer_Event;
		public CGeneralEvent GeneralEvent;
		public eUserPermission_t eUserPermission;

		/// <summary>
		/// Captured once, when the token is constructed.
		/// </summary>
		private DateTime _dtStartSystem = DateTime.Now;
		public DateTime dtStartSystem { get { return _dtStartSystem; } }

		public CLstCurrencyInfo lstCurrencyInfo = new CLstCurrencyInfo();
		/// <summary>
		/// Represents the current master currency code
		/// </summary>
		public short iCountryCurrency = (short)eCurrency_t.USD;
		public DataSet dsCurrency = new DataSet();
    public Array aExchangeRates;
    public CProxyDetails ProxyDetails;
    public BCDictionary Dictionary;
    public BCMsgs Msgs;
    public BCMyPosPrinter PosPrinter;
    public BCPrintSettings PrintSettings;
    public eStationMode_t eStationMode;
    public BC_CashRipo CashRipo;
    public CLocalCache LocalCache = new CLocalCache();

    public CInfoToken()
    {
      // Four decimal slots, each initialised to rate 1.
      aExchangeRates = Array.CreateInstance(typeof(decimal), 4);
      for (int i = 0; i < aExchangeRates.Length; i++)
      {
        aExchangeRates.SetValue(1m, i);
      }
    }

    // when sRes is empty than the master currency will have been returned
    public string GetCurrencySymbol(short iCurrency)
    {
      // The four built-in currencies map to fixed symbols. Any other code is looked up by
      // iCurrencyId in the first table of dsCurrency, and the last matching row wins.
      string sRes = "";
      // Any exception, such as a missing column or an unconvertible id, is swallowed; whatever was
      // set so far is returned, possibly empty.
      try
      {
        switch((int)iCurrency)
        {
          case (int)eCurrency_t.ILS:
            sRes = "₪";
            break;
          case (int)eCurrency_t.USD:
            sRes = "$";
            break;
          case (int)eCurrency_t.EUR:
            sRes = "€";
            break;
          case (int)eCurrency_t.GBP:
            sRes = "£";
            break;

          default:
            for (int i = 0; dsCurrency != null && dsCurrency.Tables.Count > 0 && i < dsCurrency.Tables[0].Rows.Count; i++)
            {
              if (iCurrency == Convert.ToInt16(dsCurrency.Tables[0].Rows[i]["iCurrencyId"]))
              {
                sRes = dsCurrency.Tables[0].Rows[i]["sCurrencySymbol"].ToString();
              }
            }
            break;
        }
      }
      catch (Exception)
      {
        
      }
      return sRes;
    }

    // when sRes is empty than the master currency will have been returned
    public string GetCurrencyShortDesc(short iCurrency)
    {
      // Same lookup as GetCurrencySymbol, but returns fixed codes or the sShortDesc column.
      string sRes = "";
      try
      {
        switch ((int)iCurrency)
        {
          case (int)eCurrency_t.ILS:
            sRes = "ILS";
            break;
          case (int)eCurrency_t.USD:
            sRes = "USD";
            break;
          case (int)eCurrency_t.EUR:
            sRes = "EURO";
            break;
          case (int)eCurrency_t.GBP:
            sRes = "GBS";
            break;

          default:
            for (int i = 0; dsCurrency != null && dsCurrency.Tables.Count > 0 && i < dsCurrency.Tables[0].Rows.Count; i++)
            {
              if (iCurrency == Convert.ToInt16(dsCurrency.Tables[0].Rows[i]["iCurrencyId"]))
              {
                sRes = dsCurrency.Tables[0].Rows[i]["sShortDesc"].ToString();
              }
            }
            break;
        }
      }
      catch (Exception)
      {

      }
      return sRes;
    }

    /// <summary>
    /// Use it only for the authentication form
    /// </summary>
    private CItem _Item = new CItem(); 
    /// <summary>
    /// Reads the selected item's flag. A null list, or an index outside the list, yields false.
    /// </summary>
    public bool bHeadOffice
    {
      get
      {
        try { return (_lstItems == null) ? false : ((CItem)_lstItems[_iLstIndex]).bHeadOffice; }
        catch { return false; }
      }
    }

    /// <summary>
    /// Regular unless the login item is a head office. In that case the result is Slave if any
    /// listed item has bSlave set, otherwise Base. bHeadOfficeStation being true means _lstItems is
    /// non-null here.
    /// </summary>
    public eHeadOffice_t eHeadOfficeType // פרוס של יחידה מתעסקת בו לדוגמא מערכת הבסיס
    {
      get
      {
        if (!bHeadOfficeStation) return eHeadOffice_t.Regular;
        for (int i = 0; i < _lstItems.Count; i++)
        {
          if (((CItem)_lstItems[i]).bSlave)
          {
            return eHeadOffice_t.Slave;
          }
        }

        return eHeadOffice_t.Base;
      }
    }

    /// <summary>
    /// For Setting & release usage - not for  normal program under normal circumstances
    /// </summary>
    public Int16 iParentItemId
    {
      // Falls back to the first added item's id when the list is empty or reading the selected
      // entry throws, including a Convert.ToInt16 overflow.
      get
      {
        if (_lstItems == null || _lstItems.Count == 0)
          return _Item.iItemId;

        try
        {
          return Convert.ToInt16(((CItem)_lstItems[_iLstIndex]).iParentItemId);
        }
        catch { return _Item.iItemId; }
      }
    }

    /// <summary>
    /// For Setting & release usage - not for  normal program under normal circumstances
    /// </summary>
    public Int16 iRealParentItemId
    {
      // Same fallback rules as iParentItemId, for the real parent id.
      get
      {
        if (_lstItems == null || _lstItems.Count == 0)
          return _Item.iItemId;

        try
        {
          return Convert.ToInt16(((CItem)_lstItems[_iLstIndex]).iRealParentItemId);
        }
        catch { return _Item.iItemId; }
      }
    }
    private ArrayList _lstItems;
    public ArrayList lstItems { get { return _lstItems; } }
    /// <summary>
    /// The first item added to a null or empty list starts a new list and becomes the fallback
    /// _Item. Every item, including that first one, is then appended.
    /// </summary>
    public void AddItem(CItem Item)
    {
      if (_lstItems == null || _lstItems.Count == 0)
      {
        _lstItems = new ArrayList();
        _Item = Item;
      }

      lstItems.Add(Item);
    }

    public Int16 iItemBranchId
    {
      get
      {
        // Any failure, such as a null Item or ItemBranchs, returns 0.
        try { return Item.ItemBranchs.iItemBranchId; }
        catch
        {
          return 0;
        }
      }
    }


    public Int16 iItemId
    {
      get
      {
        if (_lstItems == null || _lstItems.Count == 0)
          return _Item.iItemId;
        try { return ((CItem)_lstItems[_iLstIndex]).iItemId; }
        catch { return _Item.iItemId; }
      }
      // Writes only the fallback item. Once the list holds items, the getter keeps returning the
      // selected list entry's id.
      set
      {
        _Item.iItemId = value;
      }
    }

    public CItem Item
    {
      get
      {
        if (_lstItems == null || _lstItems.Count == 0)
          return _Item;
        try
        {
          return ((CItem)_lstItems[_iLstIndex]);
        }
        catch { return _Item; }
      }
    }

    /// <summary>
    /// Checks the selected item first, then scans the list, and returns null when nothing matches.
    /// With an empty list, iItemId is the fallback id, so that id still returns Item.
    /// </summary>
    public CItem GetItem(Int16 a_iItemId)
    {
      if (iItemId == a_iItemId)
        return Item;

      if (_lstItems == null)
        return null;

      foreach (CItem oItem in _lstItems)
      {
        if (oItem.iItemId == a_iItemId)
        {
          return oItem;
        }
      }

      return null;
    }

    /// <summary>
    /// mailing prices belong to iInvoiceItemId;
    /// </summary>
    public Int16 iInvoiceItemId
    {
      // If the selected item's iInvoiceItemId is zero or less, the first added item's id is
      // returned instead.
      get
      {
        if (_lstItems == null || _lstItems.Count == 0)
          return _Item.iItemId;

        try
        {
          Int16 iInvoiceItemId = ((CItem)_lstItems[_iLstIndex]).iInvoiceItemId;
          return iInvoiceItemId > 0 ? iInvoiceItemId : _Item.iItemId;
        }
        catch { return _Item.iItemId; }
      }
    }

    /// <summary>
    /// mailing prices belong to iInvoiceItemId;
    /// </summary>
    public Int16 iMailItemId
    {
      // A non-foreign selected item returns its own iMailItemId. For a foreign item whose
      // iCallCntrItemId differs from its own id, the mail id of the item with that call-center id
      // is returned through GetItem; otherwise the selected item's own id is returned. There is no
      // catch here, so an out-of-range index throws.
      get
      {
        if (_lstItems == null || _lstItems.Count == 0)
          return _Item.iItemId;

        if (!((CItem)_lstItems[_iLstIndex]).bForeignItem)
          return ((CItem)_lstItems[_iLstIndex]).iMailItemId;
        else
        {
          
          if (((CItem)_lstItems[_iLstIndex]).iCallCntrItemId != ((CItem)_lstItems[_iLstIndex]).iItemId)
          {
            return GetItem(((CItem)_lstItems[_iLstIndex]).iCallCntrItemId).iMailItemId;
          }
          
          
          return ((CItem)_lstItems[_iLstIndex]).iItemId;
        }
      }
    }

    /// <summary>
    /// Write-only selector read by all the item properties. It is not range-checked.
    /// </summary>
    public int iCurrItem_Index
    {
      set { _iLstIndex = value; }
    }
    private Int32 _iLstIndex;

    /// <summary>
    /// True only when the list contains a head-office item whose id equals the login item id.
    /// </summary>
    public bool bHeadOfficeStation
    {
      get
      {
        if (_lstItems != null)
        {
          foreach (CItem oItem in _lstItems)
          {
            if (oItem.bHeadOffice && iLoginItemId == oItem.iItemId)
            {
              return true;
            }
          }
        }
        return false;
      }
    }

    /// <summary>
    /// Represents the current master currency symbol
    /// </summary>
    public string sCurrencySymbol
    {
      get
      {
        // Resolved from iCountryCurrency on every read, so changing that field changes the symbol
        // immediately.
        return GetCurrencySymbol(iCountryCurrency);
      }
    }
    public string sCurrencyShortDesc
    {
      get
      {
        return GetCurrencyShortDesc(iCountryCurrency);
      }
    }


    /// <summary>
    /// The int timestamps below hold whole seconds since 2010-01-01. Their properties convert
    /// through CMisc, so they have one-second resolution. The last-click time starts at
    /// construction, so a new station is not flagged for suspension straight away.
    /// </summary>
    private volatile bool _bStationIsSuspended;
    private volatile int _iSuspendRepl;
    private volatile int _idtLastSystemClicked = CMisc.ToInt32_Seconds(DateTime.Now);
    private volatile int _idtLastRepl;


    private volatile int _idtLastRepl_LocalTime;
    public volatile bool bCashRegOpen;
    public volatile bool bRestaurantOpen;
    public DateTime dtCashReg_LastOrderCreated = CMisc.dt20000101();
    public volatile bool bAirPortBoardOpen;
    public volatile bool bIsOpen_ActivityTiming;
    public volatile bool bLoginUserOpen;
    public volatile CPagesList MyPages = new CPagesList();

    /// <summary>
    /// A counter, not a flag: setting true increments and setting false decrements, floored at 0.
    /// Suspension lasts until every true has a matching false, e.g. true, true, false still reads
    /// true.
    /// </summary>
    public bool bSuspendRepl
    {
      get { return _iSuspendRepl > 0; }
      set
      {
        _iSuspendRepl += (value) ? 1 : -1;
        if (_iSuspendRepl < 0) _iSuspendRepl = 0;
      }
    }


    public volatile bool bDevFlag;

    public bool bSafeMode;

    private DateTime _dtLastSystemClicked
    {
      get { return CMisc.ToDateTime_Seconds(_idtLastSystemClicked); }
      set { _idtLastSystemClicked = CMisc.ToInt32_Seconds(value); }
    }
    
    public DateTime dtLastSystemClicked { get { return _dtLastSystemClicked; } }
    public void MarkSystemClicked()
    {
      _dtLastSystemClicked = DateTime.Now;
    }

    /// <summary>
    /// ()דקות 30-בדיקה להשעיה של פעולות בעמדה מבוצעת לפי עמדה לא בשימוש
    /// </summary>
    public bool bNeedSuspendStation
    {
      // True once more than 30 minutes have passed since the last MarkSystemClicked call, or since
      // construction if it was never called.
      get
      {
        return this._dtLastSystemClicked.AddMinutes(30) < DateTime.Now;
      }
    }

    public bool bStationIsSuspended
    {
      get { return _bStationIsSuspended; }
      set { _bStationIsSuspended = value; }
    }

    public DateTime dtLastRepl
    {
      get { return CMisc.ToDateTime_Seconds(_idtLastRepl); }
		  set { _idtLastRepl = CMisc.ToInt32_Seconds(value); }
    }
    public Int32 idtLastRepl { get { return _idtLastRepl; } }

    public DateTime dtLastRepl_LocalTime
    {
      get { return CMisc.ToDateTime_Seconds(_idtLastRepl_LocalTime); }
      set { _idtLastRepl_LocalTime = CMisc.ToInt32_Seconds(value); }
    }
    
    
    /// <summary>
    /// True when any listed item is foreign; false for a null or empty list.
    /// </summary>
    public bool bIsCallCenter
    {
      get
      {
        for (int i = 0; _lstItems != null && i < _lstItems.Count; i++)
        {
          if (((CItem)_lstItems[i]).bForeignItem)
            return true;
        }
        return false;
      }
    }
	}
}
