namespace Exploitation
{
    /// <summary>
    /// Coordinates of a ressource; equal coordinates are the same key in a memory.
    /// </summary>
    public struct Position
    {
        public int X;
        public int Y;
        public int Z;
    }
}
