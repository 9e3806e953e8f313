using System;

namespace Exploitation
{
    /// <summary>
    /// Random numbers for the simulation, each instance with its own stream.
    /// </summary>
    class SimpleRNG
    {
        /// <summary>
        /// Seeds every new instance, so instances made at the same moment do not repeat one
        /// another's stream.
        /// </summary>
        private static Random seeds = new Random();
        private Random random;

        public SimpleRNG()
        {
            this.random = new Random(seeds.Next());
        }

        /// <summary>
        /// A uniform draw strictly between 0 and 1.
        /// </summary>
        public double GetUniform()
        {
            double uniform = this.random.NextDouble();
            while (uniform == 0.0)
            {
                uniform = this.random.NextDouble();
            }
            return uniform;
        }

        /// <summary>
        /// The exponential of a normal draw (Box-Muller) with mean mu and standard deviation sigma.
        /// </summary>
        public double GetLogNormal(double mu, double sigma)
        {
            double normal = Math.Sqrt(-2.0 * Math.Log(this.GetUniform())) * Math.Cos(2.0 * Math.PI * this.GetUniform());
            return Math.Exp(mu + sigma * normal);
        }

        /// <summary>
        /// A whole number from min to max, both included.
        /// </summary>
        public int GetInt(int min, int max)
        {
            return this.random.Next(min, max + 1);
        }
    }
}
