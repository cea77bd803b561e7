/// <summary>
/// Carries a header-skip flag and an integer CSV data format.
/// </summary>
public struct ChartSetting
{
    public bool skipHeader;
    public int CSVDataFormat;
}
