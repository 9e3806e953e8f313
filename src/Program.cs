using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Exploitation
{
    /// <summary>
    /// Starts the simulation: Exploitation.exe FLOWERFILE GENERATIONS BATS.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// One night, in time units (seconds).
        /// </summary>
        private const long NightLength = 43200;

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: Exploitation.exe FLOWERFILE GENERATIONS BATS");
                return;
            }
            Flower[] flowers = ReadFlowers(args[0]);
            Agent[] bats = new BatManager(int.Parse(args[2])).CreateNewGeneration(flowers);
            int[][] counts = Simulate(flowers, bats, int.Parse(args[1]));
            new LandscapeView(flowers, bats).Show();
            Application.Run(new Statistics(counts));
        }

        /// <summary>
        /// One flower a line: the 22 values of the Flower constructor in its order, separated by
        /// ';', numbers with a decimal point.
        /// </summary>
        static Flower[] ReadFlowers(string path)
        {
            return File.ReadAllLines(path).Select(line =>
            {
                string[] v = line.Split(';');
                Func<int, int> i = k => int.Parse(v[k], CultureInfo.InvariantCulture);
                Func<int, double> d = k => double.Parse(v[k], CultureInfo.InvariantCulture);
                return new Flower(i(0), i(1), i(2), i(3), d(4), d(5), i(6), i(7), i(8), i(9), i(10), i(11), i(12), i(13), i(14), v[15], d(16), i(17), d(18), d(19), d(20), d(21));
            }).ToArray();
        }

        /// <summary>
        /// Lets the bats forage on the flowers for the given number of nights; after each night
        /// every flower that got a seed is replaced by a flower grown from it. Returns the visits
        /// and the seeds of each night.
        /// </summary>
        internal static int[][] Simulate(Flower[] flowers, Agent[] bats, int generations)
        {
            int[] visits = new int[generations];
            int[] seeds = new int[generations];
            for (int generation = 0; generation < generations; generation++)
            {
                int seedsBefore = PPO.Instance.Seeds.Count;
                EventQueue eventQueue = new EventQueue();
                foreach (Flower flower in flowers)
                {
                    flower.ResetRessources();
                }
                foreach (Agent bat in bats)
                {
                    bat.Memory.ResetMemoryContent(flowers);
                    eventQueue.AddEventRequest(new EventRequest(bat.Physiology.IntervalToNextEvent(), bat));
                }
                while (eventQueue.EventsLeft)
                {
                    EventRequest eventRequest = eventQueue.Dequeue();
                    long next = eventRequest.Agent.Forage(eventRequest.Time);
                    if (next < NightLength)
                    {
                        eventQueue.AddEventRequest(new EventRequest(next, eventRequest.Agent));
                    }
                }
                visits[generation] = bats.Sum(bat => bat.Memory.CountMemories());
                seeds[generation] = PPO.Instance.Seeds.Count - seedsBefore;
                for (int i = 0; i < flowers.Length; i++)
                {
                    if (flowers[i].getSeed() != "3333")
                    {
                        flowers[i] = flowers[i].SeedToFlower(flowers[i].getSeed());
                    }
                }
                Console.WriteLine("generation " + (generation + 1) + ": " + visits[generation] + " visits, " + seeds[generation] + " seeds, flowers " + string.Join(" ", flowers.Select(flower => flower.Name)));
            }
            return new int[][] { visits, seeds };
        }
    }
}
