/*
 * Exception type with an optional message; it does not derive from ColorAppException, so handlers
 * can catch it alone.
 */
using System;
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Exceptions
{
    public class ColorAppAlertUserException : Exception
    {
        public ColorAppAlertUserException()
        {
        }

        public ColorAppAlertUserException(string message)
            : base(message)
        {
        }
    }
}
