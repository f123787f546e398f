using System;
using System.Data.OleDb;
using System.Drawing;
using System.ComponentModel;
using Utils.Misc;
using Components.TypeEditors;
using Components.TypeEditors.GUI;
using Utils.Log;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.IO;
namespace PhoenixDLL.Class
{
	/// <summary>
	/// Permet la gestion des options de Phoenix.
	/// L'initialisation des options se fait dans le constructeur de cette
	/// classe.
	/// Toutes les options sont sauvegardées automatquement.
	/// </summary>
	[Serializable()]
	public class Options:Serializer, IDisposable
	{
		#region VARIABLES

		// Instance unique
		private static Options refOptions;

		// Boolean
		private bool vFirstInstance = true;
		/// <summary>
		/// True by default, so property changes raise their events unless a caller turns
		/// IsEventable off.
		/// </summary>
		private bool vEventable = true;

		// couleur
		protected Color vHeaderBackColor = Color.White;
		protected Color vHeaderTextColor = Color.Black;
		protected Font vHeaderTextFont = new Font ("Times New Roman",12);
		protected Color vHeaderDayBackColor = Color.White;
		protected Color vHeaderDayTextColor = Color.Black;
		protected Font vHeaderDayFont = new Font("Times New Roman",12);
		protected Color vDaysBackColor = Color.White;
		protected Color vDaysTextColor = Color.Black;
		protected Color vDaysBorderColor = Color.Silver;
		protected Color vDaysNonInMonthColor = Color.Silver;
		protected Font vDaysFont = new Font("Times New Roman",12);
		protected Color vToday = Color.Tomato;
		protected Color vFadeColor1 = SystemColors.ActiveCaption;
		protected Color vFadeColor2 = SystemColors.ActiveBorder;
		protected Color vMeetingTextColor = Color.Black;
		protected Font vMeetingTextFont = new Font("Times New Roman",12);
		protected Color vNonMeetingBackColor = Color.White;

		// Date & Time
		protected DateTime vFirstHourToDisplay = new DateTime (1,1,1,8,30,0);

		// Integer
		protected int vLineToWheel = 1;

		// String
		protected string vBDPath = System.IO.Path.Combine(ApplicationPath.CommandPath, "GestionPatient.mdb");

		// Constantes
		public const string VERSION = "BETA 0.9.9a";

		// Date & Time
		protected DateTime vLastSave = DateTime.Today;

		// Boolean
		protected bool vAutomaticSave = true;

		// Boolean
		protected bool vTestBeforeAdd = true;

		// String
		protected string vSMTPPassword = "";
		protected string vSMTPServer = "";

		// Int32
		protected int vSMTPPort = 25;

		// Variables d'options pour l'impression des prescriptions
		private string vPrintPrescriptionHeader = "";
		private Font vPrintPrescriptionFont = new Font ("Times New Roman", 8);

		// Variables d'options pour l'impression
		private PrinterSettings vPrinterSettingsPrescriptions = 
			new PrinterSettings();
		private PrinterSettings vPrinterSettingsMeetings =
			new PrinterSettings();

		// Titres de fiches supplémentaires
		protected string vAdditionnalTitle1 = "Fiche 1";
		protected string vAdictionnalTitle2 = "Fiche 2";
		protected string vAdditionnalTitle3 = "Fiche 3";
		protected string vAdditionnalTitle4 = "Fiche 4";
		
		// Visibilité sur les fiches supplémentaires
		protected bool vIsVisible1 = false;
		protected bool vIsVisible2 = false;
		protected bool vIsVisible3 = false;
		protected bool vIsVisible4 = false;

		// Variables des menus nomades
		private PataMenu vPataMenu = new PataMenu();
		private PegaMenu vPegaMenu = new PegaMenu();

		private bool vDeckVisible = true;
		private DeckPosition vDeckPosition = DeckPosition.Bas;
		private bool vOptionsOnEachSoft = false;
		private Size vMenuImageScalingSize = new Size (20,20);
		
		#endregion

		#region OPTIONS
		#region APPARENCE du MOIS
		#region HEADER
		/// <summary>
		/// Initialise la couleur de fond du header du mois
		/// </summary>
		[Category("Affichage du mois - Header")]
		[DisplayName("Couleur de fond du header")]
		[Description("Initialise la couleur de font du header")]
		public Color HeaderBackColor
		{
			get
			{
				return vHeaderBackColor;
			}
			set
			{
				vHeaderBackColor = value;
			}
		}

