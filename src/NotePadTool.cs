/*
 * Opens a new Notepad process and fills it with text. It waits for the process to go idle, takes
 * its main window, finds the first child window of class Edit, and sets that window's text with a
 * WM_SETTEXT message. Finally it sets the main window's title.
 */
using System;
using System.Runtime.InteropServices;

namespace obsaNex
{
    public static class NotePadTool
    {
        [DllImport("User32.dll", EntryPoint = "FindWindowEx")]
        private static extern System.IntPtr FindWindowEx(System.IntPtr hwndParent, System.IntPtr hwndChildAfer, string lpszClass, string lpszWindow);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(System.IntPtr hWnd, uint wMsg, int wParam, string lparam);

        [DllImport("User32.dll", EntryPoint = "SetWindowText", SetLastError = true)]
        private static extern bool SetWindowText(System.IntPtr hWnd, string lpString);

        /// <summary>
        /// 输入记事本内容并打开
        /// </summary>
        /// <param name="content"></param>
        public static void NewNotePad(this string content, string title)
        {
            using System.Diagnostics.Process myProcess = System.Diagnostics.Process.Start("notepad");

            myProcess.WaitForInputIdle();

            IntPtr window = myProcess.MainWindowHandle;

            // Only one retry is made. A second WaitForInputIdle gives the window more time to
            // appear before the handle is read again.
            if (window == IntPtr.Zero)
            {
                //当没找到时进行重试
                myProcess.WaitForInputIdle();
                window = myProcess.MainWindowHandle;
            }

            IntPtr edit = FindWindowEx(window, IntPtr.Zero, "Edit", null);

            // 0x000C is WM_SETTEXT. The content string travels as lParam and replaces any text
            // already in the edit control.
            SendMessage(edit, 0x000C, 0, content);

            SetWindowText(window, title);
        }
    }
}
