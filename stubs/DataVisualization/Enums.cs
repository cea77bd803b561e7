// Stand-in for System.Windows.Forms.DataVisualization.Charting (see Chart.cs): the enums that
// GalteVex and TelriNo use, with the framework's member names and numbers, and only the members
// that they name.
namespace System.Windows.Forms.DataVisualization.Charting
{
    [Flags]
    public enum AntiAliasingStyles
    {
        None = 0,
        Text = 1,
        Graphics = 2,
        All = 3,
    }

    public enum AxisEnabled
    {
        Auto = 0,
        True = 1,
        False = 2,
    }

    public enum BorderSkinStyle
    {
        None = 0,
        Emboss = 1,
        Raised = 2,
        Sunken = 3,
        FrameThin1 = 4,
        FrameThin2 = 5,
        FrameThin3 = 6,
        FrameThin4 = 7,
        FrameThin5 = 8,
        FrameThin6 = 9,
        FrameTitle1 = 10,
        FrameTitle2 = 11,
        FrameTitle3 = 12,
        FrameTitle4 = 13,
        FrameTitle5 = 14,
        FrameTitle6 = 15,
        FrameTitle7 = 16,
        FrameTitle8 = 17,
    }

    public enum ChartDashStyle
    {
        NotSet = 0,
        Dash = 1,
        DashDot = 2,
        DashDotDot = 3,
        Dot = 4,
        Solid = 5,
    }

    public enum ChartHatchStyle
    {
        None = 0,
        BackwardDiagonal = 1,
        Cross = 2,
        DarkDownwardDiagonal = 3,
        DarkHorizontal = 4,
        DarkUpwardDiagonal = 5,
        DarkVertical = 6,
        DashedDownwardDiagonal = 7,
        DashedHorizontal = 8,
        DashedUpwardDiagonal = 9,
        DashedVertical = 10,
        DiagonalBrick = 11,
        DiagonalCross = 12,
        /// <summary>
        /// The numbers keep the framework's values, so 13 is skipped. Casting 13 to this enum gives
        /// a value that has no name in this stub.
        /// </summary>
        DottedDiamond = 14,
        DottedGrid = 15,
        ForwardDiagonal = 16,
        Horizontal = 17,
        HorizontalBrick = 18,
        LargeCheckerBoard = 19,
        LargeConfetti = 20,
        LargeGrid = 21,
        LightDownwardDiagonal = 22,
        LightHorizontal = 23,
        LightUpwardDiagonal = 24,
        LightVertical = 25,
        NarrowHorizontal = 26,
        NarrowVertical = 27,
        OutlinedDiamond = 28,
        Percent05 = 29,
        Percent10 = 30,
        Percent20 = 31,
        Percent25 = 32,
        Percent30 = 33,
        Percent40 = 34,
        Percent50 = 35,
        Percent60 = 36,
        Percent70 = 37,
        Percent75 = 38,
        Percent80 = 39,
        Percent90 = 40,
        Plaid = 41,
        Shingle = 42,
        SmallCheckerBoard = 43,
        SmallConfetti = 44,
        SmallGrid = 45,
        SolidDiamond = 46,
        Sphere = 47,
        Trellis = 48,
        Vertical = 49,
        Wave = 50,
        Weave = 51,
        WideDownwardDiagonal = 52,
        WideUpwardDiagonal = 53,
        ZigZag = 54,
    }

    public enum ChartImageAlignmentStyle
    {
        TopLeft = 0,
        Top = 1,
        TopRight = 2,
        Right = 3,
        BottomRight = 4,
        Bottom = 5,
        BottomLeft = 6,
        Left = 7,
        Center = 8,
    }

    public enum ChartImageFormat
    {
        Jpeg = 0,
        Png = 1,
        Bmp = 2,
        Tiff = 3,
        Gif = 4,
        Emf = 5,
    }

    public enum ChartImageWrapMode
    {
        Tile = 0,
        TileFlipX = 1,
        TileFlipY = 2,
        TileFlipXY = 3,
        Unscaled = 4,
        Scaled = 100,
    }

    public enum Docking
    {
        Top = 0,
        Right = 1,
        Bottom = 2,
        Left = 3,
    }

    public enum GradientStyle
    {
        None = 0,
        LeftRight = 1,
        TopBottom = 2,
        Center = 3,
        DiagonalLeft = 4,
        DiagonalRight = 5,
        HorizontalCenter = 6,
        VerticalCenter = 7,
    }

    public enum LightStyle
    {
        None = 0,
        Simplistic = 1,
        Realistic = 2,
    }

    public enum SeriesChartType
    {
        Line = 3,
        Bar = 7,
        Column = 10,
        Area = 13,
        Pie = 17,
        Doughnut = 18,
    }
}
