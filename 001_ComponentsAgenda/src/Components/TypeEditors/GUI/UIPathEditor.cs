/*
 * Lets a property grid pick an existing file with an open-file dialog; the chosen path becomes the
 * new value, and a cancelled dialog returns the old value unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Components.TypeEditors.GUI
{
    /// <summary>
    ///     Éditeur du chemin d'un fichier existant
    /// </summary>
    public class UIPathEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // No editor service is requested here, so the dialog is shown directly and a null
            // provider is never used.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The dialog refuses names of files that do not exist.
                dialog.CheckFileExists = true;
                dialog.FileName = value as string;
                dialog.Filter = "Tous les fichiers (*.*)|*.*";
                // si on a bien click sur OK, le fichier choisi
                if (dialog.ShowDialog() == DialogResult.OK)
                    value = dialog.FileName;
            }
            return value;
        }
    }
}
