using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace GalteVex
{
    /// <summary>
    /// A property editor that drops down a list of strList's strings, with selValue selected,
    /// and returns the one picked. The property's getter fills both static fields before the grid
    /// opens the editor.
    /// </summary>
    public class DropListSelector : UITypeEditor
    {
        public static string[] strList = new string[0];
        public static string selValue = "";

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = provider == null ? null
                : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
                return value;

            ListBox listBox = new ListBox { BorderStyle = BorderStyle.None, IntegralHeight = true };
            listBox.Items.AddRange(strList);
            listBox.SelectedItem = selValue;
            listBox.Height = listBox.ItemHeight * Math.Max(1, Math.Min(strList.Length, 12)) + 4;
            listBox.Click += delegate { editorService.CloseDropDown(); };
            editorService.DropDownControl(listBox);
            return listBox.SelectedItem != null ? listBox.SelectedItem.ToString() : value;
        }
    }
}
