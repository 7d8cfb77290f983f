/*
 * Input checks for text entry. HasNumericKey accepts Tab, top-row digits and keypad digits, but
 * only while Shift is up, since Shift with a top-row digit types a symbol. HasSpecialChar flags
 * any character from specialChar or a backslash; for example, "a:b" returns true.
 */
using System;
using System.Linq;
using System.Windows.Input;

namespace RelayCore
{
	public static class StringUtils
	{
        static String specialChar = "<\">/|:?*";
        static String slash = @"\";
        public static bool HasNumericKey(Key enterKey)
        {
            if (enterKey == Key.Tab || (enterKey >= Key.D0 && enterKey <= Key.D9) || (enterKey >= Key.NumPad0 && enterKey <= Key.NumPad9))
            {
                if ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool HasSpecialChar(String input)
        {
            foreach (char item in specialChar)
            {
                if (input.Contains(item))
                {
                    return true;
                }
            }
            // The backslash is kept in its own string and checked separately from specialChar.
            if (input.Contains(slash))
            {
                return true;
            }
            return false;
        }
    }
}
