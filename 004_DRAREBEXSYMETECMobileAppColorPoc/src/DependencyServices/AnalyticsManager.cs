/*
 * Sends app analytics to Firebase on Android and is registered as the Xamarin.Forms dependency for
 * IAnalyticsManager. Each method asks for the FirebaseAnalytics instance through the current
 * activity's application context on every call, so the CurrentActivity plugin must already hold an
 * activity when any of them runs. Event parameters arrive as an ordered list of strings and go
 * into a Bundle under positional keys.
 */
using Android.OS;
using Firebase.Analytics;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using System.Collections.Generic;
using Plugin.CurrentActivity;

[assembly: Xamarin.Forms.Dependency(typeof(AnalyticsManager))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices
{
    public class AnalyticsManager : IAnalyticsManager
    {
        public void EnableAnalyticsManager(bool isEnabled)
        {
            FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.Activity.ApplicationContext);
            firebaseAnalytics.SetAnalyticsCollectionEnabled(isEnabled);
        }

        public void SendEvent(string eventId, List<string> parameters)
        {
            FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.Activity.ApplicationContext);

            // A null list logs the event with no parameter bundle, while an empty list still sends
            // an empty Bundle.
            if (parameters == null)
            {
                firebaseAnalytics.LogEvent(eventId, null);
            }
            else
            {
                Bundle param = new Bundle();

                if (parameters?.Count > 0)
                {
                    // Keys are numbered from one in list order, so ["red", "blue"] gives D1 = red
                    // and D2 = blue.
                    int parameterCount = 1;
                    foreach (string parameter in parameters)
                    {
                        param.PutString("D" + parameterCount++, parameter);
                    }
                }

                firebaseAnalytics.LogEvent(eventId, param);
            }
        }

        public void SetUserProperty(string userPropertyName, string userPropertyValue)
        {
            FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.Activity.ApplicationContext);

            firebaseAnalytics.SetUserProperty(userPropertyName, userPropertyValue);
        }
    }
}