		/// <summary>
		/// Initialise la couleur d'écriture du header du mois
		/// </summary>
		[Category("Affichage du mois - Header")]
		[DisplayName("Couleur du texte du header")]
		[Description("Initialise la couleur du texte du header")]
		public Color HeaderTextColor
		{
			get
			{
				return vHeaderTextColor;
			}
			set
			{
				vHeaderTextColor = value;
			}
		}

		/// <summary>
		/// Indique la police d'écriture du header
		/// </summary>
		[Category("Affichage du mois - Header")]
		[DisplayName("Police du header")]
		[Description("Initialise la police du texte du header")]
		public Font HeaderTextFont
		{
			get
			{
				return vHeaderTextFont;
			}
			set
			{
				vHeaderTextFont = value;
			}
		}

		/// <summary>
		/// Indique la couleur de fond du header de jours
		/// </summary>
		[Category("Affichage du mois - Header Jours")]
		[DisplayName("Couleur de fond du header de jour")]
		[Description("Initialise la couleur de fond du header des jours")]
		public Color HeaderDayBackColor
		{
			get
			{
				return vHeaderDayBackColor;
			}
			set
			{
				vHeaderDayBackColor = value;
			}
		}

		/// <summary>
		/// Indique la couleur d'écriture du header de jours
		/// </summary>
		[Category("Affichage du mois - Header Jours")]
		[DisplayName("Couleur du texte du header de jour")]
		[Description("Initialise la couleur du texte du header des jours")]
		public Color HeaderDayTextColor
		{
			get
			{
				return vHeaderDayTextColor;
			}
			set
			{
				vHeaderDayTextColor = value;
			}
		}

		/// <summary>
		/// Indique la police d'écriture du header de jours
		/// </summary>
		[Category("Affichage du mois - Header Jours")]
		[DisplayName("Police du header de jour")]
		[Description("Initialise la police d'écriture du header des jours")]
		public Font HeaderDayTextFont
		{
			get
			{
				return vHeaderDayFont;
			}
			set
			{
				vHeaderDayFont = value;
			}
		}
		#endregion
		#region JOURS
		/// <summary>
		/// Indique la couleur de fond des jours
		/// </summary>
		[Category("Affichage du mois - Jours")]
		[DisplayName("Couleur de fond des jours")]
		[Description("Initialise la couleur de fond des jours")]
		public Color DaysBackColor
		{
			get
			{
				return vDaysBackColor;
			}
			set
			{
				vDaysBackColor = value;
			}
		}

		/// <summary>
		/// Indique la couleur du texte des jours
		/// </summary>
		[Category("Affichage du mois - Jours")]
		[DisplayName("Couleur du texte de jours")]
		[Description("Initialise la couleur de fond des jours")]
		public Color DaysTextColor
		{
			get
			{
				return vDaysTextColor;
			}
			set
			{
				vDaysTextColor = value;
			}
		}

		/// <summary>
		/// Indique la couleur de la bordure autour des jours
		/// </summary>
		[Category("Affichage du mois - Jours")]
		[DisplayName("Couleur de la bordure des jours")]
		[Description("Initialise la couleur de la bordure des jours")]
		public Color DaysBorderColor
		{
			get
			{
				return vDaysBorderColor;
			}
			set
			{
				vDaysBorderColor = value;
			}
		}

		/// <summary>
		/// Indique la couleur de fond des jours hors du mois
		/// </summary>
		[Category("Affichage du mois - Jours")]
		[DisplayName("Couleurs des jours hors mois")]
		[Description("Initialise le couleur de fond des jours hors du mois")]
		public Color DaysNonInMonthColor
		{
			get
			{
				return vDaysNonInMonthColor;
			}
			set
			{
				vDaysNonInMonthColor = value;
			}
		}

		/// <summary>
		/// Indique la police des jours
		/// </summary>
		[Category("Affichage du mois - Jours")]
		[DisplayName("Police des jours")]
		[Description("Initialise la police d'affichage des jours")]
		public Font DaysTextFont
		{
			get
			{
				return vDaysFont;
			}
			set
			{
				vDaysFont = value;
			}
		}
		#endregion
		#region TODAY
		/// <summary>
		/// Indique la couleur d'aujourd'hui
		/// </summary>
		[Category("Affichage du mois - Aujourd'hui")]
		[DisplayName("Couleur d'aujourd'hui")]
		[Description("Initialise la couleur du jour d'aujourd'hui")]
		public Color TodayBackColor
		{
			get
			{
				return vToday;
			}
			set
			{
				vToday = value;
			}
		}
		#endregion
		#endregion
		#region APPARENCE du JOUR

