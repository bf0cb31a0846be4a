using Xunit;

// The app's tests share process-wide state (Xamarin.Forms' Application and Device, the app data folder).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
