/*
 * Holds one localized game string in fourteen languages as serializable public fields, with lookup
 * by position or by column code. The constructor trims every text before storing it. The positions
 * used by the indexer and GetStringDataByIndex follow the same language order as the constructor
 * parameters and ToString. Both lookups return an empty string rather than throwing when the index
 * or code is unknown.
 */
using System;
using System.Collections.Generic;

namespace Google2u
{
    [System.Serializable]
    public class GameRow : IGoogle2uRow
    {
        /// <summary>
        /// Fields are named after language columns, and their order here is the order behind
        /// indexes 0 to 13.
        /// </summary>
        public string _EN;
        public string _SP;
        public string _FR;
        public string _pt_BR;
        public string _RU;
        public string _CN_Simplified;
        public string _CN_Taiwan;
        public string _CN_HongKong;
        public string _JPN;
        public string _GER;
        public string _ITA;
        public string _KOR;
        public string _THAI;
        public string _MY;
        
		private static System.Collections.Generic.Dictionary<string,int> fq;
      
        /// <summary>
        /// Every text argument must be non-null, since Trim is called on each. Leading and trailing
        /// whitespace is removed, so " Hello " is stored as "Hello".
        /// </summary>
        public GameRow(string __ID, string __EN, string __SP, string __FR, string __pt_BR, string __RU, string __CN_Simplified, string __CN_Taiwan, string __CN_HongKong, string __JPN, string __GER, string __ITA, string __KOR, string __THAI, string __MY)
        {
            _EN = __EN.Trim();
            _SP = __SP.Trim();
            _FR = __FR.Trim();
            _pt_BR = __pt_BR.Trim();
            _RU = __RU.Trim();
            _CN_Simplified = __CN_Simplified.Trim();
            _CN_Taiwan = __CN_Taiwan.Trim();
            _CN_HongKong = __CN_HongKong.Trim();
            _JPN = __JPN.Trim();
            _GER = __GER.Trim();
            _ITA = __ITA.Trim();
            _KOR = __KOR.Trim();
            _THAI = __THAI.Trim();
            _MY = __MY.Trim();
        }

		/// <summary>
		/// Must equal the number of cases in GetStringDataByIndex. Adding a language means updating
		/// the constructor, both switches, ToString and this count together.
		/// </summary>
		public int Length
		{
			get{ return 14; } // number of fields
		}

        public string this[int i]
        {
			get{return GetStringDataByIndex(i);}
        }

        /// <summary>
        /// Any index outside 0 to 13 falls to the default case, so GetStringDataByIndex(14) or
        /// GetStringDataByIndex(-1) returns an empty string instead of throwing.
        /// </summary>
        public string GetStringDataByIndex(int index)
        {            
            string value = string.Empty;
            switch (index)
            {
                case 0: value = _EN.ToString(); break;
                case 1: value = _SP.ToString(); break;
                case 2: value = _FR.ToString(); break;
                case 3: value = _pt_BR.ToString(); break;
                case 4: value = _RU.ToString(); break;
                case 5: value = _CN_Simplified.ToString(); break;
                case 6: value = _CN_Taiwan.ToString(); break;
                case 7: value = _CN_HongKong.ToString(); break;
                case 8: value = _JPN.ToString(); break;
                case 9: value = _GER.ToString(); break;
                case 10: value = _ITA.ToString(); break;
                case 11: value = _KOR.ToString(); break;
                case 12: value = _THAI.ToString(); break;
                case 13: value = _MY.ToString(); break;
                default: break;
            }
          return value;



        }

        /// <summary>
        /// Keys are the field names without the leading underscore and are matched
        /// case-sensitively, so "pt_BR" returns _pt_BR while "PT_BR" or "en" returns an empty
        /// string.
        /// </summary>
        public string GetStringData(string colID)
        {
			string value = string.Empty;
            switch (colID)
            {
                case "EN": value = _EN.ToString(); break;
                case "SP": value = _SP.ToString(); break;
                case "FR": value = _FR.ToString(); break;
                case "pt_BR": value = _pt_BR.ToString(); break;
                case "RU": value = _RU.ToString(); break;
                case "CN_Simplified": value = _CN_Simplified.ToString(); break;
                case "CN_Taiwan": value = _CN_Taiwan.ToString(); break;
                case "CN_HongKong": value = _CN_HongKong.ToString(); break;
                case "JPN": value = _JPN.ToString(); break;
                case "GER": value = _GER.ToString(); break;
                case "ITA": value = _ITA.ToString(); break;
                case "KOR": value = _KOR.ToString(); break;
                case "THAI": value = _THAI.ToString(); break;
                case "MY": value = _MY.ToString(); break;
                default: break;
            }
		return value;



        }

        /// <summary>
        /// Produces every language as {CODE : text} pairs separated by spaces, e.g. "{EN : Hi} {SP
        /// : Hola} ...", with a trailing space after the last pair.
        /// </summary>
        public override string ToString()
        {
            string value = string.Empty;
            value += "{EN : " + _EN.ToString() + "} ";
            value += "{SP : " + _SP.ToString() + "} ";
            value += "{FR : " + _FR.ToString() + "} ";
            value += "{pt_BR : " + _pt_BR.ToString() + "} ";
            value += "{RU : " + _RU.ToString() + "} ";
            value += "{CN_Simplified : " + _CN_Simplified.ToString() + "} ";
            value += "{CN_Taiwan : " + _CN_Taiwan.ToString() + "} ";
            value += "{CN_HongKong : " + _CN_HongKong.ToString() + "} ";
            value += "{JPN : " + _JPN.ToString() + "} ";
            value += "{GER : " + _GER.ToString() + "} ";
            value += "{ITA : " + _ITA.ToString() + "} ";
            value += "{KOR : " + _KOR.ToString() + "} ";
            value += "{THAI : " + _THAI.ToString() + "} ";
            value += "{MY : " + _MY.ToString() + "} ";
            return value;
        }
    }
}
