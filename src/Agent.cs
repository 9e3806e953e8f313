namespace Exploitation
{
    /// <summary>
    /// One bat, with its physiology and its memory of visits; it carries pollen between the
    /// flowers it visits.
    /// </summary>
    public class Agent
    {
        private Physiology physiology;
        private Memory memory;
        private SimpleRNG rand = new SimpleRNG();
        private TransferParticles pollen;

        public Agent(Physiology physiology, Memory memory)
        {
            this.physiology = physiology;
            this.memory = memory;
        }

        public Physiology Physiology
        {
            get { return this.physiology; }
        }

        public Memory Memory
        {
            get { return this.memory; }
        }

        /// <summary>
        /// Visits a ressource of the memory at random at time and returns the time of the next
        /// event.
        /// </summary>
        public long Forage(long time)
        {
            Ressource ressource = this.memory.Ressources[this.rand.GetInt(0, this.memory.Ressources.Length - 1)];
            this.physiology.ReturnActionOutcome(ressource.DeliverReward(this.physiology.MealMax, time));
            this.memory.StoreEvent(new MemoryStruct { Time = time, RessourceObj = ressource, Pos = ressource });
            ressource.TransferToRessource(this.pollen);
            this.pollen = ressource.CheckForTransferToAgent();
            return time + this.physiology.IntervalToNextEvent();
        }
    }
}
