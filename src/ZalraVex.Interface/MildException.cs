/*
 * Exception that carries only a message, passed to Exception.
 */
using System;

namespace ZalraVex.Interface
{
    public class MildException : Exception
    {
        public MildException(string message)
            : base(message)
        {}
    }
}
