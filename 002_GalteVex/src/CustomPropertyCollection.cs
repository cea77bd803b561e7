using System.Collections;

namespace GalteVex
{
    /// <summary>
    /// One collection of custom properties; CustomPropertyCollectionSet holds these.
    /// </summary>
    public class CustomPropertyCollection : CollectionBase
    {
    }

    /// <summary>
    /// The details of a colour change, handed to a ColorChangedHandler.
    /// </summary>
    public class ColorChangeArgs : System.EventArgs
    {
    }
}
