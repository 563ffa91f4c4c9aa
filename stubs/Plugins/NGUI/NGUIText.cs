// Stand-in for NGUI: NGUIText, the text measuring state labels set before wrapping and measuring.
// With no font renderer every glyph is taken as half the font size wide and one line as the font size high.
using System.Text;
using UnityEngine;

public static class NGUIText
{
    public enum Alignment
    {
        Automatic,
        Left,
        Center,
        Right,
        Justified,
    }

    public enum SymbolStyle
    {
        None,
        Normal,
        Colored,
    }

    public static Font dynamicFont;
    public static int fontSize = 16;
    public static float spacingX = 0f;
    public static float spacingY = 0f;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;
    public static int maxLines = 0;
    public static bool encoding = false;
    public static float finalLineHeight = 0f;

    internal static float GlyphWidth { get { return fontSize * 0.5f + spacingX; } }

    /// <summary>Length of a [RRGGBB]/[-]/[b]... tag starting at index, 0 when none; advances index past it.</summary>
    public static bool ParseSymbol(string text, ref int index)
    {
        if (index + 2 >= text.Length || text[index] != '[')
        {
            return false;
        }
        int close = text.IndexOf(']', index);
        if (close == -1)
        {
            return false;
        }
        string tag = text.Substring(index + 1, close - index - 1);
        bool known = tag == "-" || tag == "b" || tag == "/b" || tag == "i" || tag == "/i" || tag == "u" || tag == "/u"
            || tag == "s" || tag == "/s" || tag == "sub" || tag == "/sub" || tag == "sup" || tag == "/sup" || tag == "/url" || tag == "/c" || tag == "c"
            || tag.StartsWith("url=") || ((tag.Length == 6 || tag.Length == 8) && IsHex(tag));
        if (!known)
        {
            return false;
        }
        index = close + 1;
        return true;
    }

    static bool IsHex(string s)
    {
        foreach (char ch in s)
        {
            if (!System.Uri.IsHexDigit(ch))
            {
                return false;
            }
        }
        return true;
    }

    static string StripSymbols(string text)
    {
        if (!encoding || text == null)
        {
            return text;
        }
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < text.Length;)
        {
            if (ParseSymbol(text, ref i))
            {
                continue;
            }
            sb.Append(text[i++]);
        }
        return sb.ToString();
    }

    public static Vector2 CalculatePrintedSize(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return Vector2.zero;
        }
        string[] lines = StripSymbols(text).Split('\n');
        int longest = 0;
        foreach (string line in lines)
        {
            longest = Mathf.Max(longest, line.Length);
        }
        return new Vector2(longest * GlyphWidth, lines.Length * fontSize + (lines.Length - 1) * spacingY);
    }

    /// <summary>Breaks the text into lines that fit rectWidth (at spaces where it can) and keeps the lines
    /// that fit rectHeight and maxLines; false when some text had to be left out.</summary>
    public static bool WrapText(string text, out string finalText)
    {
        finalText = "";
        if (string.IsNullOrEmpty(text))
        {
            return true;
        }
        // Wrapping counts characters, not measured glyphs: with fontSize 16 and spacingX 0 a glyph
        // is 8 wide, so a rectWidth of 100 allows 12 characters a line, where NGUI measures each
        // glyph of the font.
        int perLine = Mathf.Max(1, Mathf.FloorToInt(rectWidth / Mathf.Max(GlyphWidth, 0.01f)));
        float lineHeight = fontSize + spacingY;
        int lineLimit = Mathf.Max(1, Mathf.FloorToInt((rectHeight + spacingY) / Mathf.Max(lineHeight, 0.01f)));
        if (maxLines > 0)
        {
            lineLimit = Mathf.Min(lineLimit, maxLines);
        }
        StringBuilder sb = new StringBuilder();
        int lines = 0;
        foreach (string paragraph in text.Split('\n'))
        {
            string rest = paragraph;
            do
            {
                if (lines == lineLimit)
                {
                    finalText = sb.ToString();
                    return false;
                }
                string visible = StripSymbols(rest);
                string line = rest;
                // A line holding any encoded tag is kept whole however long it is, whereas NGUI
                // also wraps such lines and leaves the tags out of the width.
                if (visible.Length > perLine && rest == visible)
                {
                    int cut = rest.LastIndexOf(' ', perLine);
                    cut = cut > 0 ? cut : perLine;
                    line = rest.Substring(0, cut);
                    rest = rest.Substring(cut).TrimStart(' ');
                }
                else
                {
                    rest = "";
                }
                if (lines > 0)
                {
                    sb.Append('\n');
                }
                sb.Append(line);
                ++lines;
            }
            while (rest.Length > 0);
        }
        finalText = sb.ToString();
        return true;
    }
}
