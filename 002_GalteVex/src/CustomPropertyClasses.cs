/*
 * Keeps an ordered, typed list of CustomPropertyCollection objects in the inner List that
 * CollectionBase provides, and declares the option sets for bar charts, pie charts and title
 * placement. Items go in through either Add overload, are read or replaced by index, and can be
 * copied out as a typed array. The enums only name choices: each member has an explicit integer
 * value.
 */
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace GalteVex
{
    //====================================
    //Define custom property collection set
    //====================================
    public class CustomPropertyCollectionSet : CollectionBase
    {
        #region "Public methods"
        /// <summary>
        /// Returns the index that List.Add reports, which is the position of the new element at the
        /// end of the set.
        /// </summary>
        public virtual int Add(CustomPropertyCollection value)
        {
            return List.Add(value);
        }
        /// <summary>
        /// Appends a new, empty collection and returns its index, so the caller can fill it through
        /// the indexer.
        /// </summary>
        public virtual int Add()
        {
            return List.Add(new CustomPropertyCollection());
        }
        public virtual CustomPropertyCollection this[int index]
        {
            // The cast expects each stored element to be a CustomPropertyCollection.
            get { return ((CustomPropertyCollection)List[index]); }
            set { List[index] = value; }
        }
        /// <summary>
        /// convert the set to an array
        /// </summary>
        public virtual object ToArray()
        {
            // Copies the elements in order. An empty set yields an empty array.
            ArrayList arrayList = new ArrayList();
            arrayList.AddRange(List);

            // Produces a CustomPropertyCollection[] but returns it typed as object, so callers
            // must cast it back.
            return arrayList.ToArray(typeof(CustomPropertyCollection));
        }
        #endregion
    }
    //====================================
    //Define Bar Chart Properties
    //====================================

    public enum BarChartAxisEnabled
    {
        /// <summary>
        /// True is 0, so a field of this type that is never set reads as True.
        /// </summary>
        True = 0,
        False = 1
    }
    public enum BarChartOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }
    public enum BarChartLabelFormat
    {
        Percentage = 0,
        Value1 = 1,
        Value2 = 2,
        ValuePercentage1 = 3,
        ValuePercentage2 = 4,
        Disabled = 5,
        Y_Values_All_0 = 6,
        Y_Values_All_00 = 7,
        Y_Percent_100 = 8,
        Y_Value_0__Y_Percent_100 = 9,
        Y_Value_0_0__Y_Percent_100 = 10,
        No_Labels = 11
    }
    public enum BarChartLabelStyle
    {
        Outside = 0,
        Left = 1,
        Right = 2,
        Center = 3,
        Auto = 4,
        Inside = 5
    }


    /// <summary>
    /// The nine positions of a title, named and numbered as System.Drawing.ContentAlignment.
    /// </summary>
    public enum DrawingContentAlignment
    {
        /// <summary>
        /// Each value is a separate power of two, so a cast to ContentAlignment gives the same
        /// position.
        /// </summary>
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomLeft = 256,
        BottomCenter = 512,
        BottomRight = 1024
    }


    //====================================
    //Define Pie Chart Properties
    //====================================
    public enum PieChartDrawStyle
    {
        SoftEdge = 0,
        Concave = 1,
        Default = 2
    }
    public enum PieChartLabelFormat
    {
        Label = 0,
        LabelPercentage = 1,
        LabelValue1 = 2,
        LabelValue2 = 3,
        Percentage = 4,
        Value1 = 5,
        Value2 = 6,
        ValuePercentage1 = 7,
        ValuePercentage2 = 8,
        Default = 9,
        LabelText_Percent = 10,
        LabelText_Value0 = 11,
        LabelText_Value00 = 12,
        Percent = 13,
        Value0 = 14,
        Value00 = 15,
        Value0_Percent = 16,
        Value00_Percent = 17
    }

}
