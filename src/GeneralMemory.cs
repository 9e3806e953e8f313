using System;
using System.Collections.Generic;

namespace Exploitation
{
    /// <summary>
    /// Keeps events in one flat list; the per-position dictionary of the base class stays empty, so
    /// its queries see no visits.
    /// </summary>
    class GeneralMemory : Memory
    {
        private List<MemoryStruct> memory;

        public GeneralMemory(Ressource[] ressources) : base(ressources)
        {
            this.memory = new List<MemoryStruct>();
        }
        public override void StoreEvent(MemoryStruct memoryElement)
        {
            this.memory.Add(memoryElement);
        }

        /// <summary>
        /// Left empty, so a reset keeps both the stored events and the old resources.
        /// </summary>
        public override void ResetMemoryContent(Ressource[] ressources)
        {
        }
    }
}
