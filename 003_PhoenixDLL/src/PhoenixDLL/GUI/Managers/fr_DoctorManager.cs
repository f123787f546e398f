using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Ajout, modification et suppression d'un objet DoctorManager
	/// </summary>
	public class fr_DoctorManager : Root.fr_RecordManager<DoctorManager>
	{
		public fr_DoctorManager() : base("Gestion d'un médecin") { }
	}
}
