/*
 * Converts style names stored as strings back into Windows Forms chart enumeration values, and
 * checks whether an image file path can be used. Each Get method compares its argument with the
 * ToString names of the enum members it knows, in a fixed order, and returns the first match.
 * Anything else, including null, a misspelling or different casing, gets that method's fixed
 * fallback value. CheckImageFile returns 0 for an existing jpg, png, bmp or gif file and 1
 * otherwise, and can show a message box for an unsupported extension. No method reads shared
 * state, so calls can come in any order.
 */
using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.IO;

namespace GalteVex {
    /// <summary>
    /// Every conversion method depends only on its argument. The one field is never read by them,
    /// so a single instance can be reused for any number of lookups.
    /// </summary>
    public class LORVOFENChart {
        /// <summary>
        /// Holds the names of seven GradientStyle members, in the same order that GetGradientStyle
        /// tests them. Because each entry comes from ToString, each one equals a string that
        /// GetGradientStyle matches.
        /// </summary>
        private string[] GradientStyles = { GradientStyle.TopBottom.ToString(),
                                        GradientStyle.LeftRight.ToString(),
                                        GradientStyle.Center.ToString(),
                                        GradientStyle.DiagonalLeft.ToString(),
                                        GradientStyle.DiagonalRight.ToString(),
                                        GradientStyle.HorizontalCenter.ToString(),
                                        GradientStyle.VerticalCenter.ToString()
        };

        /// <summary>
        /// Maps an anti-aliasing name to AntiAliasingStyles using ordinal, case-sensitive string
        /// equality. For example, "Text" returns Text, while "text" or null falls through to the
        /// fallback.
        /// </summary>
        public AntiAliasingStyles GetAntiAliasingStyles(string pStyle) {
            if (pStyle == AntiAliasingStyles.All.ToString())
                return AntiAliasingStyles.All;
            if (pStyle == AntiAliasingStyles.Graphics.ToString())
                return AntiAliasingStyles.Graphics;
            if (pStyle == AntiAliasingStyles.None.ToString())
                return AntiAliasingStyles.None;
            if (pStyle == AntiAliasingStyles.Text.ToString())
                return AntiAliasingStyles.Text;

            // The fallback is All, the same value that an explicit "All" produces. Callers
            // therefore cannot tell an unknown name from a request for All.
            return AntiAliasingStyles.All;
        }

        /// <summary>
        /// Maps a border skin name to BorderSkinStyle. It checks the four basic looks first, then
        /// the six FrameThin frames, then the eight FrameTitle frames, and the first exact name
        /// match wins.
        /// </summary>
        public BorderSkinStyle GetBorderSkinStyle(string pStyle) {
            if (pStyle == BorderSkinStyle.None.ToString())
                return BorderSkinStyle.None;
            if (pStyle == BorderSkinStyle.Emboss.ToString())
                return BorderSkinStyle.Emboss;
            if (pStyle == BorderSkinStyle.Raised.ToString())
                return BorderSkinStyle.Raised;
            if (pStyle == BorderSkinStyle.Sunken.ToString())
                return BorderSkinStyle.Sunken;

            if (pStyle == BorderSkinStyle.FrameThin1.ToString())
                return BorderSkinStyle.FrameThin1;
            if (pStyle == BorderSkinStyle.FrameThin2.ToString())
                return BorderSkinStyle.FrameThin2;
            if (pStyle == BorderSkinStyle.FrameThin3.ToString())
                return BorderSkinStyle.FrameThin3;
            if (pStyle == BorderSkinStyle.FrameThin4.ToString())
                return BorderSkinStyle.FrameThin4;
            if (pStyle == BorderSkinStyle.FrameThin5.ToString())
                return BorderSkinStyle.FrameThin5;
            if (pStyle == BorderSkinStyle.FrameThin6.ToString())
                return BorderSkinStyle.FrameThin6;

            if (pStyle == BorderSkinStyle.FrameTitle1.ToString())
                return BorderSkinStyle.FrameTitle1;
            if (pStyle == BorderSkinStyle.FrameTitle2.ToString())
                return BorderSkinStyle.FrameTitle2;
            if (pStyle == BorderSkinStyle.FrameTitle3.ToString())
                return BorderSkinStyle.FrameTitle3;
            if (pStyle == BorderSkinStyle.FrameTitle4.ToString())
                return BorderSkinStyle.FrameTitle4;
            if (pStyle == BorderSkinStyle.FrameTitle5.ToString())
                return BorderSkinStyle.FrameTitle5;
            if (pStyle == BorderSkinStyle.FrameTitle6.ToString())
                return BorderSkinStyle.FrameTitle6;
            if (pStyle == BorderSkinStyle.FrameTitle7.ToString())
                return BorderSkinStyle.FrameTitle7;
            if (pStyle == BorderSkinStyle.FrameTitle8.ToString())
                return BorderSkinStyle.FrameTitle8;


            // Any unmatched name gives None, the same result as "None". A name like "FrameThin7"
            // is outside the list and also yields None.
            return BorderSkinStyle.None;
        }

