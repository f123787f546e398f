/*
 * Runs one of two drug lookups against the database and puts the resulting table into the seeker
 * form's grid. A caller sets DrugsTypeManager or DrugName, then calls ProcessOnType or
 * ProcessOnName. Each method runs a stored query into a DataSet and passes it to FillDataGridView
 * through Invoke on the grid, so the grid is only changed on its own UI thread. FillDataGridView
 * reads the same two fields to check that the result still matches what the form shows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL;

using Utils;
using Utils.Log;
using Utils.DataBase;

namespace PhoenixDLL.GUI.Seekers.Threads
{
    class ThreadDrugs
    {
        fr_DrugsSeeker vFrame;

        DrugsTypeManager vDrugsTypeManager  = new DrugsTypeManager();
        string vDrugName = "";

        /// <summary>
        /// Each instance has its own OleDbSql on the configured path, and both Process methods
        /// reuse it by preparing a new procedure on each call.
        /// </summary>
        OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        private UpdateGuiHandler UpdateGui;

        public ThreadDrugs(fr_DrugsSeeker _frame) { vFrame = _frame; }

        public void ProcessOnType()
        {
            SqlManager.PrepareProcedure("SELECT_MedicamentOnType");
            SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = DrugsTypeManager.ID;

            DataSet ds = new DataSet();
            try
            {
                SqlManager.ExecuteSqlProcedure(ref ds);
                UpdateGui = new UpdateGuiHandler(this.FillDataGridView);

                try
                {
                    // Invoke waits until FillDataGridView has run on the grid's UI thread. It
                    // throws InvalidOperationException, which is logged here, when the grid has no
                    // window handle, for example after the form has closed.
                    vFrame.dgv_Results.Invoke(UpdateGui, new Object[] { ds });
                }
                catch (InvalidOperationException exception)
                {
                    Log.GetInstance().Write(exception.Message, "ThreadDrugs.ProcessOnType()", LogType.ERROR);
                }

            }
            catch (OleDbException exception)
            {
                // A database failure in the type search is only logged, so the grid keeps what it
                // showed before.
                Log.GetInstance().Write(exception.Message, "fr_DrugsSeeker()", LogType.ERROR);
            }
        }

        public void ProcessOnName()
        {
            // Appending % makes the name a prefix pattern, so typing "Asp" sends "Asp%".
            string _name = DrugName + "%";
            SqlManager.PrepareProcedure("SELECT_MedicamentOnName");
            SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = _name;

            DataSet ds = new DataSet();

            try
            {
                SqlManager.ExecuteSqlProcedure(ref ds);
                UpdateGui = new UpdateGuiHandler(this.FillDataGridView);

                try 
                {
                    vFrame.dgv_Results.Invoke(UpdateGui, new Object[] { ds });
                }
                catch (InvalidOperationException exception) 
                {
                    Log.GetInstance().Write(exception.Message, "ThreadDrugs.ProcessOnName()", LogType.ERROR);
                }

            }
            catch (OleDbException exception) 
            {
                // A database failure in the name search is shown to the user in a message box, not
                // logged.
                MessageBox.Show(exception.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// This signature lets Invoke call FillDataGridView with the DataSet as its only argument.
        /// </summary>
        private delegate void UpdateGuiHandler(DataSet _ds);

        private void FillDataGridView(DataSet ds)
        {
            // Une recherche plus récente a été lancée depuis : la grille reste à son résultat
            // (par type : le type affiché ; par nom : aucun type et le nom tapé)
            if (vFrame.lbl_Type.Text != vDrugsTypeManager.Type || (vFrame.lbl_Type.Text == "" && vFrame.tb_Nom.Text != vDrugName))
                return;

            try
            {
                vFrame.dgv_Results.DataSource = ds.Tables[0];
                // Every returned column is hidden first, and then only Nom is shown, under the
                // header Médicament. If the result has no Nom column, the indexer returns null and
                // the exception is logged below.
                for (int i = 0; i < vFrame.dgv_Results.Columns.Count; i++) { vFrame.dgv_Results.Columns[i].Visible = false; }

                vFrame.dgv_Results.Columns["Nom"].Visible = true;
                vFrame.dgv_Results.Columns["Nom"].HeaderText = "Médicament";

                // Once the results are bound, the progress bar goes back to the Blocks style.
                vFrame.tsPB_ProgressBar.Style = ProgressBarStyle.Blocks;
            }
            catch (Exception f)
            {
                Log.GetInstance().Write(f.Message, "FillDataGridView", LogType.ERROR);
            }
        }

        public DrugsTypeManager DrugsTypeManager { get { return vDrugsTypeManager; } set { vDrugsTypeManager = value; } }
        public string DrugName { get { return vDrugName; } set { vDrugName = value; } }
    }
}
