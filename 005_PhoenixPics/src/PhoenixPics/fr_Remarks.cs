using System.Drawing;
using System.Windows.Forms;

namespace PhoenixPics.GUI
{
    //---------------------------------------------------
    // <summary>
    /// Fenetre de saisie de la remarque d'une photo ajoutee.
    // </summary>
    //---------------------------------------------------
    public partial class fr_Remarks : Form
    {
        //---------------------------------------------------
        // <summary>
        /// Constructeur de la fenetre.
        // </summary>
        //---------------------------------------------------
        public fr_Remarks()
        {
            this.InitializeComponent();
        }

        #region Attributs
        //===================================================
        /// <summary>
        /// Miniature de la photo
        // </summary>
        //===================================================
        public Image Image
        {
            set { pb_Thumb.Image = value; }
        }
        //===================================================
        /// <summary>
        /// Remarque saisie ("" si la fenetre est annulee)
        // </summary>
        //===================================================
        public string Remark
        {
            get { return this.DialogResult == DialogResult.OK ? tb_Remark.Text : ""; }
        }
        #endregion
    }
}
