/*
 * Signals that a bitmap is already in use, with a default message or one the caller supplies.
 */
namespace Utils.ImageProcessing.Exceptions
{
    public class LockedBitmapException : ImageProcessingException
    {
        public LockedBitmapException() : base("The image is already in use by another process...")
        {   }

        public LockedBitmapException(string _Message) : base(_Message)
        {    }
    }

}
