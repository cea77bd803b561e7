namespace GalteVex
{
    /// <summary>
    /// Text-to-number conversions for values read from chart and list files and from the grid.
    /// Empty, missing or unreadable text gives 0, so a bad value never stops a file from loading.
    /// </summary>
    public class GalteVexity
    {
        public int ConvertToInt(string pText)
        {
            int value;
            if (pText == null || !int.TryParse(pText.Trim(), out value))
                return 0;
            return value;
        }

        public double ConvertToDouble(string pText)
        {
            double value;
            if (pText == null || !double.TryParse(pText.Trim(), out value))
                return 0;
            return value;
        }
    }
}
