// Stand-in for the favourites web service (Upload.asmx) that SCUpdate backs favourites up to,
// which can't be had here. See UploadServer.cs.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UploadService
{
    class Program
    {
        /// <summary>
        /// UploadService.exe port name:password [name:password ...]
        /// </summary>
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: UploadService.exe port name:password [name:password ...]");
                return;
            }
            List<string> arrUser = new List<string>(args);
            arrUser.RemoveAt(0);
            UploadServer server = new UploadServer(int.Parse(args[0]), arrUser);
            server.Start();
            Console.WriteLine("listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
