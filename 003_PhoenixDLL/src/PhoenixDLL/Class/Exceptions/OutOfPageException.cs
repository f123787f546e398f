using System;

namespace PhoenixDLL.Class.Exceptions
{
    /// <summary>
    /// Levée quand un élément ne tient pas sur une page imprimée.
    /// </summary>
    public class OutOfPageException : Exception
    {
        /// <summary>
        /// The message is fixed, and callers cannot supply their own text.
        /// </summary>
        public OutOfPageException() : base("L'élément à imprimer ne tient pas sur une page.") { }
    }
}
