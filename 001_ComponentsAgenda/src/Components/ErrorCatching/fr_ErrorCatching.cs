using System;
using System.Windows.Forms;
using Utils.Misc;

namespace Components.ErrorCatching
{
    /// <summary>
    ///     Montre une erreur non traitée et, si c'est permis, l'envoie par mail
    /// </summary>
    public partial class fr_ErrorCatching : Form
    {
        #region Fields and Properties
        private string vSMTPServer;
        private int vSMTPPort = 25;
        private string vSMTPPassword;

        /// <summary>
        ///     Serveur SMTP
        /// </summary>
        public string SMTPServer
        {
            set { vSMTPServer = value; }
        }

        /// <summary>
        ///     Port du serveur SMTP
        /// </summary>
        public int SMTPPort
        {
            set { vSMTPPort = value; }
        }

        /// <summary>
        ///     Mot de passe du compte SMTP
        /// </summary>
        public string SMTPPassword
        {
            set { vSMTPPassword = value; }
        }

        /// <summary>
        ///     L'erreur peut-elle être envoyée par mail ? (sinon l'envoi est caché)
        /// </summary>
        public bool IsMailable
        {
            set
            {
                lbl_Address.Visible = value;
                tb_Address.Visible = value;
                btn_Send.Visible = value;
            }
        }

        /// <summary>
        ///     Erreur à afficher
        /// </summary>
        public Exception ExceptionToDisplay
        {
            set { tb_Exception.Text = value.ToString(); }
        }

        /// <summary>
        ///     Remarque affichée au-dessus de l'erreur
        /// </summary>
        public string Remark
        {
            set { lbl_Remark.Text = value; }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public fr_ErrorCatching()
        {
            InitializeComponent();
        }
        #endregion


        #region Events
        /// <summary>
        ///     Envoie l'erreur par le compte SMTP dont l'adresse est saisie, à cette même adresse
        /// </summary>
        private void Click_Send(object sender, EventArgs e)
        {
            Mailer mailer = new Mailer(tb_Address.Text, vSMTPPassword, vSMTPPort, vSMTPServer);
            if (mailer.SendMail(tb_Address.Text, "Phoenix", lbl_Remark.Text + Environment.NewLine + Environment.NewLine + tb_Exception.Text))
            {
                MessageBox.Show("L'erreur a été envoyée.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
                MessageBox.Show("Impossible d'envoyer l'erreur :\n" + mailer.SendingError, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion
    }
}
