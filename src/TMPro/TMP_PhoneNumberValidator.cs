/*
 * Formats digits typed into a TextMesh Pro input as a phone number shaped like (123) 456-7890.
 * Each accepted digit is appended along with any bracket, space or dash due at that point. Only
 * the text's current length decides where the digit goes, and pos is left just after the
 * insertion.
 */
using UnityEngine;

namespace TMPro
{
    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {

        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");
            // Non-digits are rejected with the null character, leaving text and pos untouched.
            if (ch < '0' || ch > '9') // Check if input character is not a digit between 0 and 9
                return (char)0; // return null character

            int length = text.Length;
            // i runs from 0 up to the current length, but only the case equal to the length edits
            // text; each case overwrites pos, so the last case reached sets the caret.
            for (int i = 0; i < length + 1; i++)
            {
                switch (i)
                {
                    case 0:
                        if (i == length)
                            text = "(" + ch;
                        pos = 2;
                        break;
                    case 1:
                        if (i == length)
                            text = text + ch;
                        pos = 2;
                        break;
                    case 2:
                        if (i == length)
                            text = text + ch;
                        pos = 3;
                        break;
                    // Example: "(12" has length 3, so typing 3 gives "(123) " and pos 6.
                    case 3:
                        if (i == length)
                            text = text + ch + ") ";
                        pos = 6;
                        break;
                    // Lengths 4 and 5 cover text missing the closing bracket or the space, adding
                    // what is absent before the digit.
                    case 4:
                        if (i == length)
                            text = text + ") " + ch;
                        pos = 7;
                        break;
                    case 5:
                        if (i == length)
                            text = text + " " + ch;
                        pos = 7;
                        break;
                    case 6:
                        if (i == length)
                            text = text + ch;
                        pos = 7;
                        break;
                    case 7:
                        if (i == length)
                            text = text + ch;
                        pos = 8;
                        break;
                    // Example: "(123) 45" plus 6 becomes "(123) 456-" with pos 10; case 9 adds a
                    // missing dash first.
                    case 8:
                        if (i == length)
                            text = text + ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (i == length)
                            text = text + "-" + ch;
                        pos = 11;
                        break;
                    case 10:
                        if (i == length)
                            text = text + ch;
                        pos = 11;
                        break;
                    case 11:
                        if (i == length)
                            text = text + ch;
                        pos = 12;
                        break;
                    case 12:
                        if (i == length)
                            text = text + ch;
                        pos = 13;
                        break;
                    case 13:
                        if (i == length)
                            text = text + ch;
                        pos = 14;
                        break;
                }
            }
            // From length 14 upward no case matches the length, so text is unchanged and pos ends
            // at 14, yet the digit is still returned.
            return ch;
        }
    }
}
