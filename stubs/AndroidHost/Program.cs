// Stand-in for the Android system's part in starting the app: launches MainActivity and keeps the
// UI thread running until Ctrl+C or the end of input.
using System;
using System.Threading;

namespace AndroidHost
{
    public static class Program
    {
        public static void Main()
        {
            var device = AndroidDevice.Start();
            Console.WriteLine("MainActivity started; Ctrl+C or end of input stops it.");

            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            new Thread(() =>
            {
                while (Console.In.ReadLine() != null)
                {
                }
                stop.Set();
            }) { IsBackground = true }.Start();

            stop.Wait();
            device.Stop();
        }
    }
}
