using System;

namespace ZalraVex.Interface
{
    public static class StringExtenders
    {
        /// <summary>
        /// gets the last number of characters, if the string is smaller than the number requested returns the whole string
        /// </summary>
        public static String Last(this string input, int size)
        {
            string result;
            // Shorter or equal strings come back as they are, and null stays null; a negative size
            // makes Substring throw.
            if (input != null && input.Length > size)
            {
                result = input.Substring(input.Length - size, size);
            }
            else
            {
                result = input;
            }
            return result;
        }
    }

}
