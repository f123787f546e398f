using System;
using System.Drawing;
using Utils.DataBase;
using System.Windows.Forms;
using System.Drawing.Printing;
using PhoenixDLL.Class;
namespace PhoenixDLL.Class {
	#region delegate

	public delegate void OnOptionChangedHandler(object sender,EventArgs e);
	public delegate void OnRestardNeededHandler(object sender,EventArgs e);

	#endregion

	#region SavedOptions


	/// <summary>
	/// Snapshot of every Options.Instance setting, so Undo can put them all back as they were when
	/// the snapshot was taken.
	/// </summary>
	[Serializable]
	public class SavedOptions
	{
		string vAdditionnalTitle1;
		string vAdditionnalTitle2;
		string vAdditionnalTitle3;
		string vAdditionnalTitle4;

		Color vDaysBackColor;	
		Color vDaysBorderColor;
		Color vDaysNonInMonthColor;
		Color vDaysTextColor ;
		Font  vDaysTextFont;

		Color vFirstMeetingFadeColor;
		Font  vFontPrescriptionHeader;
	
		Color vHeaderBackColor;

		Color vHeaderDayBackColor;
		Color vHeaderDayTextColor;
		Font  vHeaderDayTextFont;

		Color vHeaderTextColor;
		Font vHeaderTextFont;

		bool vIsFirstInstance;

		bool vIsVisible1;
		bool vIsVisible2;
		bool vIsVisible3;
		bool vIsVisible4;

		Color vMeetingTextColor;
		Font  vMeetingTextFont;
		
		Color vNonMeetingBackColor;

		PataMenu vPataMenu;
    
		string vPath ;
    
		PegaMenu vPegaMenu;

    PrinterSettings vPrinterSettingsPrescritions;
    string vPrintPrescriptionHeader;

		Color vSecondMeetingFadeColor;

    string vSMTPPassword;
    int    vSMTPPort;
    string vSMTPServer;

		Color vTodayBackColor;

    /// <summary>
    /// Captures straight away, so the moment of construction is the state Undo restores.
    /// </summary>
    public SavedOptions()
		{
      
			this.Save();
		}

		/// <summary>
		/// Runs on the finalizer thread, whenever the garbage collector collects this object. It
		/// sets IsEventable back to true whatever its current value.
		/// </summary>
		~SavedOptions()
		{
			Options.Instance.IsEventable = true;
		}

    /// <summary>
    /// Overwrites the snapshot with the current values. This list and the one in Undo must name the
    /// same settings. A setting added to Options but left out of either list is not restored.
    /// </summary>
    public void Save()
    {
			vAdditionnalTitle1 = Options.Instance.AdditionnalTitle1;
			vAdditionnalTitle2 = Options.Instance.AdditionnalTitle2;
			vAdditionnalTitle3 = Options.Instance.AdditionnalTitle3;
			vAdditionnalTitle4 = Options.Instance.AdditionnalTitle4;

			vDaysBackColor = Options.Instance.DaysBackColor;	
			vDaysBorderColor = Options.Instance.DaysBorderColor;
			vDaysNonInMonthColor = Options.Instance.DaysNonInMonthColor;
			vDaysTextColor = Options.Instance.DaysTextColor ;
			vDaysTextFont = Options.Instance.DaysTextFont;

			vFirstMeetingFadeColor = Options.Instance.FirstMeetingFadeColor;
			vFontPrescriptionHeader = Options.Instance.FontPrescriptionHeader;
	
			vHeaderBackColor = Options.Instance.HeaderBackColor;

			vHeaderDayBackColor = Options.Instance.HeaderDayBackColor;
			vHeaderDayTextColor = Options.Instance.HeaderDayTextColor;
			vHeaderDayTextFont = Options.Instance.HeaderDayTextFont;

			vHeaderTextColor = Options.Instance.HeaderTextColor;
			vHeaderTextFont = Options.Instance.HeaderTextFont;

			vIsFirstInstance = Options.Instance.IsFirstInstance;

			vIsVisible1 = Options.Instance.IsVisible1;
			vIsVisible2 = Options.Instance.IsVisible2;
			vIsVisible3 = Options.Instance.IsVisible3;
			vIsVisible4 = Options.Instance.IsVisible4;

			vMeetingTextColor = Options.Instance.MeetingTextColor;
			vMeetingTextFont = Options.Instance.MeetingTextFont;
		
			vNonMeetingBackColor = Options.Instance.NonMeetingBackColor;

			// The menu objects are stored as returned by Options.Instance.
			vPataMenu =  Options.Instance.PataMenu;
    
			vPath =  Options.Instance.Path ;
    
			vPegaMenu =  Options.Instance.PegaMenu;
    
      vPrinterSettingsPrescritions = Options.Instance.PrinterSettingsPrescritions;
      vPrintPrescriptionHeader = Options.Instance.PrintPrescriptionHeader;
    
			vSecondMeetingFadeColor = Options.Instance.SecondMeetingFadeColor;
    
      vSMTPPassword = Options.Instance.SMTPPassword;
      vSMTPPort = Options.Instance.SMTPPort;
      vSMTPServer = Options.Instance.SMTPServer;
    
			vTodayBackColor = Options.Instance.TodayBackColor;

		}

