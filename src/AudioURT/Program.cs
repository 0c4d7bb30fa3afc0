using System;
using System.Windows.Forms;

namespace AudioURT
{
    static class Program
    {
        /// <summary>
        /// The command line, read by the form to start a session (-a applicant, -e employee).
        /// </summary>
        public static CommandLine.Utility.Arguments _arguments;

        [STAThread]
        static void Main(string[] args)
        {
            _arguments = new CommandLine.Utility.Arguments(args);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AudioURTForm());
        }
    }
}
