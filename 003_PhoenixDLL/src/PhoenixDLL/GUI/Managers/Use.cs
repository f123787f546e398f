namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Description résumée de Use.
	/// </summary>
	public enum Use
	{
    Add,
    Update,
    Delete,
    /// <summary>
    /// These aliases share Update's value, so a switch on any of them matches the Update case.
    /// </summary>
    Modify = Update, Modification = Update, Edit = Update
	}
}
