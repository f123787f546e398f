using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;
using Utils.DataBase;


namespace PhoenixStatistics.GUI
{
    /// <summary>
    /// Fenêtre permettant de modifier un patient qui a un age supérieur à celui qui est indiqué
    /// </summary>
    public partial class fr_AgeCorrector : Form
    {
        private OleDbSql SqlManager = new OleDbSql(PhoenixDLL.Class.Options.Instance.Path);

        /// <summary>
        /// Once set it stays true for the life of the window; nothing resets it.
        /// </summary>
        private Boolean vModified;

        /// <summary>
        /// Constructeur
        /// </summary>
        public fr_AgeCorrector()
        {
            InitializeComponent();
            // Set after InitializeComponent, since the control only exists from there; the search
            // starts at 100 years.
            nud_Age.Value = 100;
        }

        /// <summary>
        /// Recherche des patients plus vieux que l'âge indiqué
        /// </summary>
        /// <param name="sender">Evenement déclenchant cette méthode</param>
        /// <param name="e">Paramètres de l'évènement</param>
        private void Click_SearchOlderThan(object sender, EventArgs e)
        {
            RefreshOlderThan();
        }

        /// <summary>
        /// Modification d'un patient trouvé dans une recherche
        /// </summary>
        /// <param name="sender">Evenement déclenchant cette méthode</param>
        /// <param name="e">Paramètres de l'évènement</param>
        private void MenuClick_ModifyOlderThan(object sender, EventArgs e)
        {
            // With MultiSelect off, at most one row can be selected, so only the first is read.
            if (dgv_Age.SelectedRows.Count == 0)
                return;

            // The hidden ID_Patient column must hold an Int32, or this cast throws.
            int IdPatient = (int)dgv_Age.SelectedRows[0].Cells["ID_Patient"].Value;

            PatientManager pm = PatientManager.Create(IdPatient);

            fr_PatientManager f = new fr_PatientManager();

            f.Manager = pm;
            f.Use = Use.Edit;
            f.Text = "Modification d'un patient";
            f.Size = new Size(f.Size.Width, 600);

            DialogResult result = f.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so its result is read before
            // disposing.
            f.Dispose();

            if (result == DialogResult.OK)
            {
                // The list is reloaded so that a corrected birth date drops the patient from the
                // results.
                RefreshOlderThan();
                vModified = true;
            }
        }

        /// <summary>
        /// Remplissage de la grid avec les patients de plus de &lt;X&gt; années
        /// </summary>
        private void RefreshOlderThan()
        {
            // Cleared first so an empty search does not leave the previous results on screen.
            dgv_Age.DataSource = null;

            // The cutoff is 1 January of the year the chosen number of years back, so only
            // patients born before that date match.
            DateTime _patientAge = new DateTime((int)(DateTime.Today.Year - nud_Age.Value), 1, 1);
            string _sql = "SELECT * FROM Patient WHERE DateNaissance < FORMAT(\"" + _patientAge.ToString("d") + "\",\"dd/mm/yyyy\")";

            DataSet _dsResult = new DataSet();
            int _nbResult = SqlManager.ExecuteSql(_sql, ref _dsResult);
            if (_nbResult < 1)
            {
                MessageBox.Show("Aucun patient n'est plus vieux que " + nud_Age.Value + " ans!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            dgv_Age.DataSource = _dsResult.Tables[0];

            // All columns are hidden first, which keeps ID_Patient in the table for the edit menu.
            for (int i = 0; i < dgv_Age.Columns.Count; i++)
            {
                dgv_Age.Columns[i].Visible = false;
            }

            dgv_Age.Columns["Nom"].Visible = true;
            dgv_Age.Columns["Prenom"].Visible = true;
            dgv_Age.Columns["DateNaissance"].Visible = true;
            dgv_Age.Columns["DateNaissance"].HeaderText = "Date de naissance";
        }

        /// <summary>
        /// Indique si on a modifié au moins une fois un patient
        /// </summary>
        public Boolean Modified
        {
            get
            {
                return vModified;
            }
        }
    }
}
