using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace ZensaNor
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Assembly asm = Assembly.LoadFrom("QualerelChess.exe");
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(asm.Location);
                String version = versionInfo.FileVersion;
                if (new Version(version) < new Version("5.1.8.9"))
                {
                    throw new Exception("version too small " + version);
                }
                Type type = asm.GetType("IxreVik.Game.Chess.App");
                FieldInfo field = type.GetField("ZensaNorArgs", BindingFlags.Static | BindingFlags.Public);
                field.SetValue(null, "OpenbookTool");
                MethodInfo[] mis = type.GetMethods(BindingFlags.Static | BindingFlags.Public);
                foreach (MethodInfo mi in mis)
                {
                    Object[] attrs = mi.GetCustomAttributes(typeof(STAThreadAttribute), false);
                    if (attrs != null && attrs.Length > 0)
                    {
                        // Called without arguments; if no method has the attribute, nothing runs
                        // and Main returns normally.
                        mi.Invoke(null, null);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ZensaNor Error:\n" + e.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }
        }
    }
}
