// Written new: the key test the Word task pane's keyboard hook makes (PerfectItTaskPane.KeyboardAndDocText.cs); the first commit does
// not hold it.
namespace PerfectIt
{
    public static class SomeSpacing
    {
        /// <summary>
        /// True for a virtual key that types a character other than a digit: a letter, the space
        /// bar, or a punctuation key (the OEM keys, numpad operators included).
        /// </summary>
        public static bool IsNonNumericCharacterKey(int vkCode) =>
            vkCode == 0x20                          // space
            || (vkCode >= 0x41 && vkCode <= 0x5A)   // A-Z
            || (vkCode >= 0x6A && vkCode <= 0x6F)   // numpad * + separator - . /
            || (vkCode >= 0xBA && vkCode <= 0xC0)   // ; = , - . / `
            || (vkCode >= 0xDB && vkCode <= 0xDF)   // [ \ ] ' and OEM 8
            || vkCode == 0xE2;                      // OEM 102
    }
}
