/*
 * Defines the exception raised for image processing failures, with a default message or a
 * caller-supplied one.
 */
using System;

namespace Utils.ImageProcessing.Exceptions
{
	/// <summary>
	/// Exception levée par ImageProcessor
	/// </summary>
	public class ImageProcessingException : Exception
	{
		public ImageProcessingException() : base("An error occured during the image processing...") {}
		public ImageProcessingException(string _Message) : base(_Message) { }
	}
}
