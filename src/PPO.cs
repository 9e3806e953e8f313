using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Exploitation
{
    /// <summary>
    /// The central settings and records of the simulation, one instance for all.
    /// </summary>
    class PPO
    {
        private static PPO instance = new PPO();
        private const double MinConcentration = 10.0;
        private const double MaxConcentration = 30.0;
        private List<String> seeds = new List<String>();

        public static PPO Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Nectar concentration (percent) of a four-digit genome whose digits 0 to 2 count copies
        /// of a sugar allele: from MinConcentration at "0000" to MaxConcentration at "2222".
        /// </summary>
        public double NumtoConc(String name)
        {
            int sum = 0;
            foreach (char digit in name)
            {
                sum += digit - '0';
            }
            return MinConcentration + sum * (MaxConcentration - MinConcentration) / 8.0;
        }

        /// <summary>
        /// Records a seed genome, in order.
        /// </summary>
        public void AddSeed(String genome)
        {
            this.seeds.Add(genome);
        }

        public ReadOnlyCollection<String> Seeds
        {
            get { return this.seeds.AsReadOnly(); }
        }
    }
}
