using System.Text;

/// <summary>
/// Pinyin of Chinese text for sorting by pronunciation: each common (GB2312 level-1) character
/// becomes the initial of its pinyin; level-1 characters are stored in pinyin order, so the first
/// code of each initial bounds its range. Other characters are kept as they are.
/// </summary>
public static class PinYin
{
    private const string INITIALS = "ABCDEFGHJKLMNOPQRSTWXYZ";
    private static readonly int[] FIRST_CODES =
    {
        0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
        0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1,
    };
    private const int LAST_CODE = 0xD7F9;

    private static Encoding _gb2312;

    public static string StrConvertToPinyin(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return str;
        }
        if (_gb2312 == null)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            _gb2312 = Encoding.GetEncoding("gb2312");
        }

        StringBuilder sb = new StringBuilder(str.Length);
        char[] one = new char[1];
        for (int i = 0; i < str.Length; ++i)
        {
            one[0] = str[i];
            byte[] bytes = _gb2312.GetBytes(one);
            int code = bytes.Length == 2 ? (bytes[0] << 8) | bytes[1] : 0;
            if (code < FIRST_CODES[0] || code > LAST_CODE)
            {
                sb.Append(str[i]);
                continue;
            }
            int idx = FIRST_CODES.Length - 1;
            while (code < FIRST_CODES[idx])
            {
                --idx;
            }
            sb.Append(INITIALS[idx]);
        }
        return sb.ToString();
    }
}
