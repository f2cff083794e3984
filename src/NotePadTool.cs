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

            IntPtr iptr0 = myProcess.MainWindowHandle;

            if (iptr0 == IntPtr.Zero)
            {
                //当没找到时进行重试
                myProcess.WaitForInputIdle();
                iptr0 = myProcess.MainWindowHandle;
            }

            IntPtr iptr1 = FindWindowEx(iptr0, IntPtr.Zero, "Edit", null);

            int i2 = SendMessage(iptr1, 0x000C, 0, content);

            SetWindowText(iptr0, title);
        }
    }
}
