using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace GalteVex
{
    /// <summary>
    /// A text property that the property grid edits by picking from a fixed list of values.
    /// </summary>
    public abstract class StringListConverter : StringConverter
    {
        private readonly string[] values;
        private readonly bool exclusive;

        protected StringListConverter(string[] pValues, bool pExclusive = true)
        {
            values = pValues;
            exclusive = pExclusive;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return exclusive;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(values);
        }
    }

    /// <summary>Axis enabled: True or False.</summary>
    public class BarChartAxisEnabledConverter : StringListConverter
    {
        public BarChartAxisEnabledConverter() : base(Enum.GetNames(typeof(BarChartAxisEnabled))) { }
    }

    /// <summary>Label and tooltip formats of bar, column and line series.</summary>
    public class BarChartLabelFormatConverter : StringListConverter
    {
        public BarChartLabelFormatConverter() : base(Enum.GetNames(typeof(BarChartLabelFormat))) { }
    }

    /// <summary>Where a bar's value label stands.</summary>
    public class BarChartLabelStyleConverter : StringListConverter
    {
        public BarChartLabelStyleConverter() : base(Enum.GetNames(typeof(BarChartLabelStyle))) { }
    }

    /// <summary>The chart's DrawingStyle values for bars and columns.</summary>
    public class BarChartDrawingStyleConverter : StringListConverter
    {
        public BarChartDrawingStyleConverter() : base(new[] { "Default", "Cylinder", "Emboss", "LightToDark", "Wedge" }) { }
    }

    /// <summary>A bar's width relative to its interval, 0.1 to 2; other values may be typed.</summary>
    public class BarChartPointWidthConverter : StringListConverter
    {
        public BarChartPointWidthConverter() : base(new[] { "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0", "1.5", "2.0" }, false) { }
    }

    /// <summary>Pie and doughnut drawing styles.</summary>
    public class PieChartDrawingStyleConverter : StringListConverter
    {
        public PieChartDrawingStyleConverter() : base(Enum.GetNames(typeof(PieChartDrawStyle))) { }
    }

    /// <summary>Label and tooltip formats of pie and doughnut points.</summary>
    public class PieChartLabelFormatConverter : StringListConverter
    {
        public PieChartLabelFormatConverter() : base(Enum.GetNames(typeof(PieChartLabelFormat))) { }
    }

    /// <summary>The chart's PieLabelStyle values.</summary>
    public class PieChartLabelStyleConverter : StringListConverter
    {
        public PieChartLabelStyleConverter() : base(new[] { "Inside", "Outside", "Disabled" }) { }
    }

    /// <summary>A colour kept as its name: the named colours, system colours left out.</summary>
    public class ColorConverter : StringListConverter
    {
        public ColorConverter() : base(ColorNames()) { }

        private static string[] ColorNames()
        {
            ArrayList names = new ArrayList();
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (!color.IsSystemColor && color.A == 255)
                    names.Add(color.Name);
            }
            return (string[])names.ToArray(typeof(string));
        }
    }

    /// <summary>The nine title alignments of DrawingContentAlignment, as ContentAlignment.</summary>
    public class DrawingContentAlignmentConverter : EnumConverter
    {
        public DrawingContentAlignmentConverter() : base(typeof(ContentAlignment)) { }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList values = new ArrayList();
            foreach (DrawingContentAlignment alignment in Enum.GetValues(typeof(DrawingContentAlignment)))
                values.Add((ContentAlignment)(int)alignment);
            return new StandardValuesCollection(values);
        }
    }

    /// <summary>
    /// A font edited through its name, size and style flags only; the unit and GDI settings are
    /// left out of the grid.
    /// </summary>
    public class FilteredFontConverter : FontConverter
    {
        private static readonly string[] Shown = { "Name", "Size", "Bold", "Italic", "Underline", "Strikeout" };

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection all = base.GetProperties(context, value, attributes);
            PropertyDescriptorCollection shown = new PropertyDescriptorCollection(null);
            foreach (string name in Shown)
                if (all != null && all[name] != null)
                    shown.Add(all[name]);
            return shown;
        }
    }
}
