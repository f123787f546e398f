/*
 * Lists one patient's meetings and previews them for printing. Setting PatientManager loads
 * vMeetingSet by the patient's ID, titles the window, binds the list and gives the patient to
 * vMeetingPrint. Click_Print then passes that same set to vMeetingPrint and opens the preview.
 * PatientManager must therefore be set before printing, and a null patient throws in the setter.
 */
using System;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Print;

namespace PhoenixDLL.GUI
{
	/// <summary>
	/// Les rendez-vous d'un patient, et leur impression.
	/// </summary>
	public partial class fr_MeetingsViewer : Form
	{
		#region Attributs
		private MeetingSet vMeetingSet = new MeetingSet();
		private MeetingPrint vMeetingPrint = new MeetingPrint();
		#endregion

		#region Constructeur
		public fr_MeetingsViewer()
		{
			InitializeComponent();
		}
		#endregion

		#region Events
		private void Click_Print(object sender, EventArgs e)
		{
			vMeetingPrint.MeetingSet = vMeetingSet;
			// The printer settings are read from Options on every click, so a change made in the
			// options since the window opened still applies.
			vMeetingPrint.Document.PrinterSettings = Options.Instance.PrinterSettingsMeetings;
			ppd_PrintPreview.Document = vMeetingPrint.Document;
			ppd_PrintPreview.ShowDialog();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Le patient dont les rendez-vous sont affichés
		/// </summary>
		public PatientManager PatientManager
		{
			set
			{
				vMeetingPrint.PatientManager = value;
				vMeetingSet.Fill(value.IDPatient);
				Text = "Rendez-vous de " + value.ToString();
				lb_Meetings.DataSource = vMeetingSet.DisplayMeetingSet;
			}
		}
		#endregion
	}
}
