using System;
using System.Collections.Generic;
using System.Linq;

namespace Exploitation
{
    /// <summary>
    /// Holds visits grouped by resource position, each list in the order it was stored.
    /// </summary>
    public abstract class Memory
    {
        private Ressource[] ressources; //ressources that can be recalled from the memory.
        protected Dictionary<Position, List<MemoryStruct>> memories;

        public Memory(Ressource[] ressources)
        {
            this.ressources = ressources;
            memories = new Dictionary<Position, List<MemoryStruct>>();
        }

        public Ressource[] Ressources
        {
            get { return this.ressources; }
        }

        public virtual void StoreEvent(MemoryStruct memoryElement)
        {
            // The key is built from coordinates only, so resources at the same spot share one
            // list.
            Position tempPosition = new Position { X = memoryElement.Pos.XPos, Y = memoryElement.Pos.YPos, Z = memoryElement.Pos.ZPos };
            if (!memories.ContainsKey(tempPosition))
                memories[tempPosition] = new List<MemoryStruct>();
            memories[tempPosition].Add(memoryElement);
        }

        public virtual void ResetMemoryContent(Ressource[] ressources)
        {
            this.memories = new Dictionary<Position, List<MemoryStruct>>();
            this.ressources = ressources;
        }

        /// <summary>
        /// Return the complete memory and all the visites
        /// </summary>
        public virtual Dictionary<Position, List<MemoryStruct>> CompleteMemory()
        {
            return this.memories;
        }

        /// <summary>
        /// Return number of all memories
        /// </summary>
        public int CountMemories()
        {
            int sum = 0;
            foreach (Position key in this.memories.Keys)
            {
                sum += this.memories[key].Count;
            }
            return sum;
        }

        /// <summary>
        /// Return the id of the last visited ressource
        /// </summary>
        public int LastRessource()
        {
            long time = 0;
            Position key = new Position();
            foreach (Position tempKey in this.memories.Keys) // Compare keys last memories
            {
                int mark = this.memories[tempKey].Count - 1;
                long lastRessourceMark = this.memories[tempKey][mark].Time;
                if (lastRessourceMark > time)
                {
                    time = lastRessourceMark;
                    key = tempKey;
                }
            }
            if (!this.memories.ContainsKey(key)) // no visit stored yet
                return -1;
            // Uses the first entry of the chosen list; all entries under one position are expected
            // to hold the same resource.
            return this.memories[key].First().RessourceObj.ID;
        }

        /// <summary>
        /// Return the key to the last visited ressource.
        /// </summary>
        public Position LastRessourceKey()
        {
            long time = 0;
            Position key = new Position();
            foreach (Position tempKey in this.memories.Keys) // Compare keys last memories
            {
                int mark = this.memories[tempKey].Count - 1;
                long lastRessourceMark = this.memories[tempKey][mark].Time;
                if (lastRessourceMark > time)
                {
                    time = lastRessourceMark;
                    key = tempKey;
                }
            }
            return key;
        }

        /// <summary>
        /// Return the visit time difference between time and the most recent visit of any ressource. If it's the current visit return the difference between the current time
        /// and the second visit.
        /// </summary>
        public long LastVisitTime(long time)
        {
            long tempTime = 0;
            if ((this.memories.Values.Count() > 0))
            {
                foreach (Position key in this.memories.Keys)
                {
                    long iterationTime = this.memories[key][this.memories[key].Count() - 1].Time;
                    if (iterationTime == time)
                    {
                        if (this.memories[key].Count() > 1)
                            iterationTime = this.memories[key][this.memories[key].Count() - 2].Time;
                        else
                            iterationTime = 0;
                    }
                    if (iterationTime > tempTime)
                        tempTime = iterationTime;
                }
                if (tempTime != 0)
                    tempTime = time - tempTime;
            }
            return tempTime;
        }

        /// <summary>
        /// Return the visit time difference between time and the most recent visit of the ressource(key). If it's the current visit return the difference between the current time
        /// and the second visit.  
        /// </summary>
        public long LastRVisitTime(long time, Position key)
        {
            long tempTime = 0;
            if (this.memories[key].Count() > 1)
                tempTime = this.memories[key][this.memories[key].Count() - 2].Time;
            else
                tempTime = 0;
            if (tempTime != 0)
                tempTime = time - tempTime;
            return tempTime;
        }
    }
}
