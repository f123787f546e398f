/*
 * Signals that image processing met an unexpected bitmap format, with a default message or a
 * caller-supplied one.
 */
namespace Utils.ImageProcessing.Exceptions
{
    public class FormatBitmapException : ImageProcessingException
    {
        public FormatBitmapException() : base("The processing attemped another image format")
        {   }

        public FormatBitmapException(string _Message) : base(_Message)
        {    }
    }
}
