// Stand-in for the CtrlCloneTst library, which no package registry serves: only the member that
// GestaoMesas calls, written from how Inicio uses the clones.
using System;
using System.Windows.Forms;

namespace CtrlCloneTst
{
    public static class ControlFactory
    {
        /// <summary>
        /// Appearance and layout properties copied from the template, where its type has them.
        /// </summary>
        private static readonly string[] copied =
        {
            "Size", "Location", "Anchor", "Cursor", "Font", "ForeColor", "BackColor", "BorderStyle",
            "Image", "SizeMode", "TextAlign", "Multiline", "MaxLength", "TabStop", "Enabled", "Visible", "Text"
        };

        /// <summary>
        /// A new control of the template's own type with the template's appearance and layout, and
        /// none of its event handlers. The caller names it, places it and adds it to a container.
        /// </summary>
        public static Control CloneCtrl(Control template)
        {
            Type type = template.GetType();
            Control clone = (Control)Activator.CreateInstance(type);

            foreach (string name in copied)
            {
                var property = type.GetProperty(name);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(clone, property.GetValue(template, null), null);
                }
            }

            return clone;
        }
    }
}