        /// <summary>
        /// Maps a line dash name to ChartDashStyle. It covers the five dash patterns plus NotSet,
        /// compared exactly and case-sensitively.
        /// </summary>
        public ChartDashStyle GetChartDashStyle(string pStyle) {
            if (pStyle == ChartDashStyle.Dash.ToString())
                return ChartDashStyle.Dash;
            if (pStyle == ChartDashStyle.DashDot.ToString())
                return ChartDashStyle.DashDot;
            if (pStyle == ChartDashStyle.DashDotDot.ToString())
                return ChartDashStyle.DashDotDot;
            if (pStyle == ChartDashStyle.Dot.ToString())
                return ChartDashStyle.Dot;
            // "NotSet" gets its own branch because the fallback below is Solid, not NotSet.
            // Without this check, a stored "NotSet" would turn into a solid line.
            if (pStyle == ChartDashStyle.NotSet.ToString())
                return ChartDashStyle.NotSet;
            if (pStyle == ChartDashStyle.Solid.ToString())
                return ChartDashStyle.Solid;

            // An unknown or null name gives Solid, so a line is still drawn.
            return ChartDashStyle.Solid;
        }

        /// <summary>
        /// Recognises only six series types: Area, Bar, Column, Doughnut, Line and Pie. Any other
        /// SeriesChartType name, such as "Spline" or "StackedColumn", is not converted.
        /// </summary>
        public SeriesChartType GetChartType(string pType) {
            if (pType == SeriesChartType.Area.ToString())
                return SeriesChartType.Area;
            if (pType == SeriesChartType.Bar.ToString())
                return SeriesChartType.Bar;
            if (pType == SeriesChartType.Column.ToString())
                return SeriesChartType.Column;
            if (pType == SeriesChartType.Doughnut.ToString())
                return SeriesChartType.Doughnut;
            if (pType == SeriesChartType.Line.ToString())
                return SeriesChartType.Line;
            if (pType == SeriesChartType.Pie.ToString())
                return SeriesChartType.Pie;

            // Unrecognised, differently cased or null input becomes Column. For example, "pie"
            // returns Column rather than Pie, because the comparison is case-sensitive.
            return SeriesChartType.Column;

        }

        /// <summary>
        /// Maps a gradient name to GradientStyle, testing the same seven names listed in
        /// GradientStyles.
        /// </summary>
        public GradientStyle GetGradientStyle(string pStyle) {
            if (pStyle == GradientStyle.TopBottom.ToString())
                return GradientStyle.TopBottom;
            if (pStyle == GradientStyle.LeftRight.ToString())
                return GradientStyle.LeftRight;
            if (pStyle == GradientStyle.Center.ToString())
                return GradientStyle.Center;
            if (pStyle == GradientStyle.DiagonalLeft.ToString())
                return GradientStyle.DiagonalLeft;
            if (pStyle == GradientStyle.DiagonalRight.ToString())
                return GradientStyle.DiagonalRight;
            if (pStyle == GradientStyle.HorizontalCenter.ToString())
                return GradientStyle.HorizontalCenter;
            if (pStyle == GradientStyle.VerticalCenter.ToString())
                return GradientStyle.VerticalCenter;
            // Every other input ends here and returns TopBottom, including the name "None", which
            // is not in the tested list. So a stored "None" still draws a top-to-bottom gradient.
            return GradientStyle.TopBottom;

        }

