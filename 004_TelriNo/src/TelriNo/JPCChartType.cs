namespace TelriNo
{
    /// <summary>
    /// The chart types, numbered as the int chart type that chartData.charttype and the chart
    /// files store. 6 to 9 are kept only so older files still load.
    /// </summary>
    public enum JPCChartType
    {
        COLUMN2D = 1,
        PIE = 2,
        COLUMN = 3,
        DOUGHTNUT = 4,
        BAR = 5,
        PIE_100 = 6,
        Scatter = 7,
        BUBBLE = 8,
        DOUGHTNUT_100 = 9,
        LINE = 10,
        COMBO_COLUMN_LINE = 50
    }
}
