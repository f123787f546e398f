using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Ajout, modification et suppression d'un objet MutuelleManager
	/// </summary>
	public class fr_MutuelleManager : Root.fr_RecordManager<MutuelleManager>
	{
		public fr_MutuelleManager() : base("Gestion d'une mutuelle") { }
	}
}
