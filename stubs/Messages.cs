// Stand-in for the client program's message boxes and string table (Ice.Lib).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ice.Lib.Framework
{
    public static class EpiMessageBox
    {
        /// <summary>Every text shown, last one at the end.</summary>
        public static readonly List<string> Shown = new List<string>();

        /// <summary>Set by the host before it runs its message loop: a test shows no box.</summary>
        public static bool ShowBoxes { get; set; }

        public static void Show(string text)
        {
            Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static void Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Shown.Add(text);
            if (ShowBoxes)
            {
                MessageBox.Show(text, caption, buttons, icon);
            }
        }
    }

    public static class EpiString
    {
        /// <summary>There is no string table here: the key is the text.</summary>
        public static string GetString(string key)
        {
            return key;
        }
    }
}

namespace Ice.Lib
{
    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            Framework.EpiMessageBox.Show(ex.Message, ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
