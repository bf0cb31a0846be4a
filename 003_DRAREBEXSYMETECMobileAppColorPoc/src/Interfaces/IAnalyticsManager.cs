/*
 * Analytics contract: send an event id with optional string parameters, turn sending on or off,
 * and set user properties. ScreenName has a single member, Main.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces
{
    using System.Collections.Generic;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events;

    public enum ScreenName
    {
        Main
    }

    public interface IAnalyticsManager
    {
        void SendEvent(string eventId, List<string> parameters = null);

        void EnableAnalyticsManager(bool isEnabled);

        void SetUserProperty(string userPropertyName, string userPropertyValue);
    }
}
