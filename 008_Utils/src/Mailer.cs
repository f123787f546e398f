/*
 * Sends plain e-mails over SMTP with SSL, logging in with the stored address and password; that
 * address is also the sender and the reply-to. SendMail returns false on any exception and keeps
 * its message for SendingError.
 */
using System;
using System.Net.Mail;
using System.Net;


namespace Utils.Misc
{
	public class Mailer
	{
		protected string vAddress;
		protected string vPassword;
		protected string vSendingErrorMessage = "";
		protected int vPort = 25;
		protected string vSMTPServer;

		/// <summary>
		/// Stores the arguments as given, without checking them; the port given here replaces the
		/// field's default of 25.
		/// </summary>
		public Mailer(string _Address, string _Password, int _Port, string _SMTPServer)
		{
			vPassword = _Password;
			vAddress = _Address;
			vPort = _Port;
			vSMTPServer = _SMTPServer;
		}

		public bool SendMail(string to, string subject, string message)
		{
			try
			{
				// A new client is built for each call, so property changes made between calls take
				// effect on the next send.
				SmtpClient mySmtpClient = new SmtpClient();
				mySmtpClient.Credentials= new NetworkCredential(vAddress, vPassword);
				mySmtpClient.Port= vPort;
				mySmtpClient.Host= vSMTPServer;
				mySmtpClient.EnableSsl= true;

				MailMessage myMail = new MailMessage();

				//set the addresses
				myMail.From = new MailAddress(vAddress);
				myMail.To.Add(to);
				
				//set the content
				myMail.Subject = subject;
				myMail.Body = message;
				// A delivery notification is requested only for failed delivery.
				myMail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
				myMail.ReplyTo = new MailAddress(vAddress);

				//send the message
				mySmtpClient.Send(myMail);
				myMail.Dispose();
				mySmtpClient.Dispose();
			}
			catch(Exception err)
			{
				// Only the message text is kept; a later success does not clear it, so
				// SendingError shows the last failure, or an empty string if none has happened.
				vSendingErrorMessage = err.Message;
				return false;
			}
			return true;
		}

		#region Attributs
		public string Address
		{
			get {return vAddress;}
			set {vAddress = value;}
		}

		public string Password
		{
			get {return vPassword;}
			set {vPassword = value;}
		}

		public string SendingError
		{
			get {return vSendingErrorMessage;}
		}

		public int Port
		{
			get {return vPort;}
			set {vPort = value;}
		}

		public string SMTPServer
		{
			get {return vSMTPServer;}
			set {vSMTPServer = value;}
		}

		#endregion
	}
}
