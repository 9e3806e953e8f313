namespace Exploitation
{
    /// <summary>
    /// The outcome of a visit; a flower gives {concentration, volume, energy}.
    /// </summary>
    public struct RewardStruct
    {
        public double[] Reward;

        public RewardStruct(double[] reward)
        {
            this.Reward = reward;
        }
    }
}
