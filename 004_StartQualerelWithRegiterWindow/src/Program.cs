/*
 * Starts QualerelChess.exe with the argument "register", looking for it first in this program's
 * base directory and otherwise in that directory's parent.
 */
using System;
using System.Diagnostics;
using System.IO;


namespace StartQualerelWithRegiterWindow
{
    class Program
    {
        static void Main(string[] args)
        {

            // BaseDirectory is where the running assembly was loaded from, not the working
            // directory, so the lookup does not depend on where the launcher is started.
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            String path = Path.Combine(folder.FullName, "QualerelChess.exe");
            if (File.Exists(path))
            {
                Process.Start(path, "register");
            }
            else
            {
                path = Path.Combine(folder.Parent.FullName, "QualerelChess.exe");
                Process.Start(path, "register");
            }
        }
    }
}
