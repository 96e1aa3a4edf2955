using System;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The exception that the client throws for any failure of a command.
    /// </summary>
    public class OffSimBaseException : Exception
    {
        public OffSimBaseException(string message) : base(message)
        {
        }
    }
}
