using System;

namespace Utils.Misc
{
    public class TextManager
    {
        /// <summary>
        /// Only lower-case accented letters are mapped; capitals such as É pass unchanged. Example:
        /// "Crème brûlée" becomes "Creme brulee". Null throws.
        /// </summary>
        public static string RemoveAccent(string _value)
		{
			_value = _value.Replace("é", "e");
			_value = _value.Replace("è", "e");
			_value = _value.Replace("ê", "e");
			_value = _value.Replace("ë", "e");

			_value = _value.Replace("û", "u");
			_value = _value.Replace("ü", "u");

			_value = _value.Replace("ô", "o");
			_value = _value.Replace("ö", "o");

			_value = _value.Replace("ÿ", "y");

			_value = _value.Replace("â", "a");
			_value = _value.Replace("ä", "a");
			_value = _value.Replace("à", "a");

			_value = _value.Replace("î", "i");
			_value = _value.Replace("ï", "i");

			_value = _value.Replace("ç", "c");

			_value = _value.Replace("ñ", "n");

			return _value;
		}

		/// <summary>
		/// Case is changed after the accents are removed, using the current culture.
		/// </summary>
		public static string RemoveAccent(string _value, bool _IsCapital)
		{
			if (_IsCapital)
			{
				return RemoveAccent(_value).ToUpper();
			}
			return RemoveAccent(_value).ToLower();
		}

		/// <summary>
		/// Only the first character is raised and the rest is kept as is; "élan" becomes "Élan". An
		/// empty string is returned unchanged.
		/// </summary>
		public static string FirstUpper(string _value)
		{
			if (_value.Length == 0) return _value;
			return _value.Substring(0, 1).ToUpper() + _value.Remove(0, 1);
		}

        /// <summary>
        /// Method testing if a substring separator(s) is(are) present in a string.
        /// The separator list is called sequentially one by one and so un-chained.
        /// </summary>
        /// <param name="_Value">String in which we test the presence</param>
        /// <param name="_SubValue">The substring separator(s)</param>
        /// <returns>0 if one of the values is null, the quantity of separator +1 else. 1 if the _Value is empty</returns>
        public static int CountIn(string _Value, string[] _SubValue)
        {
            if (_Value == null || _SubValue == null) return 0;

            // Counts pieces, not separators. Example: "a,b,,c" with {","} gives 4, and an empty
            // _Value gives 1.
            return _Value.Split(_SubValue, StringSplitOptions.None).Length;
        }
    }
}
