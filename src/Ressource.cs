using System;

namespace Exploitation
{
    /// <summary>
    /// A place in the landscape that agents visit for a reward and that exchanges particles such
    /// as pollen with them.
    /// </summary>
    public abstract class Ressource
    {
        protected int id;
        private int xPos;
        private int yPos;
        private int zPos;
        private String name;

        public Ressource(int id, int xPos, int yPos, int zPos, String name)
        {
            this.id = id;
            this.xPos = xPos;
            this.yPos = yPos;
            this.zPos = zPos;
            this.name = name;
        }

        public int ID
        {
            get { return this.id; }
        }

        public int XPos
        {
            get { return this.xPos; }
        }

        public int YPos
        {
            get { return this.yPos; }
        }

        public int ZPos
        {
            get { return this.zPos; }
        }

        public String Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Hands out the reward of a visit at time, of at most mealMax.
        /// </summary>
        public abstract RewardStruct DeliverReward(int mealMax, long time);

        /// <summary>
        /// Puts the ressource back to its state at time zero.
        /// </summary>
        public abstract void ResetRessources();

        public abstract String getSeed();

        /// <summary>
        /// What a visiting agent takes away, or null.
        /// </summary>
        internal abstract TransferParticles CheckForTransferToAgent();

        /// <summary>
        /// Takes what a visiting agent brings; null is ignored.
        /// </summary>
        internal abstract void TransferToRessource(TransferParticles transferParticles);
    }
}
