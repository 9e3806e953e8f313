using System.Linq;


namespace Exploitation
{
    /// <summary>
    /// this class is supposed to manage the creation of new agents from the fittest agents 
    /// of the current generation.
    /// (manages evolutionary changes)
    /// </summary>
    public abstract class AgentManager
    {
        /// <summary>
        /// returns all agents of the new generation
        /// </summary>
        /// <param name="ressources">the ressources available to the new generation</param>
        /// <returns>all agents of new generation</returns>
        public abstract Agent[] CreateNewGeneration(Ressource[] ressources);          

        /// <summary>
        /// get all the agents of the currrent generation.
        /// </summary>
        public abstract Agent[] Agents { get; }
    }
}
