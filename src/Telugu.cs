/*
 * Transliterates Latin-letter text into Telugu script by greedy longest-match lookup in three
 * tables. convertToTelugu walks the text left to right, and longestEntry gives it the longest
 * table key at each position. A consonant takes the sign of a directly following vowel, or a
 * virama when none follows. Lone vowels become full letters, and characters in no table pass
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Transliterator
{
    public static class Telugu
    {
        // Each vowel entry holds its letter, then its sign after a consonant (none for a).
        private static readonly Dictionary<string, string[]> vowels = new Dictionary<string, string[]>
        {
            { "a", new[] { "అ", "" } }, { "A", new[] { "ఆ", "ా" } }, { "aa", new[] { "ఆ", "ా" } },
            { "i", new[] { "ఇ", "ి" } }, { "I", new[] { "ఈ", "ీ" } }, { "ii", new[] { "ఈ", "ీ" } }, { "ee", new[] { "ఈ", "ీ" } },
            { "u", new[] { "ఉ", "ు" } }, { "U", new[] { "ఊ", "ూ" } }, { "uu", new[] { "ఊ", "ూ" } }, { "oo", new[] { "ఊ", "ూ" } },
            { "Ru", new[] { "ఋ", "ృ" } }, { "RU", new[] { "ౠ", "ౄ" } },
            { "e", new[] { "ఎ", "ె" } }, { "E", new[] { "ఏ", "ే" } }, { "ai", new[] { "ఐ", "ై" } },
            { "o", new[] { "ఒ", "ొ" } }, { "O", new[] { "ఓ", "ో" } }, { "au", new[] { "ఔ", "ౌ" } }
        };

        /// <summary>
        /// Keys are case-sensitive, so t and T give different letters; several keys share one
        /// letter as alternative spellings, and x and ksh both give a two-letter conjunct.
        /// </summary>
        private static readonly Dictionary<string, string> consonants = new Dictionary<string, string>
        {
            { "k", "క" }, { "kh", "ఖ" }, { "K", "ఖ" }, { "g", "గ" }, { "gh", "ఘ" }, { "G", "ఘ" }, { "~m", "ఙ" },
            { "c", "చ" }, { "ch", "చ" }, { "C", "ఛ" }, { "Ch", "ఛ" }, { "j", "జ" }, { "jh", "ఝ" }, { "J", "ఝ" }, { "~n", "ఞ" },
            { "T", "ట" }, { "Th", "ఠ" }, { "D", "డ" }, { "Dh", "ఢ" }, { "N", "ణ" },
            { "t", "త" }, { "th", "థ" }, { "d", "ద" }, { "dh", "ధ" }, { "n", "న" },
            { "p", "ప" }, { "ph", "ఫ" }, { "P", "ఫ" }, { "f", "ఫ" }, { "b", "బ" }, { "bh", "భ" }, { "B", "భ" }, { "m", "మ" },
            { "y", "య" }, { "r", "ర" }, { "R", "ఱ" }, { "l", "ల" }, { "L", "ళ" }, { "v", "వ" }, { "w", "వ" },
            { "S", "శ" }, { "sh", "శ" }, { "Sh", "ష" }, { "s", "స" }, { "h", "హ" }, { "x", "క్ష" }, { "ksh", "క్ష" }
        };

        private static readonly Dictionary<string, string> signs = new Dictionary<string, string> { { "M", "ం" }, { "H", "ః" } };

        /// <summary>
        /// Appended after a consonant with no vowel, which drops its inherent a and joins it to any
        /// following consonant as a conjunct.
        /// </summary>
        private const string virama = "\u0C4D";

        public static string convertToTelugu(string text)
        {
            StringBuilder telugu = new StringBuilder();
            int pos = 0;
            while (pos < text.Length)
            {
                string entry = longestEntry(text, pos);
                if (entry == null)
                {
                    // Not in the tables, Telugu already converted included: copied as it is.
                    telugu.Append(text[pos]);
                    pos++;
                    continue;
                }
                pos += entry.Length;
                if (consonants.ContainsKey(entry))
                {
                    telugu.Append(consonants[entry]);
                    // Only a vowel entry at the next position is used, as a sign; e.g. in kai, k
                    // is followed by ai rather than a because the longer key wins, giving కై.
                    string next = longestEntry(text, pos);
                    if (next != null && vowels.ContainsKey(next))
                    {
                        telugu.Append(vowels[next][1]);
                        pos += next.Length;
                    }
                    else
                    {
                        telugu.Append(virama);
                    }
                }
                else if (vowels.ContainsKey(entry))
                {
                    telugu.Append(vowels[entry][0]);
                }
                else
                {
                    // longestEntry returns only keys of the three tables, so an entry reaching
                    // here is M or H.
                    telugu.Append(signs[entry]);
                }
            }
            return telugu.ToString();
        }

        private static string longestEntry(string text, int pos)
        {
            // Three is the longest key length, and Math.Min keeps Substring inside the text near
            // its end; e.g. in kRuShNa at 0, kRu and kR miss and k matches, then Ru is taken as
            // k's sign rather than R.
            for (int length = Math.Min(3, text.Length - pos); length > 0; length--)
            {
                string entry = text.Substring(pos, length);
                if (vowels.ContainsKey(entry) || consonants.ContainsKey(entry) || signs.ContainsKey(entry))
                {
                    return entry;
                }
            }
            return null;
        }
    }
}
