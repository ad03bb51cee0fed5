/*
 * Starts the example form with the user name and password from the first two command-line
 * arguments. With fewer than two arguments, it prints usage and exits.
 */
using System;
using System.Windows.Forms;

namespace SCUpdateExample
{
    static class Program
    {
        /// <summary>
        /// SCUpdateExample.exe 用户名 密码
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: SCUpdateExample.exe name password");
                return;
            }
            Application.EnableVisualStyles();
            Application.Run(new FormExample(args[0], args[1]));
        }
    }
}
