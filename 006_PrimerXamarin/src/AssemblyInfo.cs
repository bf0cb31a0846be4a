using Xamarin.Forms.Xaml;

// Every XAML file of the library is compiled (and so checked) at build time.
[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
