/*
 * A PropertyGrid editor that opens the doctor search form modally and returns the doctor chosen in
 * it. EditValue runs only when the grid provides an editor service. On OK both the returned value
 * and the dm field take the seeker's SelectedItem, and any other result gives back the incoming
 * value unchanged. ToString then shows the last doctor chosen.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using PhoenixDLL.GUI.Seekers;
using System.Windows.Forms.Design;
using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.Editors
{
    class UIDoctorEditor : UITypeEditor
    {
        protected DoctorManager dm;

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal style makes the grid show a "..." button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                // on recupere le fourniseur de service
                IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (svc != null)
                {
                    // On recupere le controle a afficher
                    fr_DoctorSeeker seeker = new fr_DoctorSeeker();

                    // Afficher la form
                    System.Windows.Forms.DialogResult result = seeker.ShowDialog();
                    // si on a bien click sur OK
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        // la valeur retournée doit etre le médecin sélectionné
                        value = seeker.SelectedItem;
                        dm = seeker.SelectedItem;

                    }
                    // The form is disposed after its SelectedItem has been read, whatever the
                    // dialog result.
                    seeker.Dispose();
                }
            }
            // retourner la valeur
            return value;
        }
       
        public override string ToString()
        {           
                // Until a doctor has been chosen, this falls back to the base type name.
                return dm == null ? base.ToString() : dm.Prenom + " " + dm.Nom.ToString();
        }

    }
}