    /// <summary>
    /// Writes every saved value back to Options.Instance.
    /// </summary>
    public void Undo()
    {
			// Turned off for the whole bulk restore. It must stay paired with the reset at the
			// end.
			Options.Instance.IsEventable = false;

			Options.Instance.AdditionnalTitle1 = vAdditionnalTitle1;
			Options.Instance.AdditionnalTitle2 = vAdditionnalTitle2;
			Options.Instance.AdditionnalTitle3 = vAdditionnalTitle3;
			Options.Instance.AdditionnalTitle4 = vAdditionnalTitle4;

			Options.Instance.DaysBackColor = vDaysBackColor;	
			Options.Instance.DaysBorderColor = vDaysBorderColor;
			Options.Instance.DaysNonInMonthColor = vDaysNonInMonthColor;
			Options.Instance.DaysTextColor = vDaysTextColor ;
			Options.Instance.DaysTextFont = vDaysTextFont;

			Options.Instance.FirstMeetingFadeColor = vFirstMeetingFadeColor;
			Options.Instance.FontPrescriptionHeader = vFontPrescriptionHeader;
	
			Options.Instance.HeaderBackColor = vHeaderBackColor;

			Options.Instance.HeaderDayBackColor = vHeaderDayBackColor;
			Options.Instance.HeaderDayTextColor = vHeaderDayTextColor;
			Options.Instance.HeaderDayTextFont = vHeaderDayTextFont;

			Options.Instance.HeaderTextColor = vHeaderTextColor;
			Options.Instance.HeaderTextFont = vHeaderTextFont;

			Options.Instance.IsFirstInstance = vIsFirstInstance;

			Options.Instance.IsVisible1 = vIsVisible1;
			Options.Instance.IsVisible2 = vIsVisible2;
			Options.Instance.IsVisible3 = vIsVisible3;
			Options.Instance.IsVisible4 = vIsVisible4;

			Options.Instance.MeetingTextColor = vMeetingTextColor;
			Options.Instance.MeetingTextFont = vMeetingTextFont;
		
			Options.Instance.NonMeetingBackColor = vNonMeetingBackColor;

			Options.Instance.PataMenu = vPataMenu;
    
			Options.Instance.Path = vPath ;
    
			Options.Instance.PegaMenu = vPegaMenu;
    
      Options.Instance.PrinterSettingsPrescritions = vPrinterSettingsPrescritions;
      Options.Instance.PrintPrescriptionHeader = vPrintPrescriptionHeader;

			Options.Instance.SecondMeetingFadeColor = vSecondMeetingFadeColor;
    
      Options.Instance.SMTPPassword = vSMTPPassword;
      Options.Instance.SMTPPort = vSMTPPort;
      Options.Instance.SMTPServer = vSMTPServer;
    
			Options.Instance.TodayBackColor = vTodayBackColor;

			// Turned back on only after the last setting has been assigned.
			Options.Instance.IsEventable = true;
    }
  }
  #endregion

	#region Menu

	/// <summary>
	/// Visibility and position of each tool menu. By default each menu is hidden and sits at (0,0).
	/// </summary>
	[Serializable()]
	public class PataMenu
	{
		public bool PageStyleVisible = false;
		public Point PageStyleLocation = new Point();

		public bool SeekCancelVisible = false;
		public Point SeekCancelLocation = new Point();

		public bool GeneralVisible = false;
		public Point GeneralLocation = new Point();
	}

  /// <summary>
  /// Same layout as PataMenu, for the managment menu: hidden at (0,0) by default.
  /// </summary>
  [Serializable()]
	public class PegaMenu 
	{
    public bool ManagmentVisible = false;
    public Point ManagmentLocation = new Point();
  }

	#endregion






}