        /// <summary>
        /// Maps a hatch pattern name to ChartHatchStyle by testing each listed member name in
        /// alphabetical order. Only exact, case-sensitive spellings match, so "percent50" does not
        /// map to Percent50.
        /// </summary>
        public ChartHatchStyle GetChartHatchStyle(string pStyle) {
            if (pStyle == ChartHatchStyle.BackwardDiagonal.ToString())
                return ChartHatchStyle.BackwardDiagonal;
            if (pStyle == ChartHatchStyle.Cross.ToString())
                return ChartHatchStyle.Cross;
            if (pStyle == ChartHatchStyle.DarkDownwardDiagonal.ToString())
                return ChartHatchStyle.DarkDownwardDiagonal;
            if (pStyle == ChartHatchStyle.DarkHorizontal.ToString())
                return ChartHatchStyle.DarkHorizontal;
            if (pStyle == ChartHatchStyle.DarkUpwardDiagonal.ToString())
                return ChartHatchStyle.DarkUpwardDiagonal;
            if (pStyle == ChartHatchStyle.DarkVertical.ToString())
                return ChartHatchStyle.DarkVertical;
            if (pStyle == ChartHatchStyle.DashedDownwardDiagonal.ToString())
                return ChartHatchStyle.DashedDownwardDiagonal;
            if (pStyle == ChartHatchStyle.DashedHorizontal.ToString())
                return ChartHatchStyle.DashedHorizontal;
            if (pStyle == ChartHatchStyle.DashedUpwardDiagonal.ToString())
                return ChartHatchStyle.DashedUpwardDiagonal;
            if (pStyle == ChartHatchStyle.DashedVertical.ToString())
                return ChartHatchStyle.DashedVertical;
            if (pStyle == ChartHatchStyle.DiagonalBrick.ToString())
                return ChartHatchStyle.DiagonalBrick;
            if (pStyle == ChartHatchStyle.DiagonalCross.ToString())
                return ChartHatchStyle.DiagonalCross;
            if (pStyle == ChartHatchStyle.DottedDiamond.ToString())
                return ChartHatchStyle.DottedDiamond;
            if (pStyle == ChartHatchStyle.DottedGrid.ToString())
                return ChartHatchStyle.DottedGrid;
            if (pStyle == ChartHatchStyle.ForwardDiagonal.ToString())
                return ChartHatchStyle.ForwardDiagonal;
            if (pStyle == ChartHatchStyle.Horizontal.ToString())
                return ChartHatchStyle.Horizontal;
            if (pStyle == ChartHatchStyle.HorizontalBrick.ToString())
                return ChartHatchStyle.HorizontalBrick;
            if (pStyle == ChartHatchStyle.LargeCheckerBoard.ToString())
                return ChartHatchStyle.LargeCheckerBoard;
            if (pStyle == ChartHatchStyle.LargeConfetti.ToString())
                return ChartHatchStyle.LargeConfetti;
            if (pStyle == ChartHatchStyle.LargeGrid.ToString())
                return ChartHatchStyle.LargeGrid;
            if (pStyle == ChartHatchStyle.LightDownwardDiagonal.ToString())
                return ChartHatchStyle.LightDownwardDiagonal;
            if (pStyle == ChartHatchStyle.LightHorizontal.ToString())
                return ChartHatchStyle.LightHorizontal;
            if (pStyle == ChartHatchStyle.LightUpwardDiagonal.ToString())
                return ChartHatchStyle.LightUpwardDiagonal;
            if (pStyle == ChartHatchStyle.LightVertical.ToString())
                return ChartHatchStyle.LightVertical;
            if (pStyle == ChartHatchStyle.NarrowHorizontal.ToString())
                return ChartHatchStyle.NarrowHorizontal;
            if (pStyle == ChartHatchStyle.NarrowVertical.ToString())
                return ChartHatchStyle.NarrowVertical;
            if (pStyle == ChartHatchStyle.None.ToString())
                return ChartHatchStyle.None;
            if (pStyle == ChartHatchStyle.OutlinedDiamond.ToString())
                return ChartHatchStyle.OutlinedDiamond;
            if (pStyle == ChartHatchStyle.Percent05.ToString())
                return ChartHatchStyle.Percent05;
            if (pStyle == ChartHatchStyle.Percent10.ToString())
                return ChartHatchStyle.Percent10;
            if (pStyle == ChartHatchStyle.Percent20.ToString())
                return ChartHatchStyle.Percent20;
            if (pStyle == ChartHatchStyle.Percent25.ToString())
                return ChartHatchStyle.Percent25;
            if (pStyle == ChartHatchStyle.Percent30.ToString())
                return ChartHatchStyle.Percent30;
            if (pStyle == ChartHatchStyle.Percent40.ToString())
                return ChartHatchStyle.Percent40;
            if (pStyle == ChartHatchStyle.Percent50.ToString())
                return ChartHatchStyle.Percent50;
            if (pStyle == ChartHatchStyle.Percent60.ToString())
                return ChartHatchStyle.Percent60;
            if (pStyle == ChartHatchStyle.Percent70.ToString())
                return ChartHatchStyle.Percent70;
            if (pStyle == ChartHatchStyle.Percent75.ToString())
                return ChartHatchStyle.Percent75;
            if (pStyle == ChartHatchStyle.Percent80.ToString())
                return ChartHatchStyle.Percent80;
            if (pStyle == ChartHatchStyle.Percent90.ToString())
                return ChartHatchStyle.Percent90;
            if (pStyle == ChartHatchStyle.Plaid.ToString())
                return ChartHatchStyle.Plaid;
            if (pStyle == ChartHatchStyle.Shingle.ToString())
                return ChartHatchStyle.Shingle;
            if (pStyle == ChartHatchStyle.SmallCheckerBoard.ToString())
                return ChartHatchStyle.SmallCheckerBoard;
            if (pStyle == ChartHatchStyle.SmallConfetti.ToString())
                return ChartHatchStyle.SmallConfetti;
            if (pStyle == ChartHatchStyle.SmallGrid.ToString())
                return ChartHatchStyle.SmallGrid;
            if (pStyle == ChartHatchStyle.SolidDiamond.ToString())
                return ChartHatchStyle.SolidDiamond;
            if (pStyle == ChartHatchStyle.Sphere.ToString())
                return ChartHatchStyle.Sphere;
            if (pStyle == ChartHatchStyle.Trellis.ToString())
                return ChartHatchStyle.Trellis;
            if (pStyle == ChartHatchStyle.Vertical.ToString())
                return ChartHatchStyle.Vertical;
            if (pStyle == ChartHatchStyle.Wave.ToString())
                return ChartHatchStyle.Wave;
            if (pStyle == ChartHatchStyle.Weave.ToString())
                return ChartHatchStyle.Weave;
            if (pStyle == ChartHatchStyle.WideDownwardDiagonal.ToString())
                return ChartHatchStyle.WideDownwardDiagonal;
            if (pStyle == ChartHatchStyle.WideUpwardDiagonal.ToString())
                return ChartHatchStyle.WideUpwardDiagonal;
            if (pStyle == ChartHatchStyle.ZigZag.ToString())
                return ChartHatchStyle.ZigZag;
            // An unknown or null name gives None, the same result as the explicit "None" branch
            // above, so no hatching is applied.
            return ChartHatchStyle.None;

        }

