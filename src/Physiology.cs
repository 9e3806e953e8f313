namespace Exploitation
{
    /// <summary>
    /// The body of an agent: how long it waits between events, how much it takes per visit and
    /// what it does with a reward.
    /// </summary>
    public interface Physiology
    {
        int IntervalToNextEvent();

        void ReturnActionOutcome(RewardStruct reward);

        int MealMax { get; }
    }
}
