/*
 * Event arguments carrying one typed value, which is fixed at construction because its setter is
 * private.
 */
using System;
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class EventArgs<T> : EventArgs
    {
        public T Value { get; private set; }

        public EventArgs(T val)
        {
            Value = val;
        }
    }
}
