/*
 * Helpers that clean up display text: they pull URLs out of text, group digits with commas, drop
 * characters above a code point, and map typographic and accented characters to plain spellings.
 * Most replacement goes through RipOutThisString, a left-to-right scan that swaps each match of
 * one string for another, and the two Twitter helpers chain many such calls.
 * StripWeridStuffFromTwitter turns newlines into '~', the forced line-break marker that
 * ParagraphTeletext.BreakInToStrings recognises.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Text.RegularExpressions;

namespace GalvoVio.Text
{
    public class StringUtils
    {
        public static string StripURLSFromString(string texttostrip, string ReplaceURLWithThis, out List<string> URLS)
        {
            bool bReplacing = false;
            string buffer = "";

            string bufferURL = "";

            URLS = new List<string>();

            for (int i = 0; i < texttostrip.Length; i++)
            {
                // A URL start is looked for only while more than five characters remain from i, so
                // an "http" near the very end is copied as plain text.
                if (i < texttostrip.Length - 5)
                {
                    if (texttostrip[i] == 'H' || texttostrip[i] == 'h')
                    {
                        if (texttostrip[i + 1] == 'T' || texttostrip[i + 1] == 't')
                        {
                            if (texttostrip[i + 2] == 'T' || texttostrip[i + 2] == 't')
                            {
                                if (texttostrip[i + 3] == 'P' || texttostrip[i + 3] == 'p')
                                {
                                    bReplacing = true;
                                    buffer += ReplaceURLWithThis;
                                    bufferURL = "";
                                }
                            }
                        }
                    }

                    // The space that ends a URL is added to neither the result nor the URL.
                    if (bReplacing == true && texttostrip[i] == ' ')
                    {
                        URLS.Add(bufferURL);
                        bReplacing = false;
                    }
                    else if (bReplacing == false)
                    {
                        buffer += texttostrip[i].ToString();
                    }
                    else
                    {
                        bufferURL += texttostrip[i].ToString();
                    }
                }
                else if (bReplacing == true && texttostrip[i] == ' ')
                {
                    URLS.Add(bufferURL);
                    bReplacing = false;
                }
                else if (bReplacing == false)
                {
                    buffer += texttostrip[i].ToString();
                }
                else
                {
                    bufferURL += texttostrip[i].ToString();
                }
            }

            // A URL that runs to the end of the text has no closing space, so it is added here.
            if (bReplacing == true)
            {
                URLS.Add(bufferURL);
            }

            return buffer;
        }

        /// <summary>
        /// Adds a comma after each character whose count of remaining characters is a multiple of
        /// three, but only for strings longer than four characters. For example, "12345" gives
        /// "12,345", "1234567" gives "1,234,567", and "1234" stays unchanged. Every character
        /// counts toward the grouping, so a sign or decimal point shifts the comma positions.
        /// </summary>
        public static string FormatNumberWithCommas(string Number)
        {
            string temp = "";

            for (int i = 0; i < Number.Length; i++)
            {
                temp += Number[i].ToString();

                if ((Number.Length - (i +1)) % 3 == 0 && i < Number.Length - 1 && Number.Length > 4)
                {
                    temp += ",";
                }
            }

            return temp;
        }

        /// <summary>
        /// The pattern keeps every character from U+0000 through U+0491, so accented Latin and some
        /// Cyrillic letters survive; only characters above that range are removed.
        /// </summary>
        public static string RemoveNonAscii(string StringToStrip)
        {
            return Regex.Replace(StringToStrip, "[^\x000-\x491]", string.Empty);
        }


        /// <summary>
        /// Deletes the "&amp;#10;" entity, turns newline characters into '~', and replaces arrow
        /// and bullet glyphs with "-&gt;" and "-".
        /// </summary>
        public static string StripWeridStuffFromTwitter(string texttostrip)
        {
            texttostrip = RipOutThisString(texttostrip, "", "&#10;");
            texttostrip = RipOutThisString(texttostrip, "~", "\n");
            texttostrip = RipOutThisString(texttostrip, "->", "→");
            texttostrip = RipOutThisString(texttostrip, "-", "•");

            return texttostrip;
        }

        /// <summary>
        /// Maps curly quotes, dashes, symbols and accented letters to ASCII spellings, one
        /// RipOutThisString pass each; for example, "café ½" becomes "cafe 1/2". Straight double
        /// quotes also become apostrophes. Every target except the straight double quote is
        /// non-ASCII, and no replacement contains a double quote, so no pass creates a match for a
        /// later one and the order of the passes does not change the result.
        /// </summary>
        public static string ReplaceOtherLatinCharactersFromTwitter(string texttostrip)
        {
            texttostrip = RipOutThisString(texttostrip, "'", "’");

            texttostrip = RipOutThisString(texttostrip, "-", "—");
            texttostrip = RipOutThisString(texttostrip, "'", "\"");
           texttostrip = RipOutThisString(texttostrip, "'", "”");
            texttostrip = RipOutThisString(texttostrip, "'", "“");
            texttostrip = RipOutThisString(texttostrip, "^", "ˆ");
            texttostrip = RipOutThisString(texttostrip, "<", "‹");
            texttostrip = RipOutThisString(texttostrip, ",", "„");
            texttostrip = RipOutThisString(texttostrip, "'", "‘");
            texttostrip = RipOutThisString(texttostrip, "'", "’");
            texttostrip = RipOutThisString(texttostrip, "TM", "™");
            texttostrip = RipOutThisString(texttostrip, ">", "›");
            texttostrip = RipOutThisString(texttostrip, "1/4", "¼");
            texttostrip = RipOutThisString(texttostrip, "1/2", "½");
            texttostrip = RipOutThisString(texttostrip, "3/4", "¾");
            texttostrip = RipOutThisString(texttostrip, "x", "×");
            texttostrip = RipOutThisString(texttostrip, "/", "÷");
            texttostrip = RipOutThisString(texttostrip, "euro", "€");
            texttostrip = RipOutThisString(texttostrip, "cent", "¢");
            texttostrip = RipOutThisString(texttostrip, "pounds", "£");
            texttostrip = RipOutThisString(texttostrip, "currency", "¤");
            texttostrip = RipOutThisString(texttostrip, "yen", "¥");
            texttostrip = RipOutThisString(texttostrip, "f", "ƒ");
            texttostrip = RipOutThisString(texttostrip, "S", "Š");
            texttostrip = RipOutThisString(texttostrip, "OE", "Œ");
            texttostrip = RipOutThisString(texttostrip, "Z", "Ž");
            texttostrip = RipOutThisString(texttostrip, "s", "š");
            texttostrip = RipOutThisString(texttostrip, "oe", "œ");
            texttostrip = RipOutThisString(texttostrip, "z", "ž");
            texttostrip = RipOutThisString(texttostrip, "Y", "Ÿ");
            texttostrip = RipOutThisString(texttostrip, "A", "À");
            texttostrip = RipOutThisString(texttostrip, "A", "Á");
            texttostrip = RipOutThisString(texttostrip, "A", "Â");
            texttostrip = RipOutThisString(texttostrip, "A", "Ã");
            texttostrip = RipOutThisString(texttostrip, "A", "Ä");
            texttostrip = RipOutThisString(texttostrip, "A", "Å");
            texttostrip = RipOutThisString(texttostrip, "AE", "Æ");
            texttostrip = RipOutThisString(texttostrip, "C", "Ç");
            texttostrip = RipOutThisString(texttostrip, "E", "È");
            texttostrip = RipOutThisString(texttostrip, "E", "É");
            texttostrip = RipOutThisString(texttostrip, "E", "Ê");
            texttostrip = RipOutThisString(texttostrip, "E", "Ë");
            texttostrip = RipOutThisString(texttostrip, "I", "Ì");
            texttostrip = RipOutThisString(texttostrip, "I", "Í");
            texttostrip = RipOutThisString(texttostrip, "I", "Î");
            texttostrip = RipOutThisString(texttostrip, "I", "Ï");
            texttostrip = RipOutThisString(texttostrip, "(ETH)", "Ð");
            texttostrip = RipOutThisString(texttostrip, "N", "Ñ");
            texttostrip = RipOutThisString(texttostrip, "O", "Ò");
            texttostrip = RipOutThisString(texttostrip, "O", "Ó");
            texttostrip = RipOutThisString(texttostrip, "O", "Ô");
            texttostrip = RipOutThisString(texttostrip, "O", "Õ");
            texttostrip = RipOutThisString(texttostrip, "O", "Ö");
            texttostrip = RipOutThisString(texttostrip, "O", "Ø");
            texttostrip = RipOutThisString(texttostrip, "U", "Ù");
            texttostrip = RipOutThisString(texttostrip, "U", "Ú");
            texttostrip = RipOutThisString(texttostrip, "U", "Û");
            texttostrip = RipOutThisString(texttostrip, "U", "Ü");
            texttostrip = RipOutThisString(texttostrip, "Y", "Ý");
            texttostrip = RipOutThisString(texttostrip, "(THORN)", "Þ");
            texttostrip = RipOutThisString(texttostrip, "s", "ß");
            texttostrip = RipOutThisString(texttostrip, "a", "à");
            texttostrip = RipOutThisString(texttostrip, "a", "á");
            texttostrip = RipOutThisString(texttostrip, "a", "â");
            texttostrip = RipOutThisString(texttostrip, "a", "ã");
            texttostrip = RipOutThisString(texttostrip, "a", "ä");
            texttostrip = RipOutThisString(texttostrip, "a", "å");
            texttostrip = RipOutThisString(texttostrip, "ae", "æ");
            texttostrip = RipOutThisString(texttostrip, "c", "ç");
            texttostrip = RipOutThisString(texttostrip, "e", "è");
            texttostrip = RipOutThisString(texttostrip, "e", "é");
            texttostrip = RipOutThisString(texttostrip, "e", "ê");
            texttostrip = RipOutThisString(texttostrip, "e", "ë");
            texttostrip = RipOutThisString(texttostrip, "i", "ì");
            texttostrip = RipOutThisString(texttostrip, "i", "í");
            texttostrip = RipOutThisString(texttostrip, "i", "î");
            texttostrip = RipOutThisString(texttostrip, "i", "ï");
            texttostrip = RipOutThisString(texttostrip, "(eth)", "ð");
            texttostrip = RipOutThisString(texttostrip, "n", "ñ");
            texttostrip = RipOutThisString(texttostrip, "o", "ò");
            texttostrip = RipOutThisString(texttostrip, "o", "ó");
            texttostrip = RipOutThisString(texttostrip, "o", "ô");
            texttostrip = RipOutThisString(texttostrip, "o", "õ");
            texttostrip = RipOutThisString(texttostrip, "o", "ö");
            texttostrip = RipOutThisString(texttostrip, "o", "ø");
            texttostrip = RipOutThisString(texttostrip, "u", "ù");
            texttostrip = RipOutThisString(texttostrip, "u", "ú");
            texttostrip = RipOutThisString(texttostrip, "u", "û");
            texttostrip = RipOutThisString(texttostrip, "u", "ü");
            texttostrip = RipOutThisString(texttostrip, "y", "ý");
            texttostrip = RipOutThisString(texttostrip, "(thorn)", "þ");
            texttostrip = RipOutThisString(texttostrip, "y", "ÿ");
            
            return texttostrip;
        }

        /// <summary>
        /// Passes the string straight to StringParser.GetStringToRectangle.
        /// </summary>
        static internal Rectangle GetStringToRectangle(string RectString)
        {
            return StringParser.GetStringToRectangle(RectString);
        }

        /// <summary>
        /// Scans left to right; wherever StringToRemove matches, it appends ReplaceWithThis and
        /// jumps past the match, and it copies all other characters. Matches do not overlap:
        /// replacing "aa" in "aaa" with "b" gives "ba". StringToRemove must be non-empty, because
        /// its first character is read.
        /// </summary>
        static internal string RipOutThisString(string texttostrip, string ReplaceWithThis, string StringToRemove, bool RemoveUntilNextSpace = false)
        {
            bool bReplacing = false;
            string buffer = "";
            for (int i = 0; i < texttostrip.Length; i++)
            {

                // The bound keeps the whole match inside the text; for example, a 3-character
                // target can start no later than index Length-3.
                if (i < texttostrip.Length - (StringToRemove.Length - 1) && texttostrip[i] == StringToRemove[0])
                {
                    bReplacing = true;
                    for (int j = 1; j < StringToRemove.Length; j++)
                    {
                        if (texttostrip[i + j] != StringToRemove[j])
                        {
                            bReplacing = false;
                        }
                    }
                    if (bReplacing == true)
                    {
                        buffer += ReplaceWithThis;
                        // Together with the loop's own increment, this moves i to the first
                        // character after the match.
                        i += StringToRemove.Length - 1;
                        continue;
                    }
                    bReplacing = false;
                }

                if (i < texttostrip.Length)
                {
                    buffer += texttostrip[i].ToString();
                }
            }

            return buffer;
        }
    }
}
