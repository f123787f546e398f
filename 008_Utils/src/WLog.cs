using System;
using System.IO;
using System.Threading;
using System.Security.Permissions;
using Utils.Misc;

namespace Utils.Log
{
	/// <summary>
	/// Single instance, created by the static initializer.
	/// </summary>
	public class Log
	{
		private FileInfo vFileToLog;

		#region SingleTon
		private static readonly Log refLog = new Log();

		/// <summary>
		/// Ne pas utiliser, utiliser 'Instance'
		/// </summary>
		protected Log()
		{
		}

		/// <summary>
		/// Ne pas utiliser, utiliser 'Instance'
		/// </summary>
		/// <returns>Le fichier de log</returns>
		public static Log GetInstance()
		{
			// Every Instance access reruns TestFile, so the size check and file rollover happen
			// before each use.
			refLog.TestFile();
			return refLog;
		}

		/// <summary>
		/// Retourne la seule instance existante de WLog
		/// </summary>
		public static Log Instance
		{
			get { return GetInstance(); }
		}
		#endregion

		#region Write
		/// <summary>
		/// Ecrit le message dans le log (type: Divers)
		/// </summary>
		/// <param name="_Msg">Message a ecrire</param>
		public void Write(string _Msg)
		{
			try
			{
				this.Write(_Msg, "", LogType.Divers);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Ecrit le message dans le log (type: Divers)
		/// </summary>
		/// <param name="_Msg">Message a ecrire</param>
		/// <param name="_Title">Titre du message</param>
		public void Write(string _Msg, string _Title)
		{
			try
			{
				this.Write(_Msg, _Title, LogType.Divers);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Ecrit le message dans le log
		/// </summary>
		/// <param name="_Msg">Message a ecrire</param>
		/// <param name="_Title">Titre du message</param>
		/// <param name="_Type">Permet de mettre en forme le type de message</param>
		public void Write(string _Msg, string _Title, LogType _Type)
		{
			//Change le type du message en string
			string type = _Type.ToString();
			// Pads the type to the length of "Information" so columns line up; "Erreur" (6
			// characters) gets 5 spaces. A longer name gets no padding.
			int compteur = LogType.Information.ToString().Length - type.Length;
			string _Space = "";
			int i;
			for(i=0;i<compteur;i++) _Space += " ";
			type += _Space;

			//Ajoute le nb de caractere pour l'alignement
			_Space = "";
			// Titles are padded to 50 characters; longer titles are kept whole.
			compteur = 50 - _Title.Length;
			int j;
			for(j=0;j<compteur;j++)
				_Space += " ";
			_Title += _Space;

			//Travail sur le message
			_Msg = _Msg.Replace(this.CellSeparator, " ");
			// Removes the separators so each entry stays on one line with a fixed number of cells.
			_Msg = _Msg.Replace(this.LineSeparator, " ");

			//Creation du message...
			string vMessageALog =
				DateTime.Now.ToString() + CellSeparator +		//TimeStamp
				type + CellSeparator +			//Type de messages
				_Title + CellSeparator +		//Titre du message
				_Msg + CellSeparator;			//Message

			#region Ecriture
			try
			{
				// The file is opened and closed for each entry.
				using (StreamWriter oLog = vFileToLog.AppendText())
					oLog.WriteLine(vMessageALog);
			}
			catch (ThreadStateException terr)
			{
				// This goes back through Instance, so TestFile runs again before the retry.
				Log.Instance.Write(terr.Message, "Log.Write()", LogType.Erreur);
			}
			catch (ThreadAbortException)
			{
				//Rien a faire...
			}
			catch(Exception err)
			{
				throw new Exception("Erreur dans l'écriture des logs" + err.Message);
			}
			#endregion
		}
		#endregion

		#region TestFile
		private void TestFile()
		{
			#region Fichier de logs test
			try
			{
				// The Log folder sits under the application's base directory and is created on
				// first use.
				if(!Directory.Exists(LogPath))
				{
					string dirPath = LogPath;
					Console.WriteLine(dirPath);
					Directory.CreateDirectory(dirPath);
				}

				if(Directory.GetFiles(LogPath).Length != 0)
				{
					string[] files = Directory.GetFiles(LogPath);
					// Dans l'ordre de leur numéro (Log.wlg, Log_1.wlg, ..., Log_9.wlg, Log_10.wlg) : le dernier est le fichier courant
					Array.Sort(files, (a, b) => a.Length != b.Length ? a.Length - b.Length : string.CompareOrdinal(a, b));
					// After the sort, the last name is the current file.
					FileInfo file = new FileInfo(files[files.Length - 1]);
					// Above 250000 bytes a new file is started. Its number is the count of all
					// files in the folder: with Log.wlg, Log_1.wlg and Log_2.wlg, the next one is
					// Log_3.wlg.
					if(file.Length > 250000)
					{
						FileInfo log = new FileInfo(Path.Combine(LogPath, "Log_" + files.Length + ".wlg"));
						// Closes the handle from Create before AppendText opens the file again.
						log.Create().Close();
						StreamWriter stw = log.AppendText();
						stw.WriteLine(WLogTag);
						stw.Close();
						vFileToLog = log;
					}
					else
						vFileToLog = file;
			}
				else
				{
					// An empty folder gets Log.wlg, with the tag line and a "First Log" entry.
					FileInfo file = new FileInfo(Path.Combine(LogPath, "Log.wlg"));
					file.Create().Close();
					StreamWriter oLog = file.AppendText();
					oLog.WriteLine(WLogTag);
					oLog.WriteLine(DateTime.Now.ToString() + CellSeparator + LogType.Information + CellSeparator + "First Log" + CellSeparator + "First Log" + CellSeparator);
					oLog.Close();
					vFileToLog = file;
				}
			}
			catch(Exception)
			{
				throw;
			}
			#endregion
		}
		#endregion

		#region Attributs
		private string CommandLine
		{
			get
			{
				return Environment.CommandLine;
			}
		}

		private string CommandPath
		{
			get
			{
				return ApplicationPath.CommandPath;
			}
		}

		private string LogPath
		{
			get { return Path.Combine(CommandPath, "Log"); }
		}

		protected string CellSeparator
		{
			get
			{
				return "|";
			}
		}

		protected string LineSeparator
		{
			get
			{
				return "\r\n";
			}
		}

		private string WLogTag
		{
			get
			{	return "<WLoG File>"; }
		}

		/// <summary>
		/// Valid only once Instance has run TestFile.
		/// </summary>
		public string FileToLog
		{
			get 
			{ return vFileToLog.FullName; }
		}
		#endregion
	}
}
