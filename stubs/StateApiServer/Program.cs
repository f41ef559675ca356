// Stand-in for the state reporting API server: console entry point.
// Command line: StateApiServer.exe <address> <port> <clientKey> <clientSecret>
//   e.g. mono StateApiServer.exe 127.0.0.1 8765 testkey testsecret
// Runs until Enter is pressed (or the process is ended).
using System;

namespace StateApiServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: StateApiServer <address> <port> <clientKey> <clientSecret>");
                return 2;
            }
            using (var server = new StateApiHost(args[0], int.Parse(args[1]), args[2], args[3]))
            {
                server.Start();
                Console.WriteLine("State API stand-in listening on " + server.BaseUrl);
                if (Console.In.ReadLine() == null)
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
