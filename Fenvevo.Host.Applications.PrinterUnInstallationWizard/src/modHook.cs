/*
 * Relabels the Cancel control of the next window activated on the calling thread, using a
 * thread-local WH_CBT hook set through user32 P/Invoke. MsgBoxHook installs CBTProc. When CBTProc
 * sees an activation, it writes a localized resource string into that window's Cancel control and
 * removes its hook. MsgBoxUnHook removes any pending hook and installs CBTProcdefault in its
 * place, so ghHook holds the handle from whichever install ran last.
 */
#pragma warning disable 1591
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    internal static class modHook
    {
        /// <summary>
        /// WH_CBT selects a computer-based-training hook; HCBT_ACTIVATE is the CBT code sent before
        /// a window is activated, and IDCANCEL is the control ID of a dialog's Cancel button.
        /// </summary>
        private const short WH_CBT = 5;
        private const short IDOK = 1;
        private const short IDCANCEL = 2;
        private const short IDABORT = 3;
        private const short IDRETRY = 4;
        private const short IDIGNORE = 5;
        private const short IDYES = 6;
        private const short IDNO = 7;
        private const short HCBT_CREATEWND = 3;
        private const short HCBT_ACTIVATE = 5;

        /// <summary>
        /// Handle returned by the latest SetWindowsHookEx call; when it is 0, MsgBoxUnHook skips
        /// the unhook call.
        /// </summary>
        private static int ghHook;

        /// <summary>
        /// The delegates live in static fields so they stay reachable while native code holds the
        /// callback; a collected delegate would leave a dangling function pointer.
        /// </summary>
        private static HookProc myCallbackDelegate;

        private static HookProc myDefaultDelegate;

        /// <summary>
        /// Mirrors the native hook signature with int parameters; the first parameter receives the
        /// hook code, which the callbacks compare with HCBT_ACTIVATE.
        /// </summary>
        public delegate int HookProc(int uMsg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SetWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public extern static int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll", EntryPoint = "UnhookWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public extern static bool UnhookWindowsHookEx(int idHook);

        [DllImport("user32.dll", EntryPoint = "CallNextHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public extern static int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Binds the ANSI entry point, so the resource string is marshalled as ANSI text.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetDlgItemTextA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int SetDlgItemText(int hDlg, int nIDDlgItem, string lpString);

        [DllImport("user32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetDlgItem(int hDlg, int nIDDlgItem);

        [DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetLastError();

        public static void MsgBoxHook()
        {
            // Thread hooks take the OS thread id, so AppDomain.GetCurrentThreadId is used, not the
            // managed id. Call this on the thread that shows the box, before it is shown.
            myCallbackDelegate = new HookProc(CBTProc);
            modHook.ghHook = modHook.SetWindowsHookEx(WH_CBT, myCallbackDelegate, IntPtr.Zero, AppDomain.GetCurrentThreadId());
        }

        public static void MsgBoxUnHook()
        {
            // Removes the hook MsgBoxHook left pending, then installs CBTProcdefault, whose body
            // matches CBTProc. ghHook is overwritten with the new handle.
            if (modHook.ghHook != 0)
                UnhookWindowsHookEx(modHook.ghHook);
            myDefaultDelegate = new HookProc(CBTProcdefault);
            modHook.ghHook = SetWindowsHookEx(WH_CBT, myDefaultDelegate, IntPtr.Zero, AppDomain.GetCurrentThreadId());
        }

        /// <summary>
        /// Installed by MsgBoxUnHook; on its first activation it relabels the Cancel control and
        /// removes the hook that ghHook names.
        /// </summary>
        public static int CBTProcdefault(int uMsg, int wParam, int lParam)
        {
            if (uMsg == HCBT_ACTIVATE)
            {
                SetDlgItemText(wParam, IDCANCEL, StringResources.export_accessdenied_host);
                UnhookWindowsHookEx(ghHook);
            }

            return 0;
        }

        public static int CBTProc(int uMsg, int wParam, int lParam)
        {
            // On HCBT_ACTIVATE, wParam is the window being activated. Unhooking here limits the
            // change to the first activation, and returning 0 lets the activation go ahead.
            if (uMsg == HCBT_ACTIVATE)
            {
                SetDlgItemText(wParam, IDCANCEL, StringResources.export_accessdenied_host);
                UnhookWindowsHookEx(ghHook);
            }

            return 0;
        }
    }
}
