using System;
using System.IO;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.GUI;
using Utils.DataBase;
using System.Data;
using System.Drawing;
using PhoenixDLL.Class.Managers;
using Utils.Log;


namespace PhoenixPics.GUI
{
    //-----------Classe pour le thread du traitement des photos-----------------
    internal class ThreadPicture
    {
        //Delegue pour le thread
        private delegate void UpdateThumbHandler();
        //Frame principale de l'application
        private fr_Main vFrame;
        //Operation Sql
        OleDbSql SqlManager = new OleDbSql( Options.GetInstance().Path );
        //Dataset de reception des donnees
        private DataSet vDataSet = new DataSet();
        //Nombre de lignes dans le DataSet
        private int vRowsInDataSet;
        //Reference au update de la miniature
        UpdateThumbHandler UpdateThumb;
        //Patient Selectionne
        private PatientManager vPatientManager = new PatientManager();

        //---------------------------------------------------
        // <summary>
        /// Constructeur de classe.
        // </summary>
        /// <param name="_fr">Frame principale</param>
        //---------------------------------------------------
        public ThreadPicture( fr_Main _fr )
        {
            //Affecte la frame
            vFrame = _fr;
        }
        //---------------------------------------------------
        // <summary>
        /// Méthode de traitement des selections des photos.
        // </summary>        
        //---------------------------------------------------
        public void ProcessPicsSelection()
        {
            //Lit les donnees en base
            SqlManager.PrepareProcedure( "SELECT_PhotoOnPatient" );
            // OleDb binds parameters by position, so this single parameter fills the procedure's
            // only input.
            SqlManager.Parameters.Add( "[_ID]", System.Data.OleDb.OleDbType.Integer ).Value = vPatientManager.IDPatient;

            vDataSet = new DataSet();
            // The returned row count drives the singular or plural status text in GUIUpdateThumb.
            vRowsInDataSet = SqlManager.ExecuteSqlProcedure( ref vDataSet );

            UpdateThumb = new UpdateThumbHandler( GUIUpdateThumb );
            
            try
            {
                //Met a jour les miniatures
                vFrame.Invoke( UpdateThumb );
            }
            catch ( Exception ex )
            {
                // An exception thrown inside GUIUpdateThumb comes back through Invoke and is only
                // logged here, so the worker thread ends quietly.
                Log.GetInstance().Write( ex.Message, "ThreadPicture.ProcessPicsSelection()", LogType.ERROR );
            }
        }
        //---------------------------------------------------
        // <summary>
        /// Met a jour les miniatures dans l'interface.
        // </summary>        
        //---------------------------------------------------
        private void GUIUpdateThumb()
        {
            Image img;
            int id = -1;
            // One step per row fills the bar exactly; with zero rows the loop never runs and the
            // bar stays empty.
            vFrame.tspb_ProgressBar.Maximum = vDataSet.Tables[0].Rows.Count;
            vFrame.tspb_ProgressBar.Minimum = 0;
            vFrame.tspb_ProgressBar.Step = 1;
            // Images and ids are appended in the same pass, so index i in lb_Thumb and in
            // ThumbList names the same photo.
            foreach ( DataRow row in vDataSet.Tables[0].Rows )
            {
                img = new Bitmap( new MemoryStream( (byte[])row["Thumb"] ) );
                vFrame.ThumbList.Images.Add( img );
                id = (int)row["id_Photo"];
                vFrame.lb_Thumb.Items.Add( id.ToString() );
                vFrame.tspb_ProgressBar.PerformStep();
            }
            vFrame.tspb_ProgressBar.Value = 0;
            vFrame.stl_NomPatient.Text = vPatientManager.ToString();
            vFrame.tsMenu_AjoutPhoto.Enabled = true;
            // Zero and one give "photo"; two or more give "photos".
            if ( vRowsInDataSet > 1 )
            {
                vFrame.stl_Photos.Text = vRowsInDataSet + " photos";
            }
            else
            {
                vFrame.stl_Photos.Text = vRowsInDataSet + " photo";
            }
        }
        //===================================================
        /// <summary>
        /// Patient a recuperer les photos
        // </summary>        
        //===================================================
        public PatientManager PatientManager
        {
            get { return vPatientManager; }
            // fr_Main sets this before starting the thread.
            set { vPatientManager = value; }
        }
    }
}
