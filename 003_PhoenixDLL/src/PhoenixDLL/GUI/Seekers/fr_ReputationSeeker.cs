/*
 * Lists every reputation from the SELECT_AllReputation stored query in the inherited combo box,
 * shown by Label. Choosing an item builds a new ReputationManager from its id_Reputation and
 * Label, exposed as SelectedItem. Adding opens fr_ReputationManager and then reloads the list.
 */
using System.Windows.Forms;
using Utils.DataBase;
using System.Data;

using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;

namespace PhoenixDLL.GUI.Seekers
{
    public partial class fr_ReputationSeeker : PhoenixDLL.GUI.Seekers.Root.fr_RootComboBoxSeeker
    {
        private ReputationManager vReputationManager = new ReputationManager();
        private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public fr_ReputationSeeker()
        {
            InitializeComponent();

            this.Text = "Gestion des réputations...";
        }

        /// <summary>
        /// Fonction qui execute le dialogue pour ajouter une réputation
        /// </summary>
        protected override void PerformAdd()
        {
            // The current vReputationManager, either the last selection or the initial empty one,
            // is handed to the add dialog. The list is reloaded whatever the dialog returns.
            fr_ReputationManager Manager = new fr_ReputationManager();
            Manager.Use = Use.Add;
            Manager.Manager = vReputationManager;
            Manager.ShowDialog();

            this.SqlManager.PrepareProcedure("SELECT_AllReputation");
            DataSet ds = new DataSet();

            this.SqlManager.ExecuteSqlProcedure(ref ds);

            this.cb_Items.DataSource = ds.Tables[0];
            this.cb_Items.DisplayMember = "Label";

            base.PerformAdd();
        }

        /// <summary>
        /// évenement lorsque l'on selectione un element de la combobox
        /// </summary>
        protected override void PerformSelect()
        {
            // Each selected item is a DataRowView because the combo box is bound to a DataTable. A
            // new manager is made each time, so a manager handed out earlier through SelectedItem
            // is not changed.
            DataRowView v = (DataRowView)cb_Items.SelectedItem;
            this.vReputationManager = new ReputationManager();

            this.vReputationManager.ID = (int)v["id_Reputation"];
            this.vReputationManager.Label = (string)v["Label"];

            base.PerformSelect();
        }
        
        /// <summary>
        /// fonction pour remplir la combobox
        /// </summary>
        protected override void PerformFillComboBox()
        {
            // Rebinding DataSource replaces the whole list. The base version runs only after the
            // items are loaded.
            this.SqlManager.PrepareProcedure("SELECT_AllReputation");
            DataSet ds = new DataSet();

            this.SqlManager.ExecuteSqlProcedure(ref ds);

            this.cb_Items.DataSource = ds.Tables[0];
            this.cb_Items.DisplayMember = "Label";

            base.PerformFillComboBox();
        }

        #region ... properties ...

        /// <summary>
        /// Propriété qui retourne le Manager de la réputation choisie
        /// </summary>
        public ReputationManager SelectedItem
        {
            get { return vReputationManager; }
        }

        #endregion
    }
}
