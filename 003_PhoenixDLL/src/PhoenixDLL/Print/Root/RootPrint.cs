using System.Drawing.Printing;

namespace PhoenixDLL.Print.Root
{
    /// <summary>
    /// Base des feuilles imprimées : un document dont chaque page est dessinée par ProcessPrint.
    /// </summary>
    public abstract class RootPrint
    {
        #region Variables
        private PrintDocument vDocument = new PrintDocument();
        #endregion

        #region Constructeur
        public RootPrint()
        {
            vDocument.PrintPage += delegate(object sender, PrintPageEventArgs e) { ProcessPrint(e); };
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Document à imprimer ou à prévisualiser
        /// </summary>
        public PrintDocument Document
        {
            get { return vDocument; }
        }
        #endregion

        /// <summary>
        /// Dessine une page du document
        /// </summary>
        protected abstract void ProcessPrint(PrintPageEventArgs e);
    }
}
