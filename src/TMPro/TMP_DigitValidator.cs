using UnityEngine;


namespace TMPro
{
    [System.Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {

        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // Check if input character is a digit between 0 and 9
            if (ch >= '0' && ch <= '9')
            {
                // Append the character to the text input.
                text += ch;
                // The caret moves past the appended digit; returning ch marks it accepted.
                pos += 1;
                return ch;
            }

            // The null character rejects the input; text and pos stay unchanged.
            return (char)0;
        }
    }
}