        /// <summary>
        /// Maps an image wrap name to ChartImageWrapMode. It covers Scaled, Unscaled, Tile and the
        /// three flipped tile modes.
        /// </summary>
        public ChartImageWrapMode GetChartImageWrapMode(string pMode) {
            if (pMode == ChartImageWrapMode.Scaled.ToString())
                return ChartImageWrapMode.Scaled;
            if (pMode == ChartImageWrapMode.Tile.ToString())
                return ChartImageWrapMode.Tile;
            if (pMode == ChartImageWrapMode.TileFlipX.ToString())
                return ChartImageWrapMode.TileFlipX;
            if (pMode == ChartImageWrapMode.TileFlipXY.ToString())
                return ChartImageWrapMode.TileFlipXY;
            if (pMode == ChartImageWrapMode.TileFlipY.ToString())
                return ChartImageWrapMode.TileFlipY;
            if (pMode == ChartImageWrapMode.Unscaled.ToString())
                return ChartImageWrapMode.Unscaled;
            // The fallback is Tile, which is also what "Tile" returns.
            return ChartImageWrapMode.Tile;
        }

        /// <summary>
        /// Compares the argument with the ToString names of DrawingContentAlignment members, but
        /// returns System.Drawing.ContentAlignment values with the same member names. Stored
        /// strings must therefore use those nine names, from TopLeft to BottomRight.
        /// </summary>
        public ContentAlignment GetContentAlignment(string pAlignment) {
            if (pAlignment == DrawingContentAlignment.BottomCenter.ToString())
                return ContentAlignment.BottomCenter;
            if (pAlignment == DrawingContentAlignment.BottomLeft.ToString())
                return ContentAlignment.BottomLeft;
            if (pAlignment == DrawingContentAlignment.BottomRight.ToString())
                return ContentAlignment.BottomRight;
            if (pAlignment == DrawingContentAlignment.MiddleCenter.ToString())
                return ContentAlignment.MiddleCenter;
            if (pAlignment == DrawingContentAlignment.MiddleLeft.ToString())
                return ContentAlignment.MiddleLeft;
            if (pAlignment == DrawingContentAlignment.MiddleRight.ToString())
                return ContentAlignment.MiddleRight;
            if (pAlignment == DrawingContentAlignment.TopCenter.ToString())
                return ContentAlignment.TopCenter;
            if (pAlignment == DrawingContentAlignment.TopLeft.ToString())
                return ContentAlignment.TopLeft;
            if (pAlignment == DrawingContentAlignment.TopRight.ToString())
                return ContentAlignment.TopRight;
            // The fallback is TopCenter, so an unknown name is indistinguishable from an explicit
            // "TopCenter".
            return ContentAlignment.TopCenter;

        }

