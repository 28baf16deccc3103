/*
 * Starts the Windows Forms app after trying to load FT4222_x64.dll from a dlls folder next to the
 * executable.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TALNETRA
{
    static class Program
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr LoadLibrary(string path);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            IntPtr ret = IntPtr.Zero;
            try
            {
                string dll_path = Application.StartupPath + @"\dlls\FT4222_x64.dll";
                ret = LoadLibrary(dll_path);
            }
            catch (Exception e)
            {
                // The form starts whether or not the load worked; the message box appears only
                // when the call throws and ret is still zero.
                if (ret == IntPtr.Zero)
                {
                    MessageBox.Show("Load DLL failed!" + e.Message);
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
