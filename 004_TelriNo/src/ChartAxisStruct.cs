/*
 * Plain data holder for one chart axis's look, built from WinForms charting and System.Drawing
 * types: enablement, title, label style, line color, and major and minor grid settings.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

public struct ChartAxisStruct
{
    public AxisEnabled Enabled;
    public string Title;
    public Font TitleFont;
    public Color TitleForeColor;
    public int LabelStyleAngle;
    public bool LabelStyleEnabled;
    public Font LabelStyleFont;
    public Color LabelStyleForeColor;
    public Color LineColor;
    /// <summary>
    /// Major and minor grids each have their own enabled flag, color, dash style, width and
    /// interval, so they are set independently.
    /// </summary>
    public bool MajorGridEnabled;
    public Color MajorGridLineColor;
    public ChartDashStyle MajorGridLineDashStyle;
    public int MajorGridLineWidth;
    public double MajorGridLineInterval;
    public bool MinorGridEnabled;
    public Color MinorGridLineColor;
    public ChartDashStyle MinorGridLineDashStyle;
    public int MinorGridLineWidth;
    public double MinorGridLineInterval;
}