        /// <summary>
        /// Maps a docking name to Docking by testing Bottom, Right and Top. "Left" has no branch of
        /// its own; it reaches the fallback below and gets the expected value.
        /// </summary>
        public Docking GetDocking(string pDock) {
            if (pDock == Docking.Bottom.ToString())
                return Docking.Bottom;
            if (pDock == Docking.Right.ToString())
                return Docking.Right;
            if (pDock == Docking.Right.ToString())
                return Docking.Right;
            if (pDock == Docking.Top.ToString())
                return Docking.Top;
            // Left is both the answer for "Left" and the result for any unknown or null input.
            return Docking.Left;

        }

        /// <summary>
        /// Maps a 3D lighting name to LightStyle. It matches None, Realistic and Simplistic
        /// exactly.
        /// </summary>
        public LightStyle GetLightStyle(string pLightStyle) {
            if (pLightStyle == LightStyle.None.ToString())
                return LightStyle.None;
            if (pLightStyle == LightStyle.Realistic.ToString())
                return LightStyle.Realistic;
            if (pLightStyle == LightStyle.Simplistic.ToString())
                return LightStyle.Simplistic;
            // An unmatched name gives None, the same as "None".
            return LightStyle.None;
        }

        /// <summary>
        /// Checks an image file path and returns 0 when it is usable and 1 when it is not. The file
        /// must exist and have a jpg, png, bmp or gif extension. A message box is shown only when
        /// pErrMsg is 1 and the file exists but has another extension. Empty, null or missing paths
        /// are rejected without a message.
        /// </summary>
        public int CheckImageFile(int pType, string pFile, int pErrMsg) {
            // Starts as rejected. Only the extension test below sets it to 0, so every path that
            // does not pass that test returns 1.
            int xError = 1;
            // The empty-string comparison runs first, but comparing null with "" is simply false,
            // so a null path still reaches the null check and returns 1 without throwing.
            if (pFile == "" || pFile == null)
                return 1;

            // A path that names no existing file, for example one that was deleted after being
            // saved, returns 1 here. No message is shown in that case, even when pErrMsg is 1.
            if (pFile != "" && !File.Exists(pFile))
                return 1;

            // The extension is lower-cased before comparison, so "Photo.JPG" is accepted.
            // "photo.jpeg" yields ".jpeg", matches none of the four values, and is rejected.
            if ((Path.GetExtension(pFile).ToLower() == ".jpg") ||
                (Path.GetExtension(pFile).ToLower() == ".png") ||
                (Path.GetExtension(pFile).ToLower() == ".bmp") ||
                (Path.GetExtension(pFile).ToLower() == ".gif"))
                xError = 0;
            else
                if (pErrMsg == 1)
                    MessageBox.Show("Image file format " + Path.GetExtension(pFile) +
                        " not support." + Environment.NewLine +
                        "Supported image file are jpg, png, bmp and gif");
            // Returns 0 for an accepted image and 1 for everything else. Callers check for 0
            // rather than treating the result as a boolean true/false.
            return xError;
        }
    }
}
