// Stand-in for NGUI: UIInput, an editable text field shown through a label. Typed text arrives
// through the value; validation, the character limit and the saved value work as in NGUI.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public enum InputType
    {
        Standard,
        AutoCorrect,
        Password,
    }

    public enum Validation
    {
        None,
        Integer,
        Float,
        Alphanumeric,
        Username,
        Name,
        Filename,
    }

    public enum KeyboardType
    {
        Default = 0,
        ASCIICapable = 1,
        NumbersAndPunctuation = 2,
        URL = 3,
        NumberPad = 4,
        PhonePad = 5,
        NamePhonePad = 6,
        EmailAddress = 7,
    }

    public enum OnReturnKey
    {
        Default,
        Submit,
        NewLine,
    }

    public delegate char OnValidate(string text, int charIndex, char addedChar);

    /// <summary>The input whose onChange or onSubmit list is running.</summary>
    public static UIInput current;

    /// <summary>The input that has the focus.</summary>
    public static UIInput selection;

    public UILabel label;
    public InputType inputType = InputType.Standard;
    public OnReturnKey onReturnKey = OnReturnKey.Default;
    public KeyboardType keyboardType = KeyboardType.Default;
    public bool hideInput = false;
    public bool selectAllTextOnFocus = true;
    public Validation validation = Validation.None;
    public int characterLimit = 0;
    public string savedAs;
    public Color activeTextColor = Color.white;
    public Color caretColor = new Color(1f, 1f, 1f, 0.8f);
    public Color selectionColor = new Color(1f, 223f / 255f, 141f / 255f, 0.5f);
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public OnValidate onValidate;

    [SerializeField] protected string mValue;

    protected string mDefaultText = "";
    protected int mSelectionStart = 0;
    protected int mSelectionEnd = 0;
    protected UITexture mCaret;

    public string defaultText
    {
        get { return mDefaultText; }
        set
        {
            mDefaultText = value;
            UpdateLabel();
        }
    }

    public bool inputShouldBeHidden { get { return hideInput && label != null && !label.multiLine && inputType != InputType.Password; } }

    public string value
    {
        get { return mValue ?? ""; }
        set { Set(value, true); }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (!value)
            {
                if (isSelected)
                {
                    UICamera.selectedObject = null;
                    selection = null;
                }
            }
            else
            {
                UICamera.selectedObject = gameObject;
                selection = this;
            }
        }
    }

    public int cursorPosition
    {
        get { return isSelected ? mSelectionEnd : value.Length; }
        set
        {
            if (isSelected)
            {
                mSelectionEnd = Mathf.Clamp(value, 0, this.value.Length);
                UpdateLabel();
            }
        }
    }

    public int selectionStart
    {
        get { return isSelected ? mSelectionStart : value.Length; }
        set
        {
            if (isSelected)
            {
                mSelectionStart = Mathf.Clamp(value, 0, this.value.Length);
                UpdateLabel();
            }
        }
    }

    public int selectionEnd
    {
        get { return isSelected ? mSelectionEnd : value.Length; }
        set
        {
            if (isSelected)
            {
                mSelectionEnd = Mathf.Clamp(value, 0, this.value.Length);
                UpdateLabel();
            }
        }
    }

    /// <summary>
    /// This is always null here. The stub never builds the caret or selection highlight that NGUI
    /// creates while the field is selected, so caretColor and selectionColor have no effect.
    /// </summary>
    public UITexture caret { get { return mCaret; } }

    /// <summary>Keeps only what the validation accepts and cuts to the character limit.</summary>
    public string Validate(string val)
    {
        if (string.IsNullOrEmpty(val))
        {
            return "";
        }
        System.Text.StringBuilder sb = new System.Text.StringBuilder(val.Length);
        for (int i = 0; i < val.Length; ++i)
        {
            char c = val[i];
            if (onValidate != null)
            {
                c = onValidate(sb.ToString(), sb.Length, c);
            }
            else if (validation != Validation.None)
            {
                c = Validate(sb.ToString(), sb.Length, c);
            }
            if (c != 0)
            {
                sb.Append(c);
            }
        }
        if (characterLimit > 0 && sb.Length > characterLimit)
        {
            return sb.ToString(0, characterLimit);
        }
        return sb.ToString();
    }

    char Validate(string text, int pos, char ch)
    {
        switch (validation)
        {
            case Validation.Integer:
                if (ch >= '0' && ch <= '9') return ch;
                if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
                return (char)0;
            case Validation.Float:
                if (ch >= '0' && ch <= '9') return ch;
                if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
                if (ch == '.' && !text.Contains(".")) return ch;
                return (char)0;
            case Validation.Alphanumeric:
                return char.IsLetterOrDigit(ch) && ch < 128 ? ch : (char)0;
            case Validation.Username:
                if (char.IsLetter(ch) && ch < 128) return char.ToLowerInvariant(ch);
                return (ch >= '0' && ch <= '9') || ch == '_' ? ch : (char)0;
            case Validation.Filename:
                return ch == ':' || ch == '/' || ch == '\\' || ch == '<' || ch == '>' || ch == '|' || ch == '^' || ch == '*' || ch == ';' || ch == '"' || ch == '`' || ch == '\t' || ch == '\n' ? (char)0 : ch;
            case Validation.Name:
                if (char.IsLetter(ch))
                {
                    char last = pos > 0 ? text[pos - 1] : ' ';
                    return last == ' ' ? char.ToUpperInvariant(ch) : char.ToLowerInvariant(ch);
                }
                if (ch == ' ' && pos > 0 && text[pos - 1] != ' ') return ch;
                if (ch == '\'' && !text.Contains("'")) return ch;
                return (char)0;
        }
        return ch;
    }

    void Set(string value, bool notify)
    {
        value = Validate(value.Replace("\\b", "\b"));
        if (mValue != value)
        {
            mValue = value;
            mSelectionStart = mSelectionEnd = mValue.Length;
            UpdateLabel();
            if (notify && current == null)
            {
                current = this;
                EventDelegate.Execute(onChange);
                current = null;
            }
        }
    }

    /// <summary>Runs the submit list and saves the value when it has a save key.</summary>
    public void Submit()
    {
        if (current == null)
        {
            current = this;
            EventDelegate.Execute(onSubmit);
            current = null;
        }
        SaveValue();
    }

    /// <summary>Shows the value on the label (starred when it is a password), or the default text when empty.</summary>
    public void UpdateLabel()
    {
        if (label == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(mValue))
        {
            label.text = isSelected ? "" : mDefaultText;
            return;
        }
        label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
    }

    public void RemoveFocus()
    {
        isSelected = false;
    }

    public void SaveValue()
    {
        if (!string.IsNullOrEmpty(savedAs))
        {
            PlayerPrefs.SetString(savedAs, value);
        }
    }

    public void LoadValue()
    {
        if (!string.IsNullOrEmpty(savedAs))
        {
            string val = PlayerPrefs.GetString(savedAs);
            if (val != null)
            {
                value = val;
            }
        }
    }

    void Start()
    {
        if (label != null && string.IsNullOrEmpty(mDefaultText))
        {
            mDefaultText = label.text;
        }
        LoadValue();
        UpdateLabel();
    }

    /// <summary>While selected, typed characters go into the value: backspace removes one, return submits
    /// (or starts a new line in a multi-line field when the return key asks for it).</summary>
    void Update()
    {
        if (!isSelected)
        {
            return;
        }
        string typed = Input.inputString;
        if (string.IsNullOrEmpty(typed))
        {
            return;
        }
        string text = value;
        // Characters always go onto the end, and backspace removes the last one, whatever the
        // cursor or selection. NGUI inserts at the caret, replaces selected text, and also reads
        // the arrow keys, the clipboard and the on-screen keyboard on mobile.
        foreach (char ch in typed)
        {
            if (ch == '\b')
            {
                if (text.Length > 0)
                {
                    text = text.Substring(0, text.Length - 1);
                }
            }
            else if (ch == '\n' || ch == '\r')
            {
                bool newLine = onReturnKey == OnReturnKey.NewLine || (onReturnKey == OnReturnKey.Default && label != null && label.multiLine);
                if (newLine)
                {
                    text += "\n";
                }
                else
                {
                    value = text;
                    Submit();
                    return;
                }
            }
            else if (ch >= ' ')
            {
                text += ch;
            }
        }
        value = text;
    }

    void OnSelect(bool isSelected)
    {
        // NGUI also gives the label activeTextColor while the field is selected and restores its
        // colour afterwards. This stub leaves the label's colour unchanged.
        if (isSelected)
        {
            selection = this;
            mSelectionStart = selectAllTextOnFocus ? 0 : value.Length;
            mSelectionEnd = value.Length;
        }
        else if (selection == this)
        {
            selection = null;
        }
        UpdateLabel();
    }
}
