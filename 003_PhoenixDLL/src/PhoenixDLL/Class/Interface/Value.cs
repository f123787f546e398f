namespace PhoenixDLL.Class.Interface
{
	public struct Value 
	{
		/// <summary>
		/// Integer sentinel meaning "no value"; any valid value must differ from it.
		/// </summary>
		public const int NULL = -999;
	}
}
