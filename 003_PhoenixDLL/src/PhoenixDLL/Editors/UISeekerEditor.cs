using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Editeur de la grille de propriétés : la valeur est choisie dans une fenêtre de recherche
    /// </summary>
    abstract class UISeekerEditor<Seeker> : UITypeEditor where Seeker : Form, new()
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A new seeker is built for each edit, hence the new() constraint. provider is not
            // used, so no editor service is needed.
            Seeker seeker = new Seeker();
            // la valeur retournée est celle sélectionnée
            if (seeker.ShowDialog() == DialogResult.OK)
                value = SelectedItem(seeker);
            // Dispose comes after SelectedItem has been read.
            seeker.Dispose();
            return value;
        }

        /// <summary>
        /// Called only when the dialog returned OK.
        /// </summary>
        protected abstract object SelectedItem(Seeker _Seeker);
    }
}
