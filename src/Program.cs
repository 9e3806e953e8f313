using System;

namespace Exploitation
{
    /// <summary>
    /// Starts the simulation: Exploitation.exe FLOWERFILE GENERATIONS BATS.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: Exploitation.exe FLOWERFILE GENERATIONS BATS");
                return;
            }
        }
    }
}
