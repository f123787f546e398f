using System.Windows.Forms;

namespace Components.TypeEditors.GUI
{
    /// <summary>
    ///     Saisie d'un texte sur plusieurs lignes, pour UILongTextEditor
    /// </summary>
    public partial class fr_LongText : Form
    {
        #region Properties
        /// <summary>
        ///     Texte saisi
        /// </summary>
        public string LongText
        {
            get { return tb_Text.Text; }
            set { tb_Text.Text = value; }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public fr_LongText()
        {
            InitializeComponent();
        }
        #endregion
    }
}
