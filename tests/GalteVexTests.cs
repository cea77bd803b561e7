/*
 * Calls the GalteVex chart and number helpers directly in this process and checks three things:
 * stored names turned into chart enum values, image paths accepted or refused, and text turned
 * into numbers. Each lookup has a fallback value, and the tests pin both the exact match and the
 * fallback.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using GalteVex;
using Xunit;

namespace Tests
{
    /// <summary>002 GalteVex: the rules that the chart files and the property panel rest on.</summary>
    public class GalteVexTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so no test sees another test's
        /// chart.
        /// </summary>
        private readonly LORVOFENChart chart = new LORVOFENChart();

        [Fact]
        public void StoredNamesMapToStylesAndEverythingElseToTheFallback()
        {
            // Matching is exact and case-sensitive. "Text" gives Text, but "text" misses and falls
            // back to All. A leading space, null, an empty string or an unlisted name such as
            // "Spline" or "Divot" falls back the same way.
            Assert.Equal(AntiAliasingStyles.Text, chart.GetAntiAliasingStyles("Text"));
            Assert.Equal(AntiAliasingStyles.All, chart.GetAntiAliasingStyles("text"));
            Assert.Equal(BorderSkinStyle.FrameTitle8, chart.GetBorderSkinStyle("FrameTitle8"));
            Assert.Equal(BorderSkinStyle.None, chart.GetBorderSkinStyle(" Emboss"));
            Assert.Equal(ChartDashStyle.NotSet, chart.GetChartDashStyle("NotSet"));
            Assert.Equal(ChartDashStyle.Solid, chart.GetChartDashStyle(null));
            Assert.Equal(SeriesChartType.Doughnut, chart.GetChartType("Doughnut"));
            Assert.Equal(SeriesChartType.Column, chart.GetChartType("Spline"));
            Assert.Equal(GradientStyle.VerticalCenter, chart.GetGradientStyle("VerticalCenter"));
            // "None" is a GradientStyle member yet still gets the fallback TopBottom, so the
            // accepted names are a fixed list rather than every enum name.
            Assert.Equal(GradientStyle.TopBottom, chart.GetGradientStyle("None"));
            Assert.Equal(ChartHatchStyle.ZigZag, chart.GetChartHatchStyle("ZigZag"));
            Assert.Equal(ChartHatchStyle.None, chart.GetChartHatchStyle("Divot"));
            Assert.Equal(ChartImageWrapMode.Scaled, chart.GetChartImageWrapMode("Scaled"));
            Assert.Equal(ChartImageWrapMode.Tile, chart.GetChartImageWrapMode(""));
            Assert.Equal(ContentAlignment.BottomRight, chart.GetContentAlignment("BottomRight"));
            Assert.Equal(ContentAlignment.TopCenter, chart.GetContentAlignment("Bottom"));
            Assert.Equal(Docking.Top, chart.GetDocking("Top"));
            Assert.Equal(Docking.Left, chart.GetDocking("top"));
            Assert.Equal(LightStyle.Realistic, chart.GetLightStyle("Realistic"));
            Assert.Equal(LightStyle.None, chart.GetLightStyle(null));
        }

        [Fact]
        public void CheckImageFileAcceptsOnlyExistingPicturesByTheirEnding()
        {
            string folder = Programs.NewFolder();
            string photo = Path.Combine(folder, "Photo.PNG"), text = Path.Combine(folder, "notes.txt");
            // The picture file holds plain text, so acceptance goes by the ending alone. The
            // upper-case ".PNG" shows that the ending is matched without regard to case.
            File.WriteAllText(photo, "not really a picture");
            File.WriteAllText(text, "");
            // An accepted picture returns 0 here. Null, empty, missing and non-picture paths all
            // return 1, and the .txt case does so even when 0 is passed last.
            Assert.Equal(0, chart.CheckImageFile(0, photo, 0));
            Assert.Equal(1, chart.CheckImageFile(0, null, 1));
            Assert.Equal(1, chart.CheckImageFile(0, "", 1));
            Assert.Equal(1, chart.CheckImageFile(0, Path.Combine(folder, "gone.jpg"), 1));
            Assert.Equal(1, chart.CheckImageFile(0, text, 0));
        }

        /// <summary>
        /// Spaces around digits are ignored, so " 7 " gives 7. Null and non-numeric text give 0
        /// rather than an exception.
        /// </summary>
        [Theory]
        [InlineData(" 7 ", 7, 7.0)]
        [InlineData(null, 0, 0.0)]
        [InlineData("abc", 0, 0.0)]
        public void TextToNumbersGivesZeroForEmptyOrBadText(string text, int asInt, double asDouble)
        {
            GalteVexity numbers = new GalteVexity();
            Assert.Equal(asInt, numbers.ConvertToInt(text));
            Assert.Equal(asDouble, numbers.ConvertToDouble(text));
        }
    }
}
