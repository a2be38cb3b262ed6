/*
 * Splits text at each '~' into a list of pieces.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalvoVio.Text
{
    class BreakTextByTilde
    {
        internal static List<string> getStringBrokeByTilde(string TextToBreak)
        {
            List<string> Return = new List<string>();
            StringBuilder builder = new StringBuilder();
            string bucket = TextToBreak;

            foreach (char c in bucket)
            {
                if (c == '~')
                {
                    // insert our word
                    string word = builder.ToString();
                    // Consecutive tildes give empty pieces; for example, "a~~b~" yields "a", ""
                    // and "b".
                    Return.Add(word); 
                    builder.Clear();
                }
                else
                {
                    builder.Append(c);

                }

            }
            // A trailing tilde adds no empty piece, and empty input gives an empty list.
            if (builder.Length > 0)
            {
                string word = builder.ToString();
                Return.Add(word);
            }

            return Return;
        }
    }
}
