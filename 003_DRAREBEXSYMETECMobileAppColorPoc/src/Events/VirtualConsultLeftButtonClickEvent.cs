/*
 * Event arguments whose only flag, DislikedAllColors, defaults to false.
 */
using System;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class VirtualConsultLeftButtonClickEvent : EventArgs
    {
        public bool DislikedAllColors { get; set; }
    }
}
