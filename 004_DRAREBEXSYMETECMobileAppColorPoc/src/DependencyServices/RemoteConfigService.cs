/*
 * Wraps Firebase Remote Config on Android behind IRemoteConfigService and is registered as a
 * Xamarin.Forms dependency. Every method goes through the one FirebaseRemoteConfig singleton held
 * in a field. Reads return whatever values were last activated, so FetchAndActivateAsync has to
 * complete before remote values appear in GetAsync. The private print methods write the last fetch
 * status, or the source of a key's value, to the console.
 */
using System;
using System.Threading.Tasks;
using Android.Gms.Extensions;
using Firebase.RemoteConfig;
using Newtonsoft.Json;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices.RemoteConfigService))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices
{
    public class RemoteConfigService : IRemoteConfigService
    {
        /// <summary>
        /// The field initializer and the constructor both assign the same singleton instance.
        /// </summary>
        readonly FirebaseRemoteConfig mFirebaseRemoteConfig = FirebaseRemoteConfig.Instance;

        public RemoteConfigService()
        {
            mFirebaseRemoteConfig = FirebaseRemoteConfig.Instance;
        }

        public async Task Initialize()
        {
            // The builder is left at its defaults, so no fetch interval or timeout is overridden.
            var settings = new FirebaseRemoteConfigSettings.Builder()
                .Build();

            await mFirebaseRemoteConfig.SetConfigSettingsAsync(settings);
        }

        public async Task FetchAndActivateAsync()
        {
            // Fetch downloads values without applying them, and Activate then makes them visible
            // to GetString. Activate's result is false when there was nothing new to activate.
            await mFirebaseRemoteConfig.Fetch();

            var activate = await mFirebaseRemoteConfig.Activate();
            if (!(bool)activate)
            {
            }
        }

        /// <summary>
        /// Reads the key's string value and deserializes it with Json.NET. The work is synchronous
        /// and is only wrapped in a completed task, and text that is not valid JSON for TInput
        /// makes DeserializeObject throw.
        /// </summary>
        public async Task<TInput> GetAsync<TInput>(string key)
        {
            string settings = mFirebaseRemoteConfig.GetString(key);
            return await Task.FromResult(JsonConvert.DeserializeObject<TInput>(settings));
        }

        /// <summary>
        /// Synchronous despite its name; it returns the raw string without parsing.
        /// </summary>
        public string GetAsync(string key)
        {
            string settings = mFirebaseRemoteConfig.GetString(key);
            return settings;
        }

        private void PrintFetchStatus()
        {
            var info = mFirebaseRemoteConfig.Info;

            int statusCode = info.LastFetchStatus;

            // Prints one of the four known fetch status codes, and any other code prints nothing.
            switch (statusCode)
            {
                case FirebaseRemoteConfig.LastFetchStatusFailure:
                    Console.WriteLine("[Firebase-CS] LastFetchStatusFailure");
                    break;
                case FirebaseRemoteConfig.LastFetchStatusNoFetchYet:
                    Console.WriteLine("[Firebase-CS] LastFetchStatusNoFetchYet");
                    break;
                case FirebaseRemoteConfig.LastFetchStatusThrottled:
                    Console.WriteLine("[Firebase-CS] LastFetchStatusThrottled");
                    break;
                case FirebaseRemoteConfig.LastFetchStatusSuccess:
                    Console.WriteLine("[Firebase-CS] LastFetchStatusSuccess");
                    break;
            }
        }

        private void PrintValueSource(string key)
        {
            var value = mFirebaseRemoteConfig.GetValue(key);
            var source = value.Source;

            // Reports whether the key's value came from remote config, from in-app defaults or
            // from the static fallback; any other source prints nothing.
            switch (source)
            {
                case FirebaseRemoteConfig.ValueSourceDefault:
                    Console.WriteLine("[Firebase-CS] ValueSourceDefault");
                    break;
                case FirebaseRemoteConfig.ValueSourceRemote:
                    Console.WriteLine("[Firebase-CS] ValueSourceRemote");
                    break;
                case FirebaseRemoteConfig.ValueSourceStatic:
                    Console.WriteLine("[Firebase-CS] ValueSourceStatic");
                    break;
            }
        }
    }
}
