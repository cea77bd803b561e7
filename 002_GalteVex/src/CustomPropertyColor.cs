/*
 * Defines the callback signature used for color-change notifications.
 */
using System.Windows.Forms;
using System.Drawing.Design;
namespace GalteVex
{
    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);
}
