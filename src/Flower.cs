using System;
using System.Collections.Generic;
using System.Linq;

namespace Exploitation
{
    /// <summary>
    /// A flower is a resource that refills nectar over time, hands out rewards on visits, and turns
    /// received pollen into seed genomes.
    /// </summary>
    class Flower : Ressource
    {
        /// <summary>
        /// Shared by every flower, so type 3 rewards and meiosis draw from one stream of random
        /// numbers.
        /// </summary>
        private static Exploitation.SimpleRNG rnd=new Exploitation.SimpleRNG();
        long timeLastProductionStep;
        double startNectar;
        double nectar;
        double nectarSugarProduction;
        double nectarVolumeProduction;
        double nectarMinReward;
        int maxNectar;
        public String name;
        double concentration;
        int flowerType;
        int anzahlBesuche;
        double specificNectarEnergy;
        double vol1, vol1probability, vol2, vol2probability;
        public List<String> samen= new List<String>();

        /// <summary>
        /// Constructs a flower.
        /// </summary>
        /// <param name="id">The identifier of the flower.</param>
        /// <param name="xPos">The x position of the flower in the foraging landscape.</param>
        /// <param name="yPos">The y position of the flower in the foraging landscape.</param>
        /// <param name="zPos">The z position of the flower in the foraging landscape.</param>
        /// <param name="startNectar">The start amount of nectar in the flower.</param>
        /// <param name="nectarSugarProduction">The rate of sugar production in nectar.</param>
        /// <param name="maxNectar">The maximum volume of nectar. Nectar production stops when this is reached.</param>
        /// <param name="g11">The first allele of the first gene.</param>
        /// <param name="g12">The second allele of the first gene.</param>
        /// <param name="g21">The first allele of the second gene.</param>
        /// <param name="g22">The second allele of the second gene.</param>
        /// <param name="g31">The first allele of the third gene.</param>
        /// <param name="g32">The second allele of the third gene.</param>
        /// <param name="g41">The first allele of the fourth gene.</param>
        /// <param name="g42">The second allele of the fourth gene.</param>
        /// <param name="name">The name of the flower. This should have 4 characters: 0, 1, and/or 2.</param>
        /// <param name="concentration">The sugar concentration (in percent) of nectar.
        /// If the flower type is below 2, the concentration is derived from the name of the flower
        /// and the value of the concentration parameter is ignored.</param>
        /// <param name="type">The type of the flower. This is 0 for a flower called as such in Flower.cs; also, this is 0 for any other
        /// flower the nectar concentration of which is based on the defaults specified in PPO.cs.
        /// This is 1 for a flower whose nectar concentration is calculated based on "PC1" from our mixing model.
        /// This is 2 for a flower for which the mixing model is not used and whose nectar concentration is given.</param>
        /// <param name="vol1">The volume of nectar offered by the flower type 3 with the probability 'vol1prob'.</param>
        /// <param name="vol1prob">The probability (in percent) of delivering 'vol1'.</param>
        /// <param name="vol2">The volume of nectar offered by the flower type 3 when 'vol1' is not delivered.</param>
        /// <param name="vol2prob">The probability (in percent) of delivering 'vol2'.</param>
        public Flower(int id, int xPos, int yPos, int zPos, double startNectar, double nectarSugarProduction, int maxNectar, int g11, int g12, int g21, int g22, int g31, int g32, int g41, int g42, String name, double concentration, int type, double vol1, double vol1prob, double vol2, double vol2prob)
            : base(id, xPos, yPos, zPos, name)
        {
            this.startNectar = startNectar;
            this.nectarSugarProduction = nectarSugarProduction;
            this.nectarMinReward = 1.0;
            this.maxNectar = maxNectar;
            this.name = name;
            this.flowerType = type;
            if (type < 2)
            {
                // For types 0 and 1 the concentration comes from the four-digit name, so the
                // concentration argument is not used.
                this.concentration = PPO.Instance.NumtoConc(name);
            }
            else
            {
                this.concentration = concentration;
            }
            // Energy per unit volume rises with concentration; at 20 percent this is 15.05 * (0.02
            // + 0.194 + 0.0016) / 1000, about 0.00325.
            this.specificNectarEnergy = 15.05 * (Math.Pow(this.concentration, 2.0) * 0.00005 + this.concentration * 0.0097 + 0.0016) / 1000.0; // J*mm-3 -- see Borssum Waalkes et al., 2007 and supplementary background information Optimal Foraging Model
            this.vol1 = vol1;
            // Percent input becomes a fraction, so 40 turns into 0.4 and can be compared with a
            // uniform draw.
            vol1probability = vol1prob / 100; //Umrechnen: Eine 1 steht jetzt für 100%
            this.vol2 = vol2;
            vol2probability = vol2prob / 100; //Umrechnen: Eine 1 steht jetzt für 100%
            switch (this.flowerType)
            {
                case 1: //standard flower provides volume of nectar per second, volume in secunds is calculated based on concentration, assuming that it chanes relatively slowly only.
                    // Sugar production is turned into volume production through a quadratic in
                    // concentration; startNectar is then a number of time units of production, not
                    // a volume.
                    this.nectarVolumeProduction = 1000.0 * nectarSugarProduction / (0.0627 * this.concentration * this.concentration + 8.9268 * this.concentration + 12.122);
                    nectar = startNectar * nectarVolumeProduction;
                    break;
                case 2: //standard flower provides volume of nectar per second
                    this.nectarVolumeProduction = nectarSugarProduction;
                    nectar = startNectar;
                    break;
                default:
                    this.nectarVolumeProduction = nectarSugarProduction;
                    nectar = startNectar;
                    break;
            }
        }

