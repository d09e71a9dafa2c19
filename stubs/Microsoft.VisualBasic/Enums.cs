// Stand-in for the Microsoft.VisualBasic enums and constants the converted code names (MsgBox styles and results, compare methods).
using System;

namespace Microsoft.VisualBasic
{
    /// <summary>Buttons, icon and default button of a MsgBox (VB values).</summary>
    [Flags]
    public enum MsgBoxStyle
    {
        OkOnly = 0,
        OkCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5,
        Critical = 16,
        Question = 32,
        Exclamation = 48,
        Information = 64,
        DefaultButton1 = 0,
        DefaultButton2 = 256,
        DefaultButton3 = 512,
    }

    /// <summary>The button a MsgBox was closed with; same numbers as DialogResult, which callers cast it to.</summary>
    public enum MsgBoxResult
    {
        Ok = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7,
    }

    /// <summary>How strings are compared: ordinal, or case-insensitive in the current culture.</summary>
    public enum CompareMethod
    {
        Binary = 0,
        Text = 1,
    }

    /// <summary>The VB constants the code reads.</summary>
    public sealed partial class Constants
    {
        private Constants()
        {
        }

        public const MsgBoxStyle vbExclamation = MsgBoxStyle.Exclamation;
    }

    /// <summary>The VB control characters the code reads.</summary>
    public sealed class ControlChars
    {
        private ControlChars()
        {
        }

        public const string CrLf = "\r\n";
    }
}
