using System;
using System.Collections.Generic;

namespace Exploitation
{
    /// <summary>
    /// Keeps events in one flat list as well as in the per-position dictionary of the base class,
    /// which its queries read.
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
            base.StoreEvent(memoryElement);
        }

        /// <summary>
        /// Forgets all stored events and takes the new resources.
        /// </summary>
        public override void ResetMemoryContent(Ressource[] ressources)
        {
            this.memory.Clear();
            base.ResetMemoryContent(ressources);
        }
    }
}
