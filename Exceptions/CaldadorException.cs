/*
 * Exception type derived from SystemException, carrying a message and, optionally, the exception
 * that caused it.
 */
using System;

namespace Caldador.Exceptions
{
    public class CaldadorException : SystemException
    {
        public CaldadorException(string message) : base(message) { }

        public CaldadorException(string message, Exception innerException) : base(message, innerException) { }
    }
}
