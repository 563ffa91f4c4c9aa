// Stand-in for NGUI: UILabel, a widget that shows text. The text is kept as set; its printed size
// is measured with NGUIText's fixed glyph metrics since there is no font renderer.
using UnityEngine;

/// <summary>
/// Text changes and most layout setters run ProcessText at once, which loads NGUIText from the
/// label and stores the wrapped text and its measured size; processedText, printedSize, the
/// ResizeFreely and ResizeHeight dimensions and the position lookups all read those two results.
/// </summary>
public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
        Outline8,
    }

    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    public enum Crispness
    {
        Never,
        OnDesktop,
        Always,
    }

    public Crispness keepCrispWhenShrunk = Crispness.OnDesktop;

    [SerializeField] Font mTrueTypeFont;
    [SerializeField] UIFont mFont;
    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] FontStyle mFontStyle = FontStyle.Normal;
    [SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
    [SerializeField] bool mEncoding = true;
    [SerializeField] int mMaxLineCount = 0;
    [SerializeField] Effect mEffectStyle = Effect.None;
    [SerializeField] Color mEffectColor = Color.black;
    [SerializeField] NGUIText.SymbolStyle mSymbols = NGUIText.SymbolStyle.Normal;
    [SerializeField] Vector2 mEffectDistance = Vector2.one;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] bool mApplyGradient = false;
    [SerializeField] Color mGradientTop = Color.white;
    [SerializeField] Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);
    [SerializeField] int mSpacingX = 0;
    [SerializeField] int mSpacingY = 0;
    [SerializeField] bool mUseFloatSpacing = false;
    [SerializeField] float mFloatSpacingX = 0;
    [SerializeField] float mFloatSpacingY = 0;

    string mProcessedText;
    Vector2 mCalculatedSize = Vector2.zero;

    public string text
    {
        get { return mText; }
        set
        {
            if (mText == value)
            {
                return;
            }
            mText = value ?? "";
            ProcessText();
            MarkAsChanged();
        }
    }

    public string processedText
    {
        get
        {
            if (mProcessedText == null)
            {
                ProcessText();
            }
            return mProcessedText;
        }
    }

    public Vector2 printedSize
    {
        get
        {
            if (mProcessedText == null)
            {
                ProcessText();
            }
            return mCalculatedSize;
        }
    }

    public override Vector2 localSize
    {
        get { return new Vector2(width, height); }
    }

    public int defaultFontSize { get { return mTrueTypeFont != null || mFont == null ? mFontSize : mFont.defaultSize; } }

    public int fontSize
    {
        get { return mFontSize; }
        set
        {
            value = Mathf.Clamp(value, 0, 256);
            if (mFontSize != value)
            {
                mFontSize = value;
                ProcessText();
            }
        }
    }

    public FontStyle fontStyle
    {
        get { return mFontStyle; }
        set { mFontStyle = value; MarkAsChanged(); }
    }

    public NGUIText.Alignment alignment
    {
        get { return mAlignment; }
        set { mAlignment = value; MarkAsChanged(); }
    }

    public Font trueTypeFont
    {
        get { return mTrueTypeFont; }
        set { mTrueTypeFont = value; mFont = null; ProcessText(); }
    }

    public UIFont bitmapFont
    {
        get { return mFont; }
        set { mFont = value; mTrueTypeFont = null; ProcessText(); }
    }

    public Object ambigiousFont
    {
        get { return mFont != null ? mFont : mTrueTypeFont; }
        set
        {
            UIFont bf = value as UIFont;
            if (bf != null)
            {
                bitmapFont = bf;
            }
            else
            {
                trueTypeFont = value as Font;
            }
        }
    }

    public bool supportEncoding
    {
        get { return mEncoding; }
        set { mEncoding = value; ProcessText(); }
    }

    public NGUIText.SymbolStyle symbolStyle
    {
        get { return mSymbols; }
        set { mSymbols = value; MarkAsChanged(); }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set { mOverflow = value; ProcessText(); }
    }

    public bool multiLine
    {
        get { return mMaxLineCount != 1; }
        set { mMaxLineCount = value ? 0 : 1; ProcessText(); }
    }

    public int maxLineCount
    {
        get { return mMaxLineCount; }
        set { mMaxLineCount = Mathf.Max(value, 0); ProcessText(); }
    }

    public bool applyGradient
    {
        get { return mApplyGradient; }
        set { mApplyGradient = value; MarkAsChanged(); }
    }

    public Color gradientTop
    {
        get { return mGradientTop; }
        set { mGradientTop = value; MarkAsChanged(); }
    }

    public Color gradientBottom
    {
        get { return mGradientBottom; }
        set { mGradientBottom = value; MarkAsChanged(); }
    }

    public int spacingX
    {
        get { return mSpacingX; }
        set { mSpacingX = value; ProcessText(); }
    }

    public int spacingY
    {
        get { return mSpacingY; }
        set { mSpacingY = value; ProcessText(); }
    }

    public bool useFloatSpacing
    {
        get { return mUseFloatSpacing; }
        set { mUseFloatSpacing = value; ProcessText(); }
    }

    public float floatSpacingX
    {
        get { return mFloatSpacingX; }
        set { mFloatSpacingX = value; ProcessText(); }
    }

    public float floatSpacingY
    {
        get { return mFloatSpacingY; }
        set { mFloatSpacingY = value; ProcessText(); }
    }

    public float effectiveSpacingX { get { return mUseFloatSpacing ? mFloatSpacingX : mSpacingX; } }

    public float effectiveSpacingY { get { return mUseFloatSpacing ? mFloatSpacingY : mSpacingY; } }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; MarkAsChanged(); }
    }

    public Color effectColor
    {
        get { return mEffectColor; }
        set { mEffectColor = value; MarkAsChanged(); }
    }

    public Vector2 effectDistance
    {
        get { return mEffectDistance; }
        set { mEffectDistance = value; MarkAsChanged(); }
    }

    public override bool isAnchoredHorizontally { get { return base.isAnchoredHorizontally || mOverflow == Overflow.ResizeFreely; } }

    public override bool isAnchoredVertically { get { return base.isAnchoredVertically || mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight; } }

    public override Material material
    {
        get { return mMat; }
        set { mMat = value; MarkAsChanged(); }
    }

    public override Vector4 drawingDimensions
    {
        get
        {
            Vector4 d = base.drawingDimensions;
            return d;
        }
    }

    /// <summary>Sets up NGUIText for this label's settings (the measuring state it reads).</summary>
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mFontSize;
        NGUIText.spacingX = effectiveSpacingX;
        NGUIText.spacingY = effectiveSpacingY;
        NGUIText.rectWidth = mOverflow == Overflow.ResizeFreely ? 1000000 : width;
        NGUIText.rectHeight = mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight ? 1000000 : height;
        NGUIText.maxLines = mMaxLineCount;
        NGUIText.encoding = mEncoding;
        NGUIText.dynamicFont = mTrueTypeFont;
        NGUIText.finalLineHeight = mFontSize + effectiveSpacingY;
    }

    /// <summary>Wraps the text to the label's rectangle, measures it and resizes the label if its overflow says so.</summary>
    public void ProcessText()
    {
        UpdateNGUIText();
        string wrapped;
        NGUIText.WrapText(mText, out wrapped);
        mProcessedText = wrapped;
        mCalculatedSize = NGUIText.CalculatePrintedSize(mProcessedText);
        if (mOverflow == Overflow.ResizeFreely)
        {
            SetDimensions(Mathf.RoundToInt(mCalculatedSize.x), Mathf.RoundToInt(mCalculatedSize.y));
        }
        else if (mOverflow == Overflow.ResizeHeight)
        {
            SetDimensions(width, Mathf.RoundToInt(mCalculatedSize.y));
        }
        MarkAsChanged();
    }

    public bool Wrap(string text, out string final)
    {
        return Wrap(text, out final, 1000000);
    }

    public bool Wrap(string text, out string final, int height)
    {
        UpdateNGUIText();
        NGUIText.rectHeight = height;
        return NGUIText.WrapText(text, out final);
    }

    public void AssumeNaturalSize()
    {
        MakePixelPerfect();
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight)
        {
            ProcessText();
        }
    }

    public override void MarkAsChanged()
    {
        base.MarkAsChanged();
    }

    public int CalculateOffsetToFit(string text)
    {
        UpdateNGUIText();
        string fits;
        NGUIText.WrapText(text, out fits);
        return text.Length - fits.Length;
    }

    public int GetCharacterIndexAtPosition(Vector3 worldPos, bool precise)
    {
        return GetCharacterIndexAtPosition(transform.InverseTransformPoint(worldPos), precise);
    }

    /// <summary>
    /// The precise argument is ignored here, and the index comes from a fixed grid of
    /// finalLineHeight rows and GlyphWidth columns, unlike NGUI, which finds the nearest printed
    /// glyph position.
    /// </summary>
    public int GetCharacterIndexAtPosition(Vector2 localPos, bool precise)
    {
        string s = processedText;
        if (string.IsNullOrEmpty(s))
        {
            return 0;
        }
        Vector3[] c = localCorners;
        int line = Mathf.Clamp(Mathf.FloorToInt((c[1].y - localPos.y) / NGUIText.finalLineHeight), 0, int.MaxValue);
        int column = Mathf.Max(0, Mathf.FloorToInt((localPos.x - c[0].x) / NGUIText.GlyphWidth));
        string[] lines = s.Split('\n');
        int index = 0;
        for (int i = 0; i < lines.Length; ++i)
        {
            if (i == line)
            {
                return Mathf.Min(index + column, index + lines[i].Length);
            }
            index += lines[i].Length + 1;
        }
        return s.Length;
    }

    public string GetWordAtPosition(Vector3 worldPos)
    {
        return GetWordAtCharacterIndex(GetCharacterIndexAtPosition(worldPos, true));
    }

    public string GetWordAtPosition(Vector2 localPos)
    {
        return GetWordAtCharacterIndex(GetCharacterIndexAtPosition(localPos, true));
    }

    public string GetWordAtCharacterIndex(int characterIndex)
    {
        string s = processedText;
        if (characterIndex < 0 || characterIndex >= s.Length)
        {
            return null;
        }
        int start = s.LastIndexOfAny(new char[] { ' ', '\n' }, characterIndex) + 1;
        int end = s.IndexOfAny(new char[] { ' ', '\n', ',', '.' }, characterIndex);
        if (end == -1)
        {
            end = s.Length;
        }
        return start < end ? s.Substring(start, end - start) : null;
    }

    public string GetUrlAtPosition(Vector3 worldPos)
    {
        return GetUrlAtCharacterIndex(GetCharacterIndexAtPosition(worldPos, true));
    }

    public string GetUrlAtPosition(Vector2 localPos)
    {
        return GetUrlAtCharacterIndex(GetCharacterIndexAtPosition(localPos, true));
    }

    /// <summary>The target of the [url=...] tag around the character, if any.</summary>
    public string GetUrlAtCharacterIndex(int characterIndex)
    {
        string s = processedText;
        if (characterIndex < 0 || characterIndex >= s.Length)
        {
            return null;
        }
        int open = s.LastIndexOf("[url=", characterIndex, System.StringComparison.Ordinal);
        if (open == -1)
        {
            return null;
        }
        int close = s.IndexOf("[/url]", open, System.StringComparison.Ordinal);
        if (close != -1 && close < characterIndex)
        {
            return null;
        }
        int end = s.IndexOf(']', open);
        return end == -1 ? null : s.Substring(open + 5, end - open - 5);
    }

    /// <summary>
    /// Only Left and Right arrows move the index in this stub; every other key, Up, Down, Home and
    /// End included, returns currentIndex unchanged, unlike NGUI, which moves by whole lines and to
    /// line ends for those keys.
    /// </summary>
    public int GetCharacterIndex(int currentIndex, KeyCode key)
    {
        string s = processedText;
        switch (key)
        {
            case KeyCode.LeftArrow: return Mathf.Max(0, currentIndex - 1);
            case KeyCode.RightArrow: return Mathf.Min(s.Length, currentIndex + 1);
        }
        return currentIndex;
    }

    /// <summary>
    /// This stub only clears the caret and highlight geometry and adds nothing to them, unlike
    /// NGUI, which builds the caret and selection quads from the printed glyph positions.
    /// </summary>
    public void PrintOverlay(int start, int end, UIGeometry caret, UIGeometry highlight, Color caretColor, Color highlightColor)
    {
        if (caret != null)
        {
            caret.Clear();
        }
        if (highlight != null)
        {
            highlight.Clear();
        }
    }

    public Vector2 ApplyOffset(BetterList<Vector3> verts, int start)
    {
        Vector2 po = pivotOffset;
        float fx = Mathf.Lerp(0f, -width, po.x);
        float fy = Mathf.Lerp(height, 0f, po.y);
        for (int i = start; i < verts.size; ++i)
        {
            verts.buffer[i].x += fx;
            verts.buffer[i].y += fy;
        }
        return new Vector2(fx, fy);
    }

    public void ApplyShadow(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols, int start, int end, float x, float y)
    {
        Color32 c = (Color32)mEffectColor;
        for (int i = start; i < end; ++i)
        {
            verts.Add(verts.buffer[i]);
            uvs.Add(uvs.buffer[i]);
            cols.Add(cols.buffer[i]);
            Vector3 v = verts.buffer[i];
            v.x += x;
            v.y += y;
            verts.buffer[i] = v;
            cols.buffer[i] = c;
        }
    }

    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        if (string.IsNullOrEmpty(processedText))
        {
            return;
        }
        int start = verts.size;
        base.OnFill(verts, uvs, cols);
        // Every effect style other than None adds exactly one offset copy here, so Outline and
        // Outline8 behave like Shadow, unlike NGUI, which adds four copies for Outline and eight
        // for Outline8.
        if (mEffectStyle != Effect.None)
        {
            ApplyShadow(verts, uvs, cols, start, verts.size, mEffectDistance.x, -mEffectDistance.y);
        }
    }

    public void SetCurrentProgress()
    {
        if (UIProgressBar.current != null)
        {
            text = UIProgressBar.current.value.ToString("F");
        }
    }

    public void SetCurrentPercent()
    {
        if (UIProgressBar.current != null)
        {
            text = Mathf.RoundToInt(UIProgressBar.current.value * 100f) + "%";
        }
    }

    public void SetCurrentSelection()
    {
        if (UIToggle.current != null && UIToggle.current.value)
        {
            UILabel label = UIToggle.current.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                text = label.text;
            }
        }
    }
}
