/*
 * Runs one doctor search for the seeker form using the criteria captured when it was built.
 * ProcessOnName treats both names as prefixes, runs SELECT_Medecin and passes the resulting
 * DataSet to FillDataGridView through the form's Invoke, so the grid is touched only on the form's
 * thread. FillDataGridView drops a result whose criteria no longer match the form. Otherwise it
 * binds the first table, shows only four columns, and sets the progress bar back to Blocks.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using PhoenixDLL.Class;
using Utils.DataBase;
using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Seekers
{
    class ThreadDoctor
    {
        #region Variables
        protected OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        private bool vIsMedecin, vIsHomeopathe;
        private string vNom;
        private string vPrenom;
        private fr_DoctorSeeker vDoctorSeeker;

        private UpdateGuiHandler UpdateGui;

        #endregion

        /// <summary>
        /// The values are captured here and never change, which lets FillDataGridView compare them
        /// with the form's current state.
        /// </summary>
        public ThreadDoctor(string _FamilyName, string _Name, bool _IsDoctor, bool _IsHomeopath, fr_DoctorSeeker _frame)
        {
            this.vNom = _FamilyName;
            this.vPrenom = _Name;
            this.vIsMedecin = _IsDoctor;
            this.vIsHomeopathe = _IsHomeopath;
            this.vDoctorSeeker = _frame;
        }

        public void ProcessOnName()
        {
            // Appending % turns each name into a prefix match, so "Du" becomes "Du%". An empty box
            // gives "%", which matches every name.
            string _search = vNom + "%"; // On recherchera toujours _search%
            string _search1 = vPrenom + "%";

            SqlManager.PrepareProcedure("SELECT_Medecin");
            SqlManager.Parameters.Add("[_Name]", OleDbType.VarWChar).Value = _search;
            SqlManager.Parameters.Add("[_Surname]", OleDbType.VarWChar).Value = _search1;
            SqlManager.Parameters.Add("[_Med]", OleDbType.Boolean).Value = this.vIsMedecin;
            SqlManager.Parameters.Add("[_Homeo]", OleDbType.Boolean).Value = this.vIsHomeopathe;
            try
            {
                DataSet _ds = new DataSet();
                // The return value is ignored, and the DataSet is handed on whatever the call
                // reports.
                SqlManager.ExecuteSqlProcedure(ref _ds);


                UpdateGui = new UpdateGuiHandler(FillDataGridView);
                try
                {
                    // Invoke blocks until FillDataGridView has finished on the form's thread.
                    // InvalidOperationException, raised for example when the form's window handle
                    // no longer exists, is only logged.
                    this.vDoctorSeeker.Invoke(UpdateGui, new object[] { _ds }); // On envoi le dataset directement à la méthode qui l'atendai a été déclaré avec les bons params;
                }
                catch (InvalidOperationException _e)
                {
                    Utils.Log.Log.GetInstance().Write(_e.Message, "ThreadHandle.ProcessOnName()", Utils.Log.LogType.Error);
                }
            }
            catch (OleDbException _e)
            {
                // Database errors are shown in a message box from the thread running
                // ProcessOnName. Errors in the parameter setup above, which sits outside this try,
                // still propagate.
                MessageBox.Show(_e.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private delegate void UpdateGuiHandler(DataSet _ds);

        private void FillDataGridView(DataSet _ds)
        {
            // Une recherche plus récente a été lancée depuis : la grille reste à son résultat
            if (vDoctorSeeker.tb_Nom.Text != vNom || vDoctorSeeker.tb_Prenom.Text != vPrenom
                || vDoctorSeeker.rb_Medic.Checked != vIsMedecin || vDoctorSeeker.rb_Homeopath.Checked != vIsHomeopathe)
                return;

            try
            {
                // Binding the table creates the grid columns. All of them are then hidden so that
                // only the four named below are shown.
                this.vDoctorSeeker.dgv_Results.DataSource = _ds.Tables[0];
                for (int i = 0; i < this.vDoctorSeeker.dgv_Results.Columns.Count; i++)
                {
                    this.vDoctorSeeker.dgv_Results.Columns[i].Visible = false;
                }

                // A missing column name gives null here, and the resulting exception lands in the
                // catch below, which leaves the progress bar style unchanged.
                this.vDoctorSeeker.dgv_Results.Columns["Nom"].Visible = true;
                this.vDoctorSeeker.dgv_Results.Columns["Nom"].HeaderText = "Nom";

                this.vDoctorSeeker.dgv_Results.Columns["Prenom"].Visible = true;
                this.vDoctorSeeker.dgv_Results.Columns["Prenom"].HeaderText = "Prénom";

                this.vDoctorSeeker.dgv_Results.Columns["Homeopathe"].Visible = true;
                this.vDoctorSeeker.dgv_Results.Columns["Homeopathe"].HeaderText = "Homéopathe";

                this.vDoctorSeeker.dgv_Results.Columns["MedecinTraitant"].Visible = true;
                this.vDoctorSeeker.dgv_Results.Columns["MedecinTraitant"].HeaderText = "Médecin traitant";

                // Switching back to Blocks happens only after a successful fill.
                this.vDoctorSeeker.tsPB_ProgressBar.Style = ProgressBarStyle.Blocks;
            }
            catch (Exception _ex)
            {
                Utils.Log.Log.GetInstance().Write(_ex.Message, "FillDataGridView", Utils.Log.LogType.Error);
            }
        }
    }
}
