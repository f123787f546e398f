namespace PhoenixDLL.Class.Managers
{
	/// <summary>
	/// Description résumée de Sex.
	/// </summary>
	public enum Sex
	{
		/// <summary>
		/// Homme is 0, so a default or unset Sex reads as Homme.
		/// </summary>
		Homme,
		Femme
	}
}
