/*
 * Small static helpers: day counts from the Gregorian calendar, French month names by number, and
 * the program's command line and base folder. The month names are public static fields rather than
 * constants, so code may change them at run time and GetNameOf then returns the changed value.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Utils.Misc
{
	public static class Month
	{
		private static System.Globalization.Calendar cal = new System.Globalization.GregorianCalendar();

		public static int GetDaysInMonth(int _Year, int _Month)
		{
			// GregorianCalendar throws ArgumentOutOfRangeException for a month outside 1 to 12 or
			// an unsupported year; for example, 2024 and 2 give 29, 2023 and 2 give 28.
			return cal.GetDaysInMonth(_Year, _Month);
		}
	}

	/// <summary>
	/// Permet la gestion des noms du mois en français.
	/// </summary>
	public static class FrenchMonth
	{
		public static string January = "Janvier";
		public static string February = "Février";
		public static string March = "Mars";
		public static string April = "Avril";
		public static string May = "Mai";
		public static string June = "Juin";
		public static string July = "Juillet";
		public static string August = "Août";
		public static string September = "Septembre";
		public static string October = "Octobre";
		public static string November = "Novembre";
		public static string December = "Décembre";

		public static string GetNameOf(int i)
		{
			switch (i)
			{
				case 1:			return January;
				case 2:			return February;
				case 3:			return March;
				case 4:			return April;
				case 5:			return May;
				case 6:			return June;
				case 7:			return July;
				case 8:			return August;
				case 9:			return September;
				case 10:		return October;
				case 11:		return November;
				case 12:		return December;
				// Any number outside 1 to 12, including 0, throws a plain Exception whose message
				// carries that number.
				default: throw new Exception("Choisisez une nombre entre 1 et 12. Vous avez choisi: " + i);
			}
		}
	}

	public static class ApplicationPath
	{
		public static string CommandLine
		{
			get { return System.Environment.CommandLine; }
		}

		public static string CommandPath
		{
			get
			{
				// Le dossier du programme (la ligne de commande peut porter des arguments, ou le seul nom du programme)
				string returnValue = System.AppDomain.CurrentDomain.BaseDirectory;
				// Trailing directory separators are removed, so callers must add one themselves,
				// for example through Path.Combine, before appending a file name.
				returnValue = returnValue.TrimEnd(System.IO.Path.DirectorySeparatorChar);
				return returnValue;
			}
		}
	}
}
