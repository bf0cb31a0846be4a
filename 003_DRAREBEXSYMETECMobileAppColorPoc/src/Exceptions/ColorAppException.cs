/*
 * Exception subclass for app errors, built with or without a message.
 */
using System;
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Exceptions
{
    public class ColorAppException : Exception
    {
        public ColorAppException()
        {
        }

        public ColorAppException(string message)
            : base(message)
        {
        }
    }
}
