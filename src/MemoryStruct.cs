namespace Exploitation
{
    /// <summary>
    /// One remembered visit: when it was and which ressource; Pos gives the place of the visit.
    /// </summary>
    public struct MemoryStruct
    {
        public long Time;
        public Ressource RessourceObj;
        public Ressource Pos;
    }
}
