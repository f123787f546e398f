using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Ajout, modification et suppression d'un objet DrugsManager
	/// </summary>
	public class fr_DrugsManager : Root.fr_RecordManager<DrugsManager>
	{
		public fr_DrugsManager() : base("Gestion d'un médicament") { }
	}
}
