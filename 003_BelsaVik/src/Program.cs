using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;


namespace BelsaVik
{
    class Program
    {
        static void Main(string[] args)
        {
            // This path is relative to the launcher's folder; the archive must keep the App
            // subfolder beside it.
            const string appEXE = @"App\QualerelChess.exe";
            string[] cliArgs = Environment.GetCommandLineArgs();
            // The executable's directory comes from its own command-line path, not the working
            // directory, so the launch still works when started from a shortcut or another folder.
            string thisDir = Path.GetDirectoryName(cliArgs[0]);

            // Locate the QualerelChess.exe file
            string pfFullPath = Path.Combine(thisDir, appEXE);

            // Start the QualerelChess.exe file if it exists
            if (File.Exists(pfFullPath))
            { Process.Start(pfFullPath); }

            // On file not found, show dialog to prompt user.
            else
            {
                MessageBox.Show(@"无法找到鹏飞主程序, 请先完整解压缩整个压缩包到文件夹. 再运行本程序", "鹏飞象棋, .Net Version=" + Environment.Version.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