		/// <summary>
		/// Indique la couleur 1 de fondu d'un rendez-vous
		/// </summary>
		[Category("Affichage du jour")]
		[DisplayName("Couleur 1 de fondu d'un rendez-vous")]
		[Description("Initialise le couleur de fondu pour le rendez-vous")]
		public Color FirstMeetingFadeColor
		{
			get
			{
				return vFadeColor1;
			}
			set
			{
				vFadeColor1 = value;
			}
		}

		/// <summary>
		/// Indique la couleur 2 de fondu d'un rendez-vous
		/// </summary>
		[Category("Affichage du jour")]
		[DisplayName("Couleur 2 de fondu d'un rendez-vous")]
		[Description("Initialise la deuxième couleur de fond d'un rendez-vous")]
		public Color SecondMeetingFadeColor
		{
			get
			{
				return vFadeColor2;
			}
			set
			{
				vFadeColor2 = value;
			}
		}

		/// <summary>
		/// Indique la couleur d'écriture dans un rendez-vous
		/// </summary>
		[Category("Affichage du jour")] 
		[DisplayName("Couleur d'écriture dans un rendez-vous")]
		[Description("Initialise la couleur d'écriture dans un rendez-vous")]
		public Color MeetingTextColor
		{
			get
			{
				return vMeetingTextColor;
			}
			set
			{
				vMeetingTextColor = value;
			}
		}

		/// <summary>
		/// Initialise la police d'écriture dans un rendez-vous
		/// </summary>
		[Category("Affichage du jour")]
		[DisplayName("Police d'écriture dans un rendez-vous")]
		[Description("Initialise la police d'écriture d'un rendez-vous")]
		public Font MeetingTextFont
		{
			get
			{
				return vMeetingTextFont;
			}
			set
			{
				vMeetingTextFont = value;
			}
		}

		/// <summary>
		/// Initialise la couleur de fond des heures hors rendez-vous
		/// </summary>
		[Category("Affichage du jour")]
		[DisplayName("Couleur de fond d'une heure sans rendez-vous")]
		[Description("Initialise la couleur d'affichage d'une heure hors rendez-vous")]
		public Color NonMeetingBackColor
		{
			get
			{
				return vNonMeetingBackColor;
			}
			set
			{
				vNonMeetingBackColor = value;
			}
		}

		/// <summary>
		/// Initialise l'heure d'affichage de départ
		/// </summary>
		[Category("Affichage du jour")]
		[DisplayName("Première heure à afficher dans le jour")]
		[Description("Initialise la première heure à afficher dans la jour")]
		[Editor(typeof(UIHourEditor),typeof(UITypeEditor))]
		public string FirstHourToDisplayString
		{
			get
			{
				return vFirstHourToDisplay.ToShortTimeString();
			}
			set
			{
				try 
				{
					// DateTime.Parse uses the current culture, and a time-only string gets today's
					// date. The getter shows only the time. On failure the field keeps its old
					// value, and the error is logged as Critical and rethrown.
					vFirstHourToDisplay = DateTime.Parse (value);
					// This is raised even when IsEventable is false, unlike the other setters.
					OnOptionChanged();
				}
				catch (Exception error)
				{
					Log.Instance.Write (error.Message,"Options.FirstHourToDisplayString",LogType.Critical);
					throw;
				}
			}
		}

		/// <summary>
		/// Indique le nombre de lignes qui défilent à chaque roulement
		/// de molette
		/// </summary>
		[Category("Affichage du jour")]
		[DisplayName("Sensibilité de la molette de la souris")]
		[Description("Indique le nombre de lignes qui défilent au roulement de la molette de la souris")]
		public int LinesToWheel
		{
			get
			{
				return vLineToWheel;
			}
			set
			{
				vLineToWheel = value;
			}
		}
		
		/// <summary>
		/// Indique la première heure à afficher dans le jour
		/// </summary>
		[Browsable(false)]
		public DateTime FirstHourToDisplayDateTime
		{
			get
			{
				return vFirstHourToDisplay;
			}
		}
		#endregion

