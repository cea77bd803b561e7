using System.Drawing;
using System.Windows.Forms;

namespace GalteVex
{
    /// <summary>
    /// A PropertyGrid that exposes its tool bar and the title and description labels of its help
    /// pane. They are found among the grid's own child controls (the help pane is the control
    /// holding two labels, the bold one being the title), not by private field names, so the
    /// same code finds them in .NET's and in Mono's PropertyGrid.
    /// </summary>
    public class PropertyGridEx : PropertyGrid
    {
        private Image docCommentImage;

        public ToolStrip ToolStrip
        {
            get { return Find<ToolStrip>(this); }
        }

        public Label DocCommentTitle
        {
            get { return DocCommentLabel(true); }
        }

        public Label DocCommentDescription
        {
            get { return DocCommentLabel(false); }
        }

        /// <summary>
        /// An image shown behind the help pane; null shows none.
        /// </summary>
        public Image DocCommentImage
        {
            get { return docCommentImage; }
            set
            {
                docCommentImage = value;
                Control pane = DocCommentTitle.Parent;
                if (pane != null)
                    pane.BackgroundImage = value;
            }
        }

        private Label DocCommentLabel(bool pTitle)
        {
            Control pane = FindDocComment(this);
            Label found = null;
            foreach (Control child in pane.Controls)
            {
                Label label = child as Label;
                if (label == null)
                    continue;
                if (label.Font.Bold == pTitle)
                    return label;
                if (found == null)
                    found = label;
            }
            return found;
        }

        private static Control FindDocComment(Control pParent)
        {
            foreach (Control child in pParent.Controls)
            {
                int labels = 0;
                foreach (Control grandChild in child.Controls)
                    if (grandChild is Label)
                        labels++;
                if (labels >= 2)
                    return child;
                Control inner = FindDocComment(child);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        private static T Find<T>(Control pParent) where T : Control
        {
            foreach (Control child in pParent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
