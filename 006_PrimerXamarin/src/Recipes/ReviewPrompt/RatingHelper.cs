namespace Primer.Xamarin.Recipes.ReviewPrompt
{
    /// <summary>
    /// Maps a rating of 1 to 5 to its emoji in EmojiConstants.
    /// </summary>
    public static class RatingHelper
    {
        /// <summary>
        /// Any other rating gives an empty string.
        /// </summary>
        public static string ConvertRatingToEmoji(int rating)
        {
            switch (rating)
            {
                case 1:
                    return EmojiConstants.Rating1;
                case 2:
                    return EmojiConstants.Rating2;
                case 3:
                    return EmojiConstants.Rating3;
                case 4:
                    return EmojiConstants.Rating4;
                case 5:
                    return EmojiConstants.Rating5;
                default:
                    return string.Empty;
            }
        }
    }
}
