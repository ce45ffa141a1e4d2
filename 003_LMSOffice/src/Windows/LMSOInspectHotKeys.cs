using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Threading;

using LMSOEnums;
using LMSOHelpers;

namespace LMSOffice
{
    /// <summary>
    /// Polls the keyboard on a timer and keeps every key combination that is pressed while a window
    /// has the focus, a plain key too. The validations ask for a combination with CheckHotKey.
    /// </summary>
    public class LMSOInspectHotKeys
    {
        [DllImport("USER32.DLL", EntryPoint = "GetAsyncKeyState")]
        private static extern short GetAsyncKeyState(int vKey);

        private const int VK_BACK = 0x08;
        private const int VK_SHIFT = 0x10;
        private const int VK_CONTROL = 0x11;
        private const int VK_MENU = 0x12;
        private const int VK_LWIN = 0x5B;
        private const int VK_RWIN = 0x5C;
        private const int VK_LSHIFT = 0xA0;
        private const int VK_RMENU = 0xA5;
        private const int VK_LAST = 0xFE;

        public delegate void HotkeyCatchedEventHandler(LMSOHotKey hk);

        /// <summary>
        /// Raised for each combination caught, and for a failure of the inspector (sDebugMessage).
        /// </summary>
        public event HotkeyCatchedEventHandler HotkeyCatched;

        public List<LMSOHotKey> HotKeys { get; set; }

        private LMSOInspectWindows InspectWindows;
        private DispatcherTimer HotKeysTimer;
        private bool bDisabled;
        private string sLastCombination = "";

        /// <summary>
        /// The timer starts at once and runs until it is stopped.
        /// </summary>
        public LMSOInspectHotKeys(LMSOInspectWindows _InspectWindows)
        {
            InspectWindows = _InspectWindows;
            HotKeys = new List<LMSOHotKey>();

            HotKeysTimer = new DispatcherTimer();
            HotKeysTimer.Tick += new EventHandler(HotKeysTimer_Tick);
            HotKeysTimer.Interval = new TimeSpan(0, 0, 0, 0, 50);
            HotKeysTimer.Start();
        }

        /// <summary>
        /// Disable stops the timer for good: a later Start leaves it stopped.
        /// </summary>
        public void ChangeTimerStatus(LMSOEnumTimerActions TimerAction)
        {
            switch (TimerAction)
            {
                case LMSOEnumTimerActions.Start:
                    if (!bDisabled)
                    {
                        HotKeysTimer.Start();
                    }
                    break;
                case LMSOEnumTimerActions.Stop:
                    HotKeysTimer.Stop();
                    break;
                case LMSOEnumTimerActions.Disable:
                    bDisabled = true;
                    HotKeysTimer.Stop();
                    break;
            }
        }

        /// <summary>
        /// True when a combination with these modifiers and exactly these keys was caught. Each
        /// key is named as the debug output shows it: its LMSOVKCode name without "VK_" ("N",
        /// "F9"), in any case.
        /// </summary>
        public bool CheckHotKey(string sModifiers, params string[] Keys)
        {
            return HotKeys.Any(hk => hk.sModifiers == sModifiers && hk.Keys.Count == Keys.Length &&
                                     Keys.All(sKey => hk.Keys.Any(iKey => ((LMSOVKCode)iKey).ToString().Replace("VK_", "").IsEqualTo(sKey))));
        }

        /// <summary>
        /// A combination is caught once when it comes down, not again while it is held.
        /// </summary>
        private void HotKeysTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                string sModifiers = String.Format("{0}{1}{2}", IsKeyDown(VK_CONTROL) ? 1 : 0, IsKeyDown(VK_SHIFT) ? 1 : 0, IsKeyDown(VK_MENU) ? 1 : 0);

                List<int> PressedKeys = new List<int>();
                // Codes below VK_BACK are the mouse buttons.
                for (int iKey = VK_BACK; iKey <= VK_LAST; iKey++)
                {
                    bool bModifier = (iKey >= VK_SHIFT && iKey <= VK_MENU) || iKey == VK_LWIN || iKey == VK_RWIN || (iKey >= VK_LSHIFT && iKey <= VK_RMENU);
                    if (!bModifier && IsKeyDown(iKey))
                    {
                        PressedKeys.Add(iKey);
                    }
                }

                string sCombination = String.Format("{0}:{1}", sModifiers, String.Join(",", PressedKeys));
                if (sCombination != sLastCombination)
                {
                    sLastCombination = sCombination;

                    // Keys pressed while no window has the focus (the secure desktop) reach no
                    // application.
                    if (PressedKeys.Count > 0 && InspectWindows.GetActiveWindowTitle() != String.Empty)
                    {
                        LMSOHotKey hk = new LMSOHotKey { sModifiers = sModifiers, Keys = PressedKeys };
                        HotKeys.Add(hk);
                        HotkeyCatched?.Invoke(hk);
                    }
                }
            }
            catch (Exception ex)
            {
                HotkeyCatched?.Invoke(new LMSOHotKey { sDebugMessage = String.Format("Failed on HotKeysTimer_Tick: {0}", ex.Message) });
            }
        }

        private static bool IsKeyDown(int iKey)
        {
            // The high bit is set while the key is down.
            return (GetAsyncKeyState(iKey) & 0x8000) != 0;
        }
    }
}
