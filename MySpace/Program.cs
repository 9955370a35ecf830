/*
 * Runs the WinForms main window unless another process with the same process name is already
 * running, in which case it restores that process's main window and brings it to the foreground
 * instead of opening a second copy.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;

namespace MySpace
{
    static class Program
    {
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int cmdshow);

        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        const int SW_SHOWNORMAL = 1;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A count above one means the current process plus at least one other process with the
            // same name.
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // Filters out the current process by Id and takes the first remaining match, so
                // with several others, whichever comes first in the list is chosen.
                System.Diagnostics.Process instance = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).
                    Where(r => r.Id != System.Diagnostics.Process.GetCurrentProcess().Id).ToList()[0];
                HandleRunningInstance(instance);
            }
            else
            {
                Application.Run(new MainForm());
            }
        }

        public static void HandleRunningInstance(System.Diagnostics.Process instance)
        {
            // SW_SHOWNORMAL shows the window and restores it if minimized, before it is brought
            // forward.
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);

            //Set real application to foreground
            if (!SetForegroundWindow(instance.MainWindowHandle))
            {
                // Reached only when the foreground change fails; the user then gets an
                // informational message box.
                System.Windows.Forms.MessageBox.Show("你已经启动了一个本程序的实例了。","不能重复运行！",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }
    }
}
