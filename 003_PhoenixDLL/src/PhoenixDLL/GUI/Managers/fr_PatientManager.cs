using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Ajout, modification et suppression d'un objet PatientManager
	/// </summary>
	public class fr_PatientManager : Root.fr_RecordManager<PatientManager>
	{
		public fr_PatientManager() : base("Gestion d'un patient") { }
	}
}
