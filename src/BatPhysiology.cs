/*
 * Models a bat's event timing and nectar intake. IntervalToNextEvent draws a random wait,
 * ReturnActionOutcome records the volume part of a reward, and MealMax exposes the portion cap set
 * in the constructor. All instances share one random generator.
 */
using System;

namespace Exploitation
{
    class BatPhysiology : Physiology
    {
        private int speed;
        private int bodyMass;
        private int stomachCapacity;
        private int maxPortionSize;
        private double digestionRate;
        private static Exploitation.SimpleRNG rand = new Exploitation.SimpleRNG();
        private double collectedVolume = 0.0;
        private double collectedSugar = 0.0;
        private double collectedVolumeTotal = 0.0;
        private double collectedSugarTotal = 0.0;
        private int distanceTravelled = 0;

        public BatPhysiology(int stomachCapacity, double digestionRate, int maxPortionSize)
        {
            this.stomachCapacity = stomachCapacity;
            this.digestionRate = digestionRate;
            this.maxPortionSize = maxPortionSize;
        }

        /// <summary>
        /// With probability 0.3 the wait comes from GetLogNormal(5, 2), otherwise from
        /// GetLogNormal(3.2, 1.8). Either draw is repeated until it lies in 1..8000, so the rounded
        /// result also stays between 1 and 8000.
        /// </summary>
        public int IntervalToNextEvent()
        {
            double wait = 0;
            double prob2 = 0.3; // Parameter for probability of bigger waiting times
            
            if (rand.GetUniform() < prob2) {
				// wait starts at 0, so this loop always draws at least once, just like the
				// do-while below.
				while (wait < 1 || wait > 8000) {
					wait = rand.GetLogNormal(5, 2);
				};
			} else {
				do {
					wait = rand.GetLogNormal(3.2, 1.8);
				} while (wait < 1 || wait > 8000);
			}
            // Sapanada et al. 2010
            // Macasieb et al. 2011 Bat call interval
            return Convert.ToInt32(wait);
        }
     
        /// <summary>
        /// In the arrays that Flower.DeliverReward builds, index 1 is the nectar volume. The latest
        /// volume replaces collectedVolume, while collectedVolumeTotal keeps the running sum.
        /// </summary>
        public void ReturnActionOutcome(RewardStruct reward)
        {
            this.collectedVolume = reward.Reward[1];
            this.collectedVolumeTotal += reward.Reward[1];
        }

        public int MealMax
        {
            get { return this.maxPortionSize; }
        }
    }
}
