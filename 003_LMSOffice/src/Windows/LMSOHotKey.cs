using System;
using System.Collections.Generic;

namespace LMSOffice
{
    /// <summary>
    /// A key combination caught by LMSOInspectHotKeys. sModifiers holds one digit for each of
    /// Ctrl, Shift and Alt, in that order ("100" is Ctrl alone), and Keys the virtual-key codes
    /// of the other keys held down. A hotkey that only carries sDebugMessage reports a failure of
    /// the inspector and is not kept in its list.
    /// </summary>
    public class LMSOHotKey
    {
        public string sModifiers { get; set; }
        public List<int> Keys { get; set; }
        public string sDebugMessage { get; set; }
    }
}
