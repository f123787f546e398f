namespace PhoenixAgenda.GUI
{
	/// <summary>
	/// A propos de Phoenix (PhoenixDLL.GUI.fr_About)
	/// </summary>
	public class fr_About : PhoenixDLL.GUI.fr_About
	{
	}
}
