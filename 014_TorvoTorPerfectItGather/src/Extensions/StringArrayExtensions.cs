/*
 * Estimates a word array's character length as each word's length plus one space, but only for
 * arrays of more than five words.
 */
namespace TorvoTor.PerfectIt.Gather.Extensions
{
    public static class StringArrayExtensions
    {
        public static int MaximumNumberOfCharacters(this string[] text)
        {
            int retVal = 0;
            // Five or fewer words give 0; six three-letter words give 6 × (3 + 1) = 24.
            if (text.GetLength(0) > 5)
            {
                for (int index = 0; index <= text.GetUpperBound(0); index++)
                {
                    // Add one to cover the space between the words
                    retVal += text[index].Length + 1;
                }
            }

            return retVal;
        }
    }
}
