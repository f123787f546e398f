using System;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixStatistics.Class;

namespace PhoenixCommander.GUI
{
	/// <summary>
	/// Fenêtre principale de Phoenix : elle ouvre les modules dans sa fenêtre, et leurs menus rejoignent le sien.
	/// </summary>
	public partial class fr_Main : Form
	{
		#region Attributs
		/// <summary>
		/// These are set from outside before any module opens. The Agenda and Stata windows receive
		/// them only when they are created.
		/// </summary>
		private StatManager vStatManager;
		private MeetingSet vMeetingSet;

		// Une seule fenêtre par module
		private Form vAgenda;
		/// <summary>
		/// Each field stays null until its module is first opened, and is then reused until that
		/// window is closed.
		/// </summary>
		private Form vPaga;
		private Form vPoto;
		private Form vPega;
		private Form vStata;
		#endregion

		#region Constructeur
		public fr_Main()
		{
			InitializeComponent();

			ApplyDeck();
			// Both handlers are removed again in Event_FormClosed.
			Options.Instance.OptionChanged += new OnOptionChangedHandler(Event_OptionChanged);
			Options.Instance.RestartNeeded += new OnRestardNeededHandler(Event_RestartNeeded);
		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Les statistiques calculées au démarrage, données au module Stata
		/// </summary>
		public StatManager StatManager
		{
			get { return vStatManager; }
			set { vStatManager = value; }
		}

		/// <summary>
		/// Les rendez-vous lus au démarrage, donnés au module Agenda
		/// </summary>
		public MeetingSet MeetingSet
		{
			get { return vMeetingSet; }
			set { vMeetingSet = value; }
		}
		#endregion

		#region Méthodes
		/// <summary>
		/// Le menu latéral suit les options : visible, placé et ses images à la taille voulue
		/// </summary>
		private void ApplyDeck()
		{
			ts_Deck.Visible = Options.Instance.DeckVisible;
			switch (Options.Instance.DeckPosition)
			{
				case DeckPosition.Gauche:	ts_Deck.Dock = DockStyle.Left;		break;
				case DeckPosition.Droite:	ts_Deck.Dock = DockStyle.Right;		break;
				case DeckPosition.Haut:		ts_Deck.Dock = DockStyle.Top;		break;
				// Any other position value docks the strip at the bottom.
				default:					ts_Deck.Dock = DockStyle.Bottom;	break;
			}
			// AutoSize is switched off and back on around the new image size so that the strip
			// computes its size again for the new images.
			ts_Deck.AutoSize = false;
			ts_Deck.ImageScalingSize = Options.Instance.MenuImageScalingSize;
			ts_Deck.AutoSize = true;
		}

		/// <summary>
		/// Montre le module dans la fenêtre, en le créant s'il n'est pas encore ouvert
		/// </summary>
		private Form ShowModule(Form _Module, Func<Form> _Create)
		{
			// A closed MDI child is disposed, so it is created again on the next click. The caller
			// must store the returned form, because the argument is only a local copy.
			if (_Module == null || _Module.IsDisposed)
			{
				_Module = _Create();
				_Module.MdiParent = this;
				_Module.Show();
			}
			_Module.Activate();
			return _Module;
		}
		#endregion

		#region Events
		private void Event_OptionChanged(object sender, EventArgs e)
		{
			ApplyDeck();
		}

		// Une autre base a été choisie : les rendez-vous et les statistiques lus au démarrage viennent de l'ancienne
		private void Event_RestartNeeded(object sender, EventArgs e)
		{
			DialogResult res = MessageBox.Show("Vous avez changé de base de données. Les rendez-vous et les statistiques ne sont plus à jour. Voulez-vous redémarrer l'application?", "Question", MessageBoxButtons.YesNo);
			if (res == DialogResult.Yes)
			{
				Options.Instance.Dispose(); //Mono: Restart relance avant de fermer les fenêtres, sans FormClosed : la nouvelle base est enregistrée avant
				Application.Restart();
				Environment.Exit(0); //Mono: Exit depuis une fenêtre modale (les options) ne finit pas la boucle principale
			}
		}

		private void Click_Agenda(object sender, EventArgs e)
		{
			vAgenda = ShowModule(vAgenda, delegate
			{
				PhoenixAgenda.GUI.fr_Main agenda = new PhoenixAgenda.GUI.fr_Main();
				agenda.MeetingSet = vMeetingSet;
				return agenda;
			});
		}

		private void Click_Paga(object sender, EventArgs e)
		{
			vPaga = ShowModule(vPaga, delegate { return new PhoenixMoney.GUI.fr_Main(); });
		}

		private void Click_Poto(object sender, EventArgs e)
		{
			vPoto = ShowModule(vPoto, delegate { return new PhoenixPics.GUI.fr_Main(); });
		}

		private void Click_Pega(object sender, EventArgs e)
		{
			vPega = ShowModule(vPega, delegate { return new PhoenixPrescription.GUI.fr_Main(); });
		}

		private void Click_Stata(object sender, EventArgs e)
		{
			vStata = ShowModule(vStata, delegate
			{
				PhoenixStatistics.GUI.fr_Main stata = new PhoenixStatistics.GUI.fr_Main();
				stata.StatManager = vStatManager;
				return stata;
			});
		}

		private void Click_Options(object sender, EventArgs e)
		{
			PhoenixDLL.GUI.fr_Options frm = new PhoenixDLL.GUI.fr_Options();
			frm.ShowDialog();
			frm.Dispose();
		}

		private void Click_Quit(object sender, EventArgs e)
		{
			Close();
		}

		private void Event_FormClosed(object sender, FormClosedEventArgs e)
		{
			Options.Instance.OptionChanged -= new OnOptionChangedHandler(Event_OptionChanged);
			Options.Instance.RestartNeeded -= new OnRestardNeededHandler(Event_RestartNeeded);
			// Enregistre les options
			Options.Instance.Dispose();
		}
		#endregion
	}
}
