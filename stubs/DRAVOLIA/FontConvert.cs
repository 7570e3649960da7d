// Stand-in for DRAVOLIA.Utilities.FontConvert (DRAVOLIA utilities): converts Unicode Vietnamese text to
// the TCVN3 (ABC) single-byte encoding used by the .Vn fonts, each TCVN3 byte given as the char U+00xx.
// TCVN3 has codes for the small letters with marks and for the capitals Ă Â Ê Ô Ơ Ư Đ only; the other
// capitals with a tone mark take the code of the small letter, as in TCVN3 text (the capital .VnXxxH
// fonts draw those codes as capitals). Characters that are not Vietnamese letters are left as they are.
using System.Collections.Generic;
using System.Text;

namespace DRAVOLIA.Utilities.FontConvert
{
    public static class FontConvert
    {
        // Each group: the letter with grave, hook above, tilde, acute, dot below.
        private const string SmallToned =
            "àảãáạ" + "ằẳẵắặ" + "ầẩẫấậ" + "èẻẽéẹ" + "ềểễếệ" + "ìỉĩíị" +
            "òỏõóọ" + "ồổỗốộ" + "ờởỡớợ" + "ùủũúụ" + "ừửữứự" + "ỳỷỹýỵ";

        private const string CapitalToned =
            "ÀẢÃÁẠ" + "ẰẲẴẮẶ" + "ẦẨẪẤẬ" + "ÈẺẼÉẸ" + "ỀỂỄẾỆ" + "ÌỈĨÍỊ" +
            "ÒỎÕÓỌ" + "ỒỔỖỐỘ" + "ỜỞỠỚỢ" + "ÙỦŨÚỤ" + "ỪỬỮỨỰ" + "ỲỶỸÝỴ";

        private static readonly byte[] TonedCodes =
        {
            0xB5, 0xB6, 0xB7, 0xB8, 0xB9,   // a
            0xBB, 0xBC, 0xBD, 0xBE, 0xC6,   // ă
            0xC7, 0xC8, 0xC9, 0xCA, 0xCB,   // â
            0xCC, 0xCE, 0xCF, 0xD0, 0xD1,   // e
            0xD2, 0xD3, 0xD4, 0xD5, 0xD6,   // ê
            0xD7, 0xD8, 0xDC, 0xDD, 0xDE,   // i
            0xDF, 0xE1, 0xE2, 0xE3, 0xE4,   // o
            0xE5, 0xE6, 0xE7, 0xE8, 0xE9,   // ô
            0xEA, 0xEB, 0xEC, 0xED, 0xEE,   // ơ
            0xEF, 0xF1, 0xF2, 0xF3, 0xF4,   // u
            0xF5, 0xF6, 0xF7, 0xF8, 0xF9,   // ư
            0xFA, 0xFB, 0xFC, 0xFD, 0xFE    // y
        };

        private const string SmallPlain = "ăâêôơưđ";
        private const string CapitalPlain = "ĂÂÊÔƠƯĐ";

        private static readonly byte[] SmallPlainCodes = { 0xA8, 0xA9, 0xAA, 0xAB, 0xAC, 0xAD, 0xAE };
        private static readonly byte[] CapitalPlainCodes = { 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0xA7 };

        private static readonly Dictionary<char, char> Map = BuildMap();

        private static Dictionary<char, char> BuildMap()
        {
            Dictionary<char, char> map = new Dictionary<char, char>();
            for (int i = 0; i < TonedCodes.Length; i++)
            {
                map[SmallToned[i]] = (char)TonedCodes[i];
                map[CapitalToned[i]] = (char)TonedCodes[i];
            }
            for (int i = 0; i < SmallPlainCodes.Length; i++)
            {
                map[SmallPlain[i]] = (char)SmallPlainCodes[i];
                map[CapitalPlain[i]] = (char)CapitalPlainCodes[i];
            }
            return map;
        }

        public static string UniToAbc(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            // Letters typed with combining marks are composed first.
            string s = text.Normalize(NormalizationForm.FormC);
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                char abc;
                sb.Append(Map.TryGetValue(c, out abc) ? abc : c);
            }
            return sb.ToString();
        }
    }
}
