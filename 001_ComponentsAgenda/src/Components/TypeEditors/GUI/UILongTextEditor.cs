using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Components.TypeEditors.GUI
{
    /// <summary>
    ///     Éditeur d'un texte sur plusieurs lignes, dans une fenêtre
    /// </summary>
    public class UILongTextEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // on recupere le fourniseur de service
            IWindowsFormsEditorService svc = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (svc != null)
            {
                using (fr_LongText frm = new fr_LongText())
                {
                    frm.LongText = value as string;
                    // si on a bien click sur OK, le texte saisi
                    if (svc.ShowDialog(frm) == DialogResult.OK)
                        value = frm.LongText;
                }
            }
            return value;
        }
    }
}