		#region BASE DE DONNEES
		/// <summary>
		/// Indique le chemin de la base de données
		/// </summary>
		[Category("Base de données")]
		[DisplayName("[Expert] Chemin de la base de données")]
		[Description("[Expert] Initialise le path de la base de données")]
		[Editor(typeof(UIPathEditor),typeof(UITypeEditor))]
		public string Path
		{
			get
			{
				return vBDPath;
			}
			set
			{
				// Only an existing file is accepted. Otherwise FileNotFoundException is thrown and
				// the old path is kept.
				if (File.Exists (value))
				{
					// Assigning the same path does nothing: there is no registry update and no
					// RestartNeeded.
					if (vBDPath != value)
					{
						vBDPath = value;
						RegistryManager.ProcessRegistry();
						if (vEventable)
						{
							// Managers build their OleDbSql from this path when they are created.
							// Objects already open keep the old database until the program
							// restarts.
							OnRestardNeeded();		
						}
					}
				}
				else
				{
					throw new FileNotFoundException ("Le fichier indiqué n'existe pas!",value);
				}
			}
		}

		/// <summary>
		/// Indique la date de la dernière sauvegarde de la base de données
		/// </summary>
		[Category("Base de données")]
		[ReadOnly(true)]
		[DisplayName("Dernière sauvegarde de la base de données")]
		[Description("Dernière sauvegarde de la base de données")]
		public DateTime LastDBSave
		{
			get
			{
				return vLastSave;
			}
			set
			{
				vLastSave = value;
			}
		}

		/// <summary>
		/// Indique s'il faut faire une sauvegarde automatique ou pas de la DB
		/// </summary>
		[Category("Base de données")]
		[DisplayName("[Expert] Vérification de dernière sauvegarde")]
		[Description("[Expert] Vérifie s'il faut faire une nouvelle sauvegarde de la base de données")]
		public bool AutomaticDBSave
		{
			get
			{
				return vAutomaticSave;
			}
			set
			{
				vAutomaticSave = value;
			}
		}

		/// <summary>
		/// Indique s'il faut faire un test avant un ajout dans la DB
		/// </summary>
		[Category("Base de données")]
		[DisplayName("[Expert] Test avant de faire un ajout dans le base de données")]
		[Description("[Expert] Indique s'il faut faire un test avant un ajout dans la base de données")]
		public bool TestBeforeAdd
		{
			get
			{
				return vTestBeforeAdd;
			}
			set
			{
				vTestBeforeAdd = value;
			}
		}
		#endregion
		#region SMTP
		/// <summary>
		/// Indique le mot de passe du serveur SMTP
		/// </summary>
		[Category("SMTP")]
		[DisplayName("[Expert] Mot de passe du serveur SMTP")]
		[Description("[Expert] Indique le mot de passe du serveur SMTP pour l'envois de mails en cas d'erreur")]
		[PasswordPropertyText(true)]
		public string SMTPPassword
		{
			get
			{
				return vSMTPPassword;
			}
			set
			{
				vSMTPPassword = value;
			}
		}

		/// <summary>
		/// Indique le serveur SMTP à utiliser
		/// </summary>
		[Category("SMTP")]
		[DisplayName("[Expert] Serveur SMTP")]
		[Description("[Expert] Indique le serveur SMTP pour l'envois de mails en cas d'erreur")]
		public string SMTPServer
		{
			get
			{
				return vSMTPServer;
			}
			set
			{
				vSMTPServer = value;
			}
		}

