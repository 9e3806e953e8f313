namespace Exploitation
{
    /// <summary>
    /// An event of the queue: the agent that acts at the time.
    /// </summary>
    class EventRequest
    {
        public long Time;
        public Agent Agent;

        public EventRequest(long time, Agent agent)
        {
            this.Time = time;
            this.Agent = agent;
        }
    }
}
