namespace General
{
    // Localisation helper: texts come as "English_中文" pairs, and the user's UI language picks a half.
    public static class Local
    {
        public const int LCID_CHINESE = 2052;   //zh-CN

        public static int GetLCID()
        {
            return System.Globalization.CultureInfo.CurrentUICulture.LCID;
        }

        // The part after the first '_' for Chinese, the part before it otherwise; a text with no '_'
        // is the same in both languages.
        public static string Text(string sText, int nLCID)
        {
            int i = sText.IndexOf('_');
            if(i < 0)
                return sText;

            return nLCID == LCID_CHINESE ? sText.Substring(i + 1) : sText.Substring(0, i);
        }
    }
}
