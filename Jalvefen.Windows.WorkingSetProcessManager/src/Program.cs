/*
 * Parses the command line and picks a mode: -ra trims processes without showing a window and then
 * exits, while -sfw opens the interactive form. With neither flag nothing runs, and -ra wins when
 * both are given.
 */
using System;
using System.Windows.Forms;

namespace Jalvefen.Windows.WorkingSetProcessManager
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Arguments arguments = new Arguments(args);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false); 
            if (arguments.HasCmd(CommandLine.ra))
            {
                String[] procToReset = new String[] { "start4" };
                if (arguments[CommandLine.ra]!=null && arguments[CommandLine.ra].ToString()!=String.Empty)
                {
                    // A value such as "a|b;c" becomes a, b and c; RemoveEmptyEntries drops the
                    // empty pieces, so no empty name reaches the substring search, which would
                    // match every process.
                    procToReset = ((String)arguments[CommandLine.ra]).Split(new char[] { '|', ',', ';', '¦' }, StringSplitOptions.RemoveEmptyEntries);
                }
                new MainForm(procToReset);
                return;
            }
            else if(arguments.HasCmd(CommandLine.sfw))
            {
                Application.Run(new MainForm());
            }
            

        }
    }
}
