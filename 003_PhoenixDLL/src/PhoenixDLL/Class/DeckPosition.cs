using System;

namespace PhoenixDLL.Class
{
	/// <summary>
	/// Position des différents decks d'outils.
	/// </summary>
	[Serializable]
	public enum DeckPosition
	{
		/// <summary>
		/// BinaryFormatter stores enum members as their integer values, so reordering or inserting
		/// members changes the meaning of saved data.
		/// </summary>
		Gauche,Droite,Haut,Bas
	}

}
