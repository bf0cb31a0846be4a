/*
 * One emoji string for each of five ratings, Rating1 through Rating5, held as compile-time
 * constants.
 */
namespace Primer.Xamarin.Recipes.ReviewPrompt
{
    /// <summary>
    /// Emoji constants.
    /// </summary>
    public static class EmojiConstants
    {
        public const string Rating1 = "😠";
        public const string Rating2 = "🙁";
        public const string Rating3 = "😐";
        public const string Rating4 = "🙂";
        public const string Rating5 = "😍";
    }
}
