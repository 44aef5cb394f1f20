/*
 * Hosts the video kernel in a console: starts it with the registry-backed settings, waits for
 * Enter, then stops it, exiting with code 1 on a crash.
 */
using System;
using Neudesic.Video.Kernel;

namespace PulseVideoEncodingConsole
{
    class Program
    {
        static readonly VideoKernel _kernel = new VideoKernel(PulseConfiguration.Current);

        static void Main(string[] args)
        {
            _kernel.Start();
            // Subscribed after Start, so a crash raised inside Start itself does not reach this
            // handler.
            _kernel.Crashed += new EventHandler(_kernel_Crashed);

            Console.WriteLine("Started...");
            Console.ReadLine();

            _kernel.Stop();
        }

        static void _kernel_Crashed(object sender, EventArgs e)
        {
            Environment.Exit(1);
        }
    }
}