        public override RewardStruct DeliverReward(int mealMax, long time)
        {
            double reward=0;
            double energyIngested = 0;

            // Counted for every flower type, including types that give nothing.
            anzahlBesuche++;
            switch(this.flowerType)
            { 
                case 1:
                    // Nectar builds up linearly from the last visit or reset until maxNectar caps
                    // it, so a long gap gives no more than the cap.
                    nectar += this.nectarVolumeProduction * (time - timeLastProductionStep);
                    if (nectar > maxNectar) nectar = maxNectar;
                    // The clock is moved forward before nectar is taken, so the next visit only
                    // adds what built up since this one.
                    timeLastProductionStep = time;
                    // The bat gets the smaller of its meal size and what is there; under
                    // nectarMinReward (1.0) it gets nothing and the nectar stays.
                    reward = (mealMax < nectar) ? mealMax : nectar; 
                    if (reward < nectarMinReward) reward = 0;
                    nectar -= reward;
                    energyIngested = reward * specificNectarEnergy;
                    return new RewardStruct(new double[] {concentration, reward, energyIngested});
                case 2:
                    nectar += this.nectarVolumeProduction * (time - timeLastProductionStep);
                    if (nectar > maxNectar) nectar = maxNectar;
                    timeLastProductionStep = time;
                    reward = (mealMax < nectar) ? mealMax : nectar; 
                    if (reward < nectarMinReward) reward = 0;
                    nectar -= reward;
                    energyIngested = reward * specificNectarEnergy;
                    return new RewardStruct(new double[] {concentration, reward, energyIngested});
                case 3:
                    // Type 3 keeps no stock: each visit draws vol1 with probability
                    // vol1probability and vol2 otherwise, whatever the elapsed time.
                    double Ergebnis = rnd.GetUniform();
                    if (Ergebnis <= vol1probability) {
                        return new RewardStruct(new double[] { concentration, vol1, vol1 * specificNectarEnergy });
                    }
                    else {
                        return new RewardStruct(new double[] { concentration, vol2, vol2 * specificNectarEnergy });
                }
                default:
                    // Unknown types, including 0, give an all-zero reward with four slots where
                    // the others have three.
                    double[] d = new double[4];
                    return new RewardStruct(d);
            }
        }


        /// <summary>
        /// Puts types 1 and 2 back at their starting nectar and time zero, so the next visit counts
        /// production from time zero; other types keep no state.
        /// </summary>
        public override void ResetRessources()
        {
            switch (this.flowerType)
            {
                case 1:
                    nectar = startNectar * nectarVolumeProduction;
                    timeLastProductionStep = 0;
                    break;
                case 2:
                    nectar = startNectar;
                    timeLastProductionStep = 0;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Only a four-character name gives pollen; Meiosis reads exactly four digits.
        /// </summary>
        internal override Exploitation.TransferParticles CheckForTransferToAgent()
        {
            if (this.name.Length == 4)
            {
                return new TransferParticles(this.Meiosis());
            }
            else
            {
                return null;
            }
        }

        internal override void TransferToRessource(Exploitation.TransferParticles transferParticles)
        {
            if (transferParticles != null)
            {
                // A seed gets one allele from this flower and one from the pollen; each position
                // sums to 0, 1 or 2, so "1" plus "1" can give "2".
                double[] geno1 = this.Meiosis();
                String genome = "";
                for (int i = 0; i < 4; i++)
                {
                    genome += (geno1[i]+transferParticles[i]).ToString();
                }
                // The seed is kept here and also recorded centrally.
                this.samen.Add(genome);
                PPO.Instance.AddSeed(genome);
            }
        }

        /// <summary>
        /// Gives the newest seed, or "3333" when there are none.
        /// </summary>
        public override String getSeed()
        {
            if (samen.Count > 0)
            {
                return samen.Last();
            }
            else
            {
                return "3333"; //if no seeds dispersed yet.
            }
        }
        public Flower SeedToFlower(string genome)
        {
            return new Flower(id, XPos, YPos, ZPos, this.startNectar, this.nectarSugarProduction, this.maxNectar, Convert.ToInt32(genome.Substring(0, 1)), Convert.ToInt32(genome.Substring(0, 1)), Convert.ToInt32(genome.Substring(1, 1)), Convert.ToInt32(genome.Substring(1, 1)), Convert.ToInt32(genome.Substring(2, 1)), Convert.ToInt32(genome.Substring(2, 1)), Convert.ToInt32(genome.Substring(3, 1)), Convert.ToInt32(genome.Substring(3, 1)), genome, this.concentration, this.flowerType, this.vol1, this.vol1probability * 100, this.vol2, this.vol2probability * 100);
        }

        /// <summary>
        /// Each digit counts copies of one allele: 0 and 2 always pass on 0 and 1, and 1 passes on
        /// either.
        /// </summary>
        public double[] Meiosis() //Giving a genome, this will return what 2 alleles are selected randomly
        {
            double[] seed = new double[4];
            for (int i = 0; i < 4; i++)//look through the alleles
            {
                switch (int.Parse(this.name.Substring(i, 1)))
                {
                    case 0: seed[i] = 0; break;
                    case 1: seed[i] = rnd.GetInt(0, 1); break;
                    case 2: seed[i] = 1; break;
                }
            }
            return seed;
        }
    }    
}
