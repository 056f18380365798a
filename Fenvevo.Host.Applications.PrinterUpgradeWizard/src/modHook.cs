/*
 * Installs Windows CBT hooks on the current thread to relabel one button of the next window
 * activated there, such as a message box that is about to appear. MsgBoxHook installs CBTProc,
 * which sets the Cancel button text to StringResources.excluded_host. MsgBoxUnHook first removes
 * any hook still installed, then installs CBTProcdefault, which sets the Yes button text. Each
 * callback removes its own hook on the first activation, so it affects only one window. The hook
 * handle and delegate live in static fields, so a hook must be installed on the showing thread
 * just before the window is created.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Fenvevo.Host.Applications.PrinterUpgradeWizard;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
	internal static class modHook
	{
		public delegate int HookProc(int uMsg, int wParam, int lParam);
		
		/// <summary>
		/// This is the Windows id for a computer-based-training hook, which is told about window
		/// creation and activation events.
		/// </summary>
		private const short WH_CBT = 5;
		/// <summary>
		/// These are the standard dialog control ids that message box buttons use, so
		/// SetDlgItemText can find a button by its role.
		/// </summary>
		private const short IDOK = 1;
		private const short IDCANCEL = 2;
		private const short IDABORT = 3;
		private const short IDRETRY = 4;
		private const short IDIGNORE = 5;
		private const short IDYES = 6;
		private const short IDNO = 7;
		//cbt message constants
		private const short HCBT_CREATEWND = 3;
		/// <summary>
		/// The callbacks test uMsg against this code. For it, wParam holds the handle of the window
		/// being activated.
		/// </summary>
		private const short HCBT_ACTIVATE = 5;
		
		private static int ghHook;
		/// <summary>
		/// Keeps the delegate alive in a static field so the garbage collector cannot reclaim it
		/// while native code still holds its function pointer.
		/// </summary>
		private static HookProc myCallbackDelegate;

		[DllImport("user32.dll", EntryPoint="SetWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance , int threadId);

		[DllImport("user32.dll", EntryPoint = "UnhookWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		public static extern bool UnhookWindowsHookEx(int idHook);
		
		[DllImport("user32.dll", EntryPoint = "CallNextHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		public static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// This binds the ANSI entry point, so the caption string is marshalled as ANSI text.
		/// </summary>
		[DllImport("user32", EntryPoint="SetDlgItemTextA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError=true)]
		private static extern int SetDlgItemText(int hDlg, int nIDDlgItem, string lpString);    

		[DllImport("user32", EntryPoint="GetDlgItem", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError=true)]
		private static extern int  GetDlgItem(int hDlg, int nIDDlgItem); 

		[DllImport("Kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern int GetLastError();
		
		public static void MsgBoxHook()
		{
			myCallbackDelegate = new HookProc(CBTProc);
			// The null module handle together with the current native thread id makes the hook
			// local to this thread.
			ghHook = SetWindowsHookEx(WH_CBT, myCallbackDelegate, IntPtr.Zero, AppDomain.GetCurrentThreadId());
		}
		
		/// <summary>
		/// This removes any hook still pending, then installs another one-shot hook that sets the Yes button
		/// of the next activated window to "Yes".
		/// </summary>
		public static void MsgBoxUnHook()
		{
			if (ghHook != 0)
				UnhookWindowsHookEx(ghHook);
			myCallbackDelegate = new HookProc(CBTProcdefault);
			ghHook = SetWindowsHookEx(WH_CBT, myCallbackDelegate, IntPtr.Zero, AppDomain.GetCurrentThreadId());
		}

		public  static int CBTProcdefault(	int uMsg, int wParam, int lParam)
		{
			// Other CBT codes, including window creation, are ignored. Returning 0 lets the
			// activation go ahead.
			if  ((uMsg == HCBT_ACTIVATE))
			{
				//--- set Yes button caption to "Yes"
				SetDlgItemText(wParam, IDYES, "Yes");
				UnhookWindowsHookEx(ghHook);
			}
			return 0;
		}

		public static int CBTProc(	int uMsg, int wParam, int lParam)
		{
			if  ((uMsg == HCBT_ACTIVATE))
			{
				// The caption comes from the localized resources, unlike CBTProcdefault, which
				// uses a fixed string.
				SetDlgItemText(wParam, IDCANCEL, StringResources.excluded_host);
				UnhookWindowsHookEx(ghHook);
			}

			return 0;
		}
	}
}
