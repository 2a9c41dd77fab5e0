using System;
using System.Windows.Forms;
using IxreVik.Game.Chess.Connector;

namespace IxreVik.Game.Chess
{
    /// <summary>
    /// Start of QualerelChess.exe. ZensaNor sets ZensaNorArgs and then invokes Main by reflection.
    /// </summary>
    public class App
    {
        public static string ZensaNorArgs;

        [STAThread]
        public static void Main()
        {
            // The mode: ZensaNorArgs when set, else the first argument (register, online_register).
            string[] cliArgs = Environment.GetCommandLineArgs();
            string mode = ZensaNorArgs ?? (cliArgs.Length > 1 ? cliArgs[1] : "");

            Config config = new Config();
            IInjection2 injection = new DefaultInjection2();
            Solution solution = new Solution();
            injection.AfterInjectionLoaded(config);
            injection.BeforeSolutionInitialized(solution);
            injection.AfterSolutionInitialized(solution);

            Application.EnableVisualStyles();
            using (Form mainForm = new Form())
            using (Timer engineTimer = new Timer())
            {
                mainForm.Text = ("QualerelChess " + mode).TrimEnd();
                engineTimer.Tick += (sender, e) => injection.EngineInterval(config);
                engineTimer.Start();
                Application.Run(mainForm);
            }
        }
    }
}
