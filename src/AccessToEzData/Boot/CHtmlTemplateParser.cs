/*
 * Loads a template file and substitutes tokens in it. Callers set sTemplateFileName, Tokens and
 * Values, then call GetParsedHtmlFile. Tokens and Values are pipe-separated strings. Each token at
 * index i is replaced everywhere by the value at the same index, in order, so a later token can
 * match text inserted by an earlier value.
 */
using System;
using System.Text;
using System.IO;


namespace SybeLix
{
	public class CHtmlTemplateParser
	{
		private string _sTemplateFileName;
		private String[] _Tokens;
		private String[] _Values;

		public string sTemplateFileName
		{
			set
			{
				_sTemplateFileName = value;
			}
			get
			{
				return _sTemplateFileName;
			}
		}
		
		public String Tokens 
		{
			set
			{	
				_Tokens = value.Split('|');
			} 
		}

		public String Values  
		{
			set
			{
				_Values = value.Split('|');
			}
		}

		
		public CHtmlTemplateParser()
		{
			
		}

		public string GetParsedHtmlFile()
		{
			StringBuilder sbHtml = new StringBuilder();
			sbHtml = sbHtml.Append(this.GetContentOfTemplateFile(_sTemplateFileName));

			if (_Tokens != null)
			{
				for(int i = _Tokens.GetLowerBound(0) ; i <= _Tokens.GetUpperBound(0); i++)
				{
					// Values must split into at least as many parts as Tokens, because both are
					// read at the same index i.
					sbHtml = sbHtml.Replace(_Tokens[i], _Values[i]);
				}
			}
            
			return sbHtml.ToString();
		}

		private string GetContentOfTemplateFile(String FileName)
		{
			string sRes = "";
			// If the file cannot be opened or read, the error is logged and the template text
			// stays empty, so only an empty string comes back.
			try
			{
				StreamReader stream = File.OpenText(FileName);
				sRes = stream.ReadToEnd();
				stream.Close();  
			}
			catch (Exception ex)
			{
        CLogger.LogErr("", ex);
			}
			return sRes;
		}
	}
}
