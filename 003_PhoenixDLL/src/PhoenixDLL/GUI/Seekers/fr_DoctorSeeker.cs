/*
 * Lets the user pick a doctor by surname, first name and specialty, with matches shown in the grid
 * inherited from fr_RootSeeker. Every text edit or specialty change calls RefreshDGV, which starts
 * a new ThreadDoctor worker with the current criteria. A double-click copies the selected row into
 * vDoctorManager, exposed as SelectedItem, and closes with OK. The "Sans Médecin" button instead
 * sets SelectedItem.ID to Value.NULL. Add and delete open fr_DoctorManager and reload the grid
 * only when that dialog returns OK.
 */
using System;
using System.Windows.Forms;

using PhoenixDLL.Class;
using PhoenixDLL.Class.Interface;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI;
using PhoenixDLL.GUI.Managers;
using System.Threading;

namespace PhoenixDLL.GUI.Seekers
{
    public partial class fr_DoctorSeeker : PhoenixDLL.GUI.Seekers.Root.fr_RootSeeker
    {
        #region ... variables membres ...

        /// <summary>
        /// Filled by ExecuteDoubleClick or marked by Event_NoneDoctor. Callers read it through
        /// SelectedItem after the form returns OK.
        /// </summary>
        private DoctorManager vDoctorManager = new DoctorManager();

        #endregion

        #region ... methodes ...

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public fr_DoctorSeeker()
        {
            InitializeComponent();

            // Makes the base form's delete menu entry visible, which leads to ExecuteDel.
            tsMenu_Del.Visible = true;
        }

        /// <summary>
        /// évenement lorsque le texte de la TextBox change
        /// </summary>
        private void Event_TextChanged(object sender, EventArgs e)
        {
            this.RefreshDGV();
        }

        /// <summary>
        /// évenement qui se produit lorsque l'on change la spécialité recherchée
        /// </summary>
        private void Event_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons use this handler. Switching specialty unchecks one button and
            // checks the other, so a single switch raises CheckedChanged twice and starts two
            // searches.
            this.RefreshDGV();
        }

        /// <summary>
        /// évenement qui se produit lorsque l'on clique sur le bouton sans médecin
        /// </summary>
        private void Event_NoneDoctor(object sender, EventArgs e)
        {
            // Only the ID changes here; the other fields keep their earlier values. Setting
            // DialogResult on a form shown with ShowDialog also closes it.
            SelectedItem.ID = Value.NULL;
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Fonction qui vérifie si l'on a choisi un médecin et on ferme la fiche
        /// </summary>
        protected override void ExecuteDoubleClick()
        {
            // Each column is copied only when it is not DBNull, so an empty Fax or Ville cell
            // leaves that field at its previous value. The cell names must match the columns the
            // search puts in the grid.
            if (dgv_Results.SelectedRows.Count != 0)
            {
                if (!dgv_Results.SelectedRows[0].Cells["Adresse"].Value.Equals(DBNull.Value))
                    vDoctorManager.Adresse = (string)dgv_Results.SelectedRows[0].Cells["Adresse"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["CodePostal"].Value.Equals(DBNull.Value))
                    vDoctorManager.CodePostal = (string)dgv_Results.SelectedRows[0].Cells["CodePostal"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Fax"].Value.Equals(DBNull.Value))
                    vDoctorManager.Fax = (string)dgv_Results.SelectedRows[0].Cells["Fax"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["id_Medecin"].Value.Equals(DBNull.Value))
                    vDoctorManager.ID = (int)dgv_Results.SelectedRows[0].Cells["id_Medecin"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Homeopathe"].Value.Equals(DBNull.Value))
                    vDoctorManager.IsHomeo = (bool)dgv_Results.SelectedRows[0].Cells["Homeopathe"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["MedecinTraitant"].Value.Equals(DBNull.Value))
                    vDoctorManager.IsMedecin = (bool)dgv_Results.SelectedRows[0].Cells["MedecinTraitant"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Nom"].Value.Equals(DBNull.Value))
                    vDoctorManager.Nom = (string)dgv_Results.SelectedRows[0].Cells["Nom"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Prenom"].Value.Equals(DBNull.Value))
                    vDoctorManager.Prenom = (string)dgv_Results.SelectedRows[0].Cells["Prenom"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Telephone"].Value.Equals(DBNull.Value))
                    vDoctorManager.Telephone = (string)dgv_Results.SelectedRows[0].Cells["Telephone"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Ville"].Value.Equals(DBNull.Value))
                    vDoctorManager.Ville = (string)dgv_Results.SelectedRows[0].Cells["Ville"].Value;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// helper pour le bouton ajouter
        /// </summary>
        protected override void ExecuteAdd()
        {
            // A fresh DoctorManager is passed in Add mode. The dialog keeps its width and gets a
            // height of 400.
            fr_DoctorManager Manager = new fr_DoctorManager();
            Manager.Use = Use.Add;
            Manager.Manager = new Class.Managers.DoctorManager();
            Manager.Size = new System.Drawing.Size(Manager.Size.Width, 400);
            DialogResult Result = Manager.ShowDialog();

            if (Result == DialogResult.OK)
            {
                RefreshDGV();
            }
        }

        /// <summary>
        /// helper pour le bouton détruire
        /// </summary>
        protected override void ExecuteDel()
        {
            fr_DoctorManager Manager = new fr_DoctorManager();
            Manager.Use = Use.Delete;
            // Reads id_Medecin from the first selected row, so a row must be selected.
            // DoctorManager.Create loads the full record for the dialog.
            Manager.Manager = DoctorManager.Create((int)dgv_Results.SelectedRows[0].Cells["id_Medecin"].Value);
            Manager.Size = new System.Drawing.Size(Manager.Size.Width, 400);
            DialogResult Result = Manager.ShowDialog();

            if (Result == DialogResult.OK)
                RefreshDGV();
        }


        /// <summary>
        /// fonction qui relance le rafraichissement du datagridview
        /// </summary>
        protected override void RefreshDGV()
        {
            tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;

            // The criteria are read here on the UI thread and passed as values, and the form
            // itself is passed so the worker can reach it. th_Seeker is replaced by each new
            // thread; earlier threads are not stopped here.
            ThreadDoctor FillDatagridview = new ThreadDoctor(tb_Nom.Text, tb_Prenom.Text,
                                                             rb_Medic.Checked, rb_Homeopath.Checked, this);

            th_Seeker = new Thread(FillDatagridview.ProcessOnName);
            th_Seeker.Name = "DataBase Thread";
            th_Seeker.Start();
        }

        #endregion

        #region ... properties ...

        public DoctorManager SelectedItem
        {
            get { return vDoctorManager; }
        }

        #endregion
    }
}
