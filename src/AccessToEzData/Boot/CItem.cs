/*
 * Plain data and abstract contracts around items and POS printing. CItem carries the per-item ids
 * and flags that the session token reads. BCPrintSettings holds printer configuration and derives
 * whether a slip type goes to the POS printer. BCMyPosPrinter declares the claim, print, feed,
 * cut, release and device-query operations that a concrete printer class implements.
 */
using EZCommon;
using System;
using System.Management;

namespace SybeLix
{
  public class CItemBranchs
  {
    public Int16 iItemBranchId;
  }

  public class CItem
  {
    public Int16 iItemId;
    public Int16 iInvoiceItemId;
    public Int16 iMailItemId;
    /// <summary>
    /// Used together with bForeignItem by the token's iMailItemId to redirect the mail lookup to
    /// another listed item.
    /// </summary>
    public Int16 iCallCntrItemId;
    /// <summary>
    /// Parent ids are int while the other ids are Int16; the token narrows them with
    /// Convert.ToInt16.
    /// </summary>
    public int iParentItemId;
    public int iRealParentItemId;
    public bool bHeadOffice;
    public bool bSlave;
    public bool bForeignItem;
    public CItemBranchs ItemBranchs;
  }

  public abstract class BCPosPrintLine
  {
    protected BCPosPrintLine() { }
  }

  public enum ePosPrinter_t
  {
    None,
    OPOS,
    EPOS,
  }

  public abstract class BCPrintSettings
  {
    public ePosPrinter_t ePosPrinter;

    public abstract void Init(object _mdb);
    public string sPosPrinterName = "";
    public string sKitchenPosPrinterName = "";
    public string sBarPosPrinterName = "";

    public int iCharSet_OposOnly;
    public int iPageWidth_EposOnly = 260;
    public int iLeftOffset;
    public int iPrnSlipType;
    public string sAltPrn_EZCreditSlip = "";

    public int iCharsPerLine = 30;

    /// <summary>
    /// Any printer kind other than None counts as configured.
    /// </summary>
    public bool bPosPrinter { get { return ePosPrinter != ePosPrinter_t.None; } }
    /// <summary>
    /// iPrnSlipType is a bitmask with one bit per slip type: bit n set means slip type n prints on
    /// the POS printer. For example, iPrnSlipType 5 (binary 101) enables types 0 and 2.
    /// </summary>
    public bool bPosPrint(ePrnSlipType_t ePrnSlipType)
    {
      return (iPrnSlipType & (int)Math.Pow(2, (int)ePrnSlipType)) > 0;
    }
    protected BCPrintSettings() { }
  }

  public enum eAlign_t
  {
    Right,
    Center,
    Left
  }

  public enum ePosPrinterFontSize_t { Sml = 0, Reg = 1, Big = 2, Gient = 3 };

  public enum eCutPaper_t
  {
    Full,
    Partly
  };

  public abstract class BCMyPosPrinter
  {
    protected string _sPosLogicalName = "";
    protected int _iEPOS_CharsInLine = 30;
    protected eAlign_t _eAlign;
    protected int _iCharacterSet;
    protected int _iLeftOffset;
    protected int _iDefaultHeight = 32000;
    protected int _iDefaultHeight_PrintDialog = 820;
    protected bool _bLandscape;
    /// <summary>
    /// Two claim forms: one takes a logical name, character set and left offset; the other takes
    /// page size, start position and orientation.
    /// </summary>
    public abstract bool Claim(string sPosLogicalName, int iCharacterSet, int iLeftOffset);
    public abstract bool Claim(string sPosLogicalName, int iWidth, int iHeight, int iStartX, int iStartY, bool bLandscape);
    public abstract bool Release();

    public abstract bool PrintLine_Simple(string sText);
    public abstract bool PrintLine_Bold(string sText);
    public abstract bool PrintLine_BoldDoubleSize(string sText);
    public abstract bool PrintLine(BCPosPrintLine Line);

    public abstract bool _PrintLine(string sText, bool bBold, bool bDoubleSize, bool bCenter);
    public abstract bool _PrintLine(string sText, bool bBold, ePosPrinterFontSize_t ePosPrinterFontSize, bool bCenter);
    
    public abstract void FeedLines(int iLinesCount);
    public abstract void CutPaper(eCutPaper_t eCutPaper);
    public abstract Int32 iRecLineChars();

    public abstract Int32 GetCharacterSet();
    public abstract Int32[] GetCharacterSetList();
    public abstract string[] GetDeviceList();
    
    protected BCMyPosPrinter() { }
  }

}
