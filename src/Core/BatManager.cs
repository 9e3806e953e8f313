namespace Exploitation
{
    /// <summary>
    /// Makes the bats of a generation, each with the same physiology and its own memory.
    /// </summary>
    class BatManager : AgentManager
    {
        private int numberOfBats;
        private Agent[] agents = new Agent[0];

        public BatManager(int numberOfBats)
        {
            this.numberOfBats = numberOfBats;
        }

        public override Agent[] CreateNewGeneration(Ressource[] ressources)
        {
            this.agents = new Agent[this.numberOfBats];
            for (int i = 0; i < this.numberOfBats; i++)
            {
                this.agents[i] = new Agent(new BatPhysiology(1000, 0.5, 50), new GeneralMemory(ressources));
            }
            return this.agents;
        }

        public override Agent[] Agents
        {
            get { return this.agents; }
        }
    }
}
