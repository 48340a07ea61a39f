/*
 * Detects and masks banned words in player text, using a keyword list and a separator-symbol list
 * loaded by InitData. Symbols are stripped before matching, so placing them between letters does
 * not hide a keyword. The masking variant puts them back afterwards at their original positions.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

public class KeywordsFilterManager : ProtoBase
{
	//敏感词词库
	private List<string> m_keywords = new List<string>();
	private List<string> m_symbols = new List<string>();

    private static KeywordsFilterManager sInstance = new KeywordsFilterManager();
    public static KeywordsFilterManager Instance { get { return sInstance; } }

    public void InitData()
    {
        m_keywords = new List<string>();
        List<m.KeywordsFilterConfig> keywordConfig = LoadPoto<m.KeywordsFilterConfig>("KeywordsFilterConfig");
		for(int i = 0; i < keywordConfig.Count; i ++ )
        {
            string keyword = keywordConfig[i].keyword;
            m_keywords.Add(keyword);   
        }
		
		m_symbols = new List<string>();
		List<m.SymbolsConfig> symbolsConfig = LoadPoto<m.SymbolsConfig>("SymbolsConfig");
		for( int i = 0;  i < symbolsConfig.Count ; i ++)
		{
			string symbol = symbolsConfig[i].symbol;
			m_symbols.Add(symbol);
		}
    }

    /// <summary>  
    /// 检查是否含有非法词汇  
    /// </summary>  
    /// <param name="str"></param>  
    /// <returns></returns>  
    public bool ContainIllegalityWords(string str)
    {
		// Removes every symbol string, of any length, before matching; with "." as a symbol,
		// "b.a.d" is tested as "bad".
		foreach(string symbol in m_symbols)
		{
			if(symbol.Length > 0)
			{
				if(str.Contains(symbol))
				{
					str = str.Replace(symbol, string.Empty);
				}
			}
		}			

        foreach (string tempWord in m_keywords)
        {	
			// Empty entries are skipped. The match is case-insensitive under the current culture.
			if(tempWord.Length > 0)
			{
				if (str.IndexOf(tempWord, StringComparison.CurrentCultureIgnoreCase) != -1)
				{
					return true;
				}
			}
        }
		
        return false;
    }

	/// <summary>  
    /// 过滤非法词汇  
    /// </summary>  
    /// <param name="inputString"></param>  
    /// <returns></returns>  
    public string FilterIllegalityWords(string inputString)
    {
		string outString = string.Empty;
		FilterIllegalityWords(inputString, out outString);
		
		return outString;
    }
	
	public bool FilterIllegalityWords(string str, out string outStr)
    {
		Dictionary<int, char> NeedRetString = new Dictionary<int, char>();
		
		char[] strChars = str.ToCharArray();
		List<char> cList = new List<char>();
		// Unlike ContainIllegalityWords, only single-character symbols are removed here. Each
		// removed character is kept with its index in the original string.
		for(int i = 0; i < strChars.Length; i ++)
		{
			if(m_symbols.Contains(strChars[i].ToString()))
			{
				NeedRetString.Add(i, strChars[i]);
			}
			else
			{
				cList.Add(strChars[i]);
			}
		}
		
		bool ret = false;
		outStr = new string(cList.ToArray());
        foreach (string tempWord in m_keywords)     //遍历敏感词库  
		{
			if(tempWord.Length > 0)
			{
				if (outStr.IndexOf(tempWord, StringComparison.CurrentCultureIgnoreCase) != -1)
				{  
				   // Regex.Escape makes the keyword match literally. Each occurrence becomes
				   // asterisks of the same length, so indices into the stripped string stay valid.
				   outStr = Regex.Replace(outStr, Regex.Escape(tempWord), GetStarString(tempWord.Length), RegexOptions.IgnoreCase); 
				   ret = true;
				}
			}
        }
		
		// Each removed symbol is inserted back at its original index. For example, "b.ad" with
		// symbol "." and keyword "bad" strips to "bad", masks to "***", then becomes "*.**".
		foreach(KeyValuePair<int, char> pair in NeedRetString)
		{
			outStr = outStr.Insert(pair.Key, pair.Value.ToString());
		}
		
		return ret;
    }
	
	string GetStarString(int len)
	{
		string lenStar = string.Empty;
		for(int i = 0; i < len; i ++)
		{
			lenStar += "*";
		}
		
		return lenStar;
	}
}
