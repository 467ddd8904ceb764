using System;

namespace COSFIMSimulator
{
    /// <summary>
    /// SimulException
    /// </summary>
    public class SimulException : ApplicationException
    {
        /// <summary>
        /// Application-level error raised by the simulator; it adds nothing to
        /// ApplicationException.
        /// </summary>
        public SimulException()
            : base()
        { }

        /// <summary>
        /// SimulException 생성자
        /// </summary>
        /// <param name="message"></param>
        public SimulException(string message)
            : base(message)
        { }
        
        /// <summary>
        /// SimulException 생성자
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public SimulException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
