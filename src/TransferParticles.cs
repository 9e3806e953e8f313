namespace Exploitation
{
    /// <summary>
    /// Pollen carried from one flower to another: one allele for each of the four genes.
    /// </summary>
    class TransferParticles
    {
        private double[] alleles;

        public TransferParticles(double[] alleles)
        {
            this.alleles = alleles;
        }

        public double this[int index]
        {
            get { return this.alleles[index]; }
        }
    }
}
