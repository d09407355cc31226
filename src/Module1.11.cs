using System;
using System.Text;

/// <summary>
/// The buddy service's requests and replies: one datagram each between the listening socket and
/// the server, ASCII words split by single spaces, the first naming the request or reply and
/// each text field escaped with escape (so an empty field is an empty word).
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// A text field as the program's messages carry it: escape's %XX form, with no spaces.
    /// </summary>
    internal static string EscapeField(string field)
    {
        byte[] plain = Encoding.ASCII.GetBytes(field + "\0");
        sbyte* escaped = stackalloc sbyte[3 * plain.Length + 1];
        fixed (byte* p = plain)
        {
            escape(escaped, (sbyte*)p);
        }
        return new string(escaped);
    }

    internal static string UnescapeField(string field)
    {
        byte[] escaped = Encoding.ASCII.GetBytes(field + "\0");
        fixed (byte* e = escaped)
        {
            sbyte* plain = stackalloc sbyte[unescapedsize((sbyte*)e, 0) + 1];
            unescape(plain, (sbyte*)e, 0);
            return new string(plain);
        }
    }

    /// <summary>
    /// The request's datagram: its word, then each field escaped.
    /// </summary>
    internal static byte[] EncodeRequest(string word, params string[] fields)
    {
        StringBuilder text = new StringBuilder(word);
        foreach (string field in fields)
        {
            text.Append(' ').Append(EscapeField(field));
        }
        return Encoding.ASCII.GetBytes(text.ToString());
    }

    /// <summary>
    /// A reply's word and its fields, unescaped.
    /// </summary>
    internal static string[] ParseReply(string reply)
    {
        string[] words = reply.Split(' ');
        for (int i = 1; i < words.Length; i++)
        {
            words[i] = UnescapeField(words[i]);
        }
        return words;
    }
}
