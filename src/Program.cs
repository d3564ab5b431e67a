/*
 * Runs the main form, handed the command-line arguments, until it closes.
 */
using System;
using System.Windows.Forms;

namespace MonkeyBuild
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new fMonkey(args));
        }
    }
}
