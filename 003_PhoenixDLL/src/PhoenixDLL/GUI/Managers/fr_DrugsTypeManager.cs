using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Ajout, modification et suppression d'un objet DrugsTypeManager
	/// </summary>
	public class fr_DrugsTypeManager : Root.fr_RecordManager<DrugsTypeManager>
	{
		public fr_DrugsTypeManager() : base("Gestion d'un type de médicament") { }
	}
}