		/// <summary>
		/// Indique le port de communication à utiliser avec le serveur SMTP
		/// </summary>
		[Category("SMTP")]
		[DisplayName("[Expert] Port de communication du serveur SMTP")]
		[DefaultValue(25)]
		[Description("Initialise le port de communicaiton du serveur SMTP")]
		public int SMTPPort
		{
			get
			{
				return vSMTPPort;
			}
			set
			{
				// Keep 25 in step with DefaultValue(25) and the field initializer. Otherwise the
				// property grid shows the default as modified.
				vSMTPPort = value;
			}
		}
		#endregion
		#region FICHES SUPPLEMENTAIRES
		#region TITRES
		/// <summary>
		/// Indique le nom de la première fiche supplémentaire
		/// </summary>
		[Category("Fiches supplémentaires")]
		[DisplayName("Titre de la fiche 1")]
		[Description("Initialise le titre de la fiche optionnelle 1")]
		public string AdditionnalTitle1
		{
			get
			{
				return vAdditionnalTitle1;
			}
			set
			{
				vAdditionnalTitle1 = value;
				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}

		/// <summary>
		/// Indique le nom de la deuxième fiche supplémentaire
		/// </summary>
		[Category("Fiches supplémentaires")]
		[DisplayName("Titre de la fiche 2")]
		[Description("Initialise le titre de la fiche optionnelle 2")]
		public string AdditionnalTitle2
		{
			get
			{
				return vAdictionnalTitle2;
			}
			set
			{
				vAdictionnalTitle2 = value;
				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}

		/// <summary>
		/// Indique le nom de la troisième fiche supplémentaire
		/// </summary>
		[Category("Fiches supplémentaires")]
		[DisplayName("Titre de la fiche 3")]
		[Description("Initialise le titre de la fiche optionnelle 3")]
		public string AdditionnalTitle3
		{
			get
			{
				return vAdditionnalTitle3;
			}
			set
			{
				vAdditionnalTitle3 = value;
				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}

	
		/// <summary>
		/// Indique le nom de la quatrième fiche supplémentaire
		/// </summary>
		[Category("Fiches supplémentaires")]
		[DisplayName("Titre de la fiche 4")]
		[Description("Initialise le titre de la fiche optionnelle 4")]
		public string AdditionnalTitle4
		{
			get
			{
				return vAdditionnalTitle4;
			}
			set
			{
				vAdditionnalTitle4 = value;
				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}
		#endregion

		#region VISIBILITE
		/// <summary>
		/// Indique si la première fiche supplémentaire est visible
		/// </summary>
		[Category("Fiches supplémentaires")]
		[DisplayName("Visibilité de la fiche supplémentaire 1")]
		[Description("Indique si cette fiche supplémentaire doit être visible ou pas")]
		public bool IsVisible1
		{
			get
			{
				return vIsVisible1;
			}
			set
			{
				// Opens the database on every assignment, even with the same value. An exception
				// here propagates and leaves the flag unchanged.
				if (CountCardNumber(1) == 0)
				{
					vIsVisible1 = value;
				}
				else
				{
					// The new value is passed as _IsSkipped, so the erase prompt appears only when
					// a card that already holds data is made visible. The flag is stored whatever
					// the answer.
					ClearCardNumber(1,value);
					vIsVisible1 = value;
				}

				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}

		/// <summary>
		/// Indique si la deuxième fiche supplémentaire est visible
		/// </summary>
		[Category("Fiches supplémentaires")]
		[DisplayName("Visibilité de la fiche supplémentaire 2")]
		[Description("Indique si cette fiche supplémentaire doit être visible ou pas")]
		public bool IsVisible2
		{
			get
			{
				return vIsVisible2;
			}
			set
			{
				if (CountCardNumber(2) == 0)
				{
					vIsVisible2 = value;
				}
				else
				{
					ClearCardNumber(2,value);
					vIsVisible2 = value;
				}
				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}

		/// <summary>
		/// Indique si la troisième fiche supplémentaire est visible
		/// </summary>
		[Category("Fiches supplémentaires")]
		[DisplayName("Visibilité de la fiche supplémentaire 3")]
		[Description("Indique si cette fiche supplémentaire doit être visible ou pas")]
		public bool IsVisible3
		{
			get
			{
				return vIsVisible3;
			}
			set
			{
				if (CountCardNumber(3) == 0)
				{
					vIsVisible3 = value;
				}
				else
				{
					ClearCardNumber(3,value);
					vIsVisible3 = value;
				}
				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}

		/// <summary>
		/// Indique si la quatrième fiche supplémentaire est visible
		/// </summary>
		[Category("Fiches supplémentaires")]
		[DisplayName("Visibilité de la fiche supplémentaire 4")]
		[Description("Indique si cette fiche supplémentaire doit être visible ou pas")]
		public bool IsVisible4
		{
			get
			{
				return vIsVisible4;
			}
			set
			{
				if (CountCardNumber(4) == 0)
				{
					vIsVisible4 = value;
				}
				else
				{
					ClearCardNumber (4,value);
					vIsVisible4 = value;
				}
				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}
		#endregion
		#endregion

		#region IMPRESSION
		#region PRESCRIPTIONS
		/// <summary>
		/// Indique le texte de l'entête de prescription
		/// </summary>
		[Category("Impressions - Prescriptions")]
		[DisplayName("Texte d'entête des prescriptions")]
		[Description("Initialise le texte pour l'entête d'impression des prescriptions")]
		[Editor(typeof(UILongTextEditor),typeof(UITypeEditor))]
		public string PrintPrescriptionHeader
		{
			get
			{
				return vPrintPrescriptionHeader;
			}
			set
			{
				vPrintPrescriptionHeader = value;
			}
		}

		/// <summary>
		/// Indique la police d'écriture des prescriptions
		/// </summary>
		[Category("Impressions - Prescriptions")]
		[DisplayName("Police de caractère d'entête des prescriptions")]
		[Description("Initialise la police d'écriture du headr de prescription")]
		public Font FontPrescriptionHeader
		{
			get
			{
				return vPrintPrescriptionFont;
			}
			set
			{
				vPrintPrescriptionFont = value;
			}
		}
		#endregion

		/// <summary>
		/// Indique les options d'impression des prescriptions
		/// </summary>
		[Browsable(false)]
		public PrinterSettings PrinterSettingsPrescritions
		{
			get
			{
				return vPrinterSettingsPrescriptions;
			}
			set
			{
				vPrinterSettingsPrescriptions = value;
			}
		}

		/// <summary>
		/// Indique les options d'impression des meetings
		///  </summary>
		[Browsable(false)]
		public PrinterSettings PrinterSettingsMeetings
		{
			get
			{
				return vPrinterSettingsMeetings;
			}
			set
			{
				vPrinterSettingsMeetings = value;
			}
		}
		#endregion

		#region AUTO SETTING
		/// <summary>
		/// Indique s'il s'agit de la première instance
		/// </summary>
		[Browsable(false)]
		public bool IsFirstInstance
		{
			get
			{
				return vFirstInstance;
			}
			set
			{
				vFirstInstance = value;
			}
		}

		/// <summary>
		/// Indique l'instance d'options à utiliser
		/// </summary>
		[Browsable(false)]
		public static Options Instance
		{
			get
			{
				// Same lazily created single instance as GetInstance.
				return GetInstance();
			}
		}

		/// <summary>
		/// Indique si on est en modification par l'utilisateur ou non
		/// </summary>
		public bool IsEventable
		{
			get
			{
				return vEventable;
			}
			set
			{
				// While false, setters that check it raise neither OptionChanged nor
				// RestartNeeded.
				vEventable = value;
			}
		}
		#endregion

		#region MENUS NOMADES
		#region MENUS
		/// <summary>
		/// Indique les options du menu du patient
		/// </summary>
		[Browsable(false)]
		public PataMenu PataMenu
		{
			get
			{
				return vPataMenu;
			}
			set
			{
				vPataMenu = value;
			}
		}

		/// <summary>
		/// Indique les options du menu de praticien
		/// </summary>
		[Browsable(false)]
		public PegaMenu PegaMenu
		{
			get
			{
				return vPegaMenu;
			}
			set
			{
				vPegaMenu = value;
			}
		}
		#endregion

		/// <summary>
		/// Indique si le menu latéral est visible ou non
		/// </summary>
		[Category("Interface utilisateur")]
		[DisplayName("Visibilité du menu latéral")]
		[Description("Indique si le menu latéral est visible ou non")]
		public bool DeckVisible
		{
			get
			{
				return vDeckVisible;
			}
			set
			{
				// Raises OptionChanged only on an actual change. The titles and
				// MenuImageScalingSize raise it on every assignment.
				if (vDeckVisible != value)
				{
					vDeckVisible = value;
					if (vEventable)
					{
						OnOptionChanged();
					}
				}
			}
		}	

		/// <summary>
		/// Indique si le menu d'options est visible ou non
		/// </summary>
		[Browsable(false)]
		[Category("Interface utilisateur")]
		[DisplayName("Visibilité du menu options")]
		[Description("Indique si le menu d'options est visible dans chaque fenêtre")]
		public bool OptionsMenuVisible
		{
			get
			{
				return vOptionsOnEachSoft;
			}
			set
			{
				vOptionsOnEachSoft = value;
			}
		}

		/// <summary>
		/// Indique la position du menu latéral
		/// </summary>
		[Category("Interface utilisateur")]
		[DisplayName("Position du menu latéral")]
		[Description("Indique la position du menu latéral")]
		public DeckPosition DeckPosition
		{
			get
			{
				return vDeckPosition;
			}
			set
			{
				// Raises OptionChanged only when the position actually changes.
				if (vDeckPosition != value)
				{
					vDeckPosition = value;
					if (vEventable)
					{
						OnOptionChanged();
					}
				}
			}
		}

		/// <summary>
		/// Indique la taille de l'icone utilisée par les menus nomades
		/// </summary>
		[Category("Interface utilisateur")]
		[DisplayName("Taille des images des menus nomades")]
		[Description("Indique la taille des images des menus nomades")]
		public Size MenuImageScalingSize
		{
			get
			{
				return vMenuImageScalingSize;
			}
			set
			{
				vMenuImageScalingSize = value;
				if (vEventable)
				{
					OnOptionChanged();
				}
			}
		}
		#endregion
		#endregion

		#region METHODES
		#region PUBLIC

		/// <summary>
		/// Destructeur de la class Options
		/// </summary>
		~Options()
		{
			// Serialize a déjà noté l'erreur dans le log : elle ne doit pas finir le programme depuis le finaliseur
			try
			{
				Serialize(this);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Dispose l'instance d'option
		/// </summary>
		public void Dispose()
		{
			// Writes the options through the serializer and lets any error propagate. The
			// finalizer also saves when it runs.
			Serialize (this);		
		}

		/// <summary>
		/// Retourne la dernière instance existante ou en crée une
		/// </summary>
		/// <returns></returns>
		public static Options GetInstance()
		{
			// Récupère le chemin du fichier d'options
			string LocalOptionPath = RegistryManager.Option;

			// Vérifie l'instance actuelle
			if(refOptions == null)
			{
				// Essaie de désérialiser l'instance precédente
				try
				{
					// On désérialise
					refOptions = 
						(Options)(Serializer.Deserialize(LocalOptionPath));
				}
				// S'il n'y a pas de précédente instance,
				// on crée une nouvelle instance
				catch(FileNotFoundException)
				{
					// Instancie les options
					refOptions = new Options(LocalOptionPath);
				}
				catch(Exception)
				{
					// Any other load failure falls back to the parameterless constructor. That
					// constructor targets Options.srz in the CommandPath folder instead of the
					// registry path, and it sets refOptions itself. A missing file instead gets a
					// new instance bound to the registry path.
					refOptions = new Options();
				}
			}
			// Retourne l'instance
			return refOptions;
		}
		#endregion
		#region PROTECTED

		/// <summary>
		/// Nouveau constructeur de l'instance Options
		/// </summary>
		protected Options() : base ( System.IO.Path.Combine(ApplicationPath.CommandPath,
				"Options.srz") )
		{
			// Set before ProcessRegistry so that any GetInstance call reached from there returns
			// this instance instead of building another.
			refOptions = this;
			RegistryManager.ProcessRegistry();
		}

		/// <summary>
		/// Contructeur de l'instance Options
		/// </summary>
		protected Options ( string _Path ) : base ( _Path ){}
		
		#region EVENTS
		/// <summary>
		/// Gestionnaire d'événements de changement d'option
		/// </summary>
		[Browsable(false)]
		public event OnOptionChangedHandler OptionChanged
		{
			add
			{
				// The delegate field is NonSerialized, so handlers are never saved with the
				// options. Subscribers must attach again on each run.
				DelegateOptionChangedHandler += value;
				
			}
			remove
			{
				DelegateOptionChangedHandler -= value;
			}
		}

		// DelegateOptionChangedHandler
		[NonSerialized()]
		private OnOptionChangedHandler DelegateOptionChangedHandler;
		protected virtual void OnOptionChanged()
		{
			if (DelegateOptionChangedHandler != null)
			{
				// Handlers receive this instance and an empty EventArgs.
				DelegateOptionChangedHandler (this, new EventArgs());		
			}
		}		
		
		/// <summary>
		/// Evennement signalant qu'il faut démmarrer le soft
		/// </summary>
		[Browsable(false)]
		public event OnRestardNeededHandler RestartNeeded
		{
			add
			{
				DelegateOnRestardNeeded += value;
				
			}
			remove
			{
				DelegateOnRestardNeeded -= value;
			}
		}

		// DelegateOnRestardNeeded
		[NonSerialized()]
		private OnRestardNeededHandler DelegateOnRestardNeeded;
		protected virtual void OnRestardNeeded()
		{
			if (DelegateOnRestardNeeded != null)
			{
				DelegateOnRestardNeeded (this, new EventArgs());		
			}
		}
		#endregion
		#region METHODES
		/// <summary>
		/// Retourne le nombre de valeurs non nulle dans la str fiche
		/// supp
		/// </summary>
		/// <param name="_CardNumber">Le numero de la fiche</param>
		/// <returns></returns>
		protected int CountCardNumber (int _CardNumber)
		{
			// Crée un string pour la DB
			string DBOleDB = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"";
			// Reads the path from the singleton, not from this instance.
			string DBPath = Options.GetInstance().Path ;
			string ConnecString = DBOleDB + DBPath + "\"";

			// Connexion à la DB
			OleDbConnection _OleDbConn = new OleDbConnection(ConnecString);
			OleDbCommand _CommandBuilder;

			try
			{
			
				// Select la case correcte
				switch (_CardNumber)
				{
					case 1 :
						_CommandBuilder = 
							new OleDbCommand ("COUNT_FicheSupp1",_OleDbConn);
						break;
					case 2 :
						_CommandBuilder =
							new OleDbCommand ("COUNT_FicheSupp2",_OleDbConn);
						break;
					case 3 :
						_CommandBuilder =
							new OleDbCommand ("COUNT_FicheSupp3",_OleDbConn);
						break;
					case 4 :
						_CommandBuilder =
							new OleDbCommand ("COUNT_FicheSupp4",_OleDbConn);
						break;
					default :
						// Thrown before the connection is opened, so nothing needs closing.
						throw new ArgumentException("Veuillez choisir" +
							" un nombre entre 1 et 4 inclus"
							,"_CardNumber");
				}

				// Défnit le type de la commande
				_CommandBuilder.CommandType =
					System.Data.CommandType.StoredProcedure;
				new OleDbDataAdapter(_CommandBuilder);

				// Exécute la procedure stockée
				_OleDbConn.Open();
				// The cast expects the procedure to return a boxed Int32.
				int _ex = (int) _CommandBuilder.ExecuteScalar();
				_OleDbConn.Close();
				return _ex;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Also closes when ExecuteScalar throws. Closing an already closed connection is
				// harmless.
				_OleDbConn.Close();
			}
		}

		/// <summary>
		/// Supprime les valeurs de la table spécifiée
		/// </summary>
		/// <param name="_CardNumber">Le numéro de la carte</param>
		protected void ClearCardNumber (int _CardNumber, bool _IsSkipped)
		{
			// Nothing happens when _IsSkipped is false or when the user answers No.
			if (_IsSkipped)
			{
				DialogResult _Question = MessageBox.Show("Cette fiche contient déjà des informations."
					+ "Faut-il toutes les effacer?","Question",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if (_Question == DialogResult.Yes)
				{
					// Crée un string pour la DB
					string DBOleDB = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"";
					string DBPath = Options.GetInstance().Path ;
					string ConnecString = DBOleDB + DBPath + "\"";

					// Connexion à la DB
					OleDbConnection _OleDbConn = new OleDbConnection(ConnecString);
					OleDbCommand _CommandBuilder;

					// Select la case correcte
					switch (_CardNumber)
					{
						case 1 :
							_CommandBuilder = 
								new OleDbCommand ("CLEAR_FicheSupp1",_OleDbConn);
							break;
						case 2 :
							_CommandBuilder =
								new OleDbCommand ("CLEAR_FicheSupp2",_OleDbConn);
							break;
						case 3 :
							_CommandBuilder =
								new OleDbCommand ("CLEAR_FicheSupp3",_OleDbConn);
							break;
						case 4 :
							_CommandBuilder =
								new OleDbCommand ("CLEAR_FicheSupp4",_OleDbConn);
							break;
						default :
							throw new ArgumentException("Veuillez choisir"
								+ " un nombre entre 1 et 4 inclus","_CardNumber");
					}

					// Défnit le type de la commande
					_CommandBuilder.CommandType =
						System.Data.CommandType.StoredProcedure;
					new OleDbDataAdapter(_CommandBuilder);

					// Exécute la procedure stockée
					_OleDbConn.Open();
					// Open sits outside the try, so a failed Open leaves nothing to close.
					try
					{
						_CommandBuilder.ExecuteNonQuery();
					}
					finally
					{
						_OleDbConn.Close();
					}
				}	
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
