/*
 * Starts QualerelChess.exe with the argument "online_register", looking first in this program's
 * base directory and then in its parent directory.
 */
using System;
using System.IO;

namespace StartQualerelWithRegiterWindow
{
    class Program
    {
        static void Main(string[] args)
        {
            DirectoryInfo currentDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string fileName = Path.Combine(currentDirectory.FullName, @"QualerelChess.exe");
            if (File.Exists(fileName))
            {
                System.Diagnostics.Process.Start(fileName, "online_register");
            }
            else
            {
                // Unlike the first path, this one is not checked, so Process.Start throws if the
                // executable is absent here too.
                fileName = Path.Combine(currentDirectory.Parent.FullName, @"QualerelChess.exe");
                System.Diagnostics.Process.Start(fileName, "online_register");
            }
        }
    }
}
