using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Components.Agenda.Frame;

namespace Components.TypeEditors.GUI
{
    /// <summary>
    ///     Éditeur d'une heure écrite en texte (lisible par DateTime.Parse), par fr_HourSelector
    /// </summary>
    public class UIHourEditor : UITypeEditor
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
                using (fr_HourSelector frm = new fr_HourSelector())
                {
                    DateTime hour;
                    if (DateTime.TryParse(value as string, out hour))
                        frm.SelectedHour = hour;
                    // si on a bien click sur OK, l'heure choisie en texte court ("08:30")
                    if (svc.ShowDialog(frm) == DialogResult.OK)
                        value = frm.SelectedHour.ToShortTimeString();
                }
            }
            return value;
        }
    }
}
