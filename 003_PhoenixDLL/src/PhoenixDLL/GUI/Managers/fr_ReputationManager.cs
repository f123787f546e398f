using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Ajout, modification et suppression d'un objet ReputationManager
	/// </summary>
	public class fr_ReputationManager : Root.fr_RecordManager<ReputationManager>
	{
		public fr_ReputationManager() : base("Gestion d'une réputation") { }
	}
}
