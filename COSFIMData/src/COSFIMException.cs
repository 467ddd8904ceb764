/*
 * Exception type for the COSFIM data layer; its three constructors pass the message and inner
 * exception on to Exception.
 */
using System;

namespace COSFIM.Data
{
    public class COSFIMException : Exception
    {
        public COSFIMException()
        {

        }

        public COSFIMException(string message) :
            base(message)
        {
        }

        public COSFIMException(string message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
