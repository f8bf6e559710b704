/*
 * Static checks for names, ID card numbers and mobile numbers. Each returns false for text that is
 * present but malformed.
 */
using System;
using System.Text.RegularExpressions;

namespace BrateTro
{
    /// <summary>
    /// 输入校验
    /// </summary>
    public class Validation
    {
        /// <summary>
        /// 姓名：汉字（可含间隔号·）或英文字母与空格
        /// </summary>
        public static bool CheckName(string name)
        {
            // Matches either Chinese characters in U+4E00–U+9FA5, with parts joined by single "·",
            // or Latin words separated by single spaces. An empty string, leading or trailing
            // spaces, or mixed scripts fail.
            return Regex.IsMatch(name, @"^([\u4e00-\u9fa5]+(·[\u4e00-\u9fa5]+)*|[A-Za-z]+( [A-Za-z]+)*)$");
        }

        /// <summary>
        /// 身份证号：15 位，或 18 位且校验位正确；出生日期须为有效日期
        /// </summary>
        public static bool CheckIDCard(string id)
        {
            string birth;
            // For 15 digits, "19" is put in front of digits 7–12, so "800101" gives 19800101; for
            // 18 characters, digits 7–14 are used as they are.
            if (Regex.IsMatch(id, @"^\d{15}$"))
                birth = "19" + id.Substring(6, 6);
            else if (Regex.IsMatch(id, @"^\d{17}[\dXx]$"))
                birth = id.Substring(6, 8);
            else
                return false;
            DateTime date;
            // Rejects impossible dates such as month 13 or 30 February.
            if (!DateTime.TryParseExact(birth, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date))
                return false;
            if (id.Length == 15)
                return true;
            // Each of the first 17 digits is multiplied by its weight and summed. The sum mod 11
            // indexes the check-character string, so remainder 0 expects '1' and remainder 2
            // expects 'X'; lowercase x passes because of ToUpper.
            int[] weight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = 0;
            for (int i = 0; i < 17; i++)
                sum += (id[i] - '0') * weight[i];
            return "10X98765432"[sum % 11] == char.ToUpper(id[17]);
        }

        /// <summary>
        /// 手机号：1 开头的 11 位数字
        /// </summary>
        public static bool CheckMobliePhone(string phone)
        {
            // 11 digits with a second digit from 3 to 9, so a number starting 12 fails.
            return Regex.IsMatch(phone, @"^1[3-9]\d{9}$");
        }
    }
}
