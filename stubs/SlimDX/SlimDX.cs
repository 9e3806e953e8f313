// Stand-in for SlimDX (namespace SlimDX): only the members the project calls, written from its
// callers. SlimDX is served by no registry here.
using System.IO;
using System.Runtime.InteropServices;

namespace SlimDX
{
    /// <summary>
    /// A colour of four float parts from 0 to 1.
    /// </summary>
    public struct Color4
    {
        public float Alpha;
        public float Red;
        public float Green;
        public float Blue;

        public int ToArgb()
        {
            return ((int)(this.Alpha * 255) << 24) | ((int)(this.Red * 255) << 16) | ((int)(this.Green * 255) << 8) | (int)(this.Blue * 255);
        }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;
    }

    public struct Matrix
    {
        public float M11, M12, M13;
        public float M21, M22, M23;
        public float M31, M32, M33;
    }

    /// <summary>
    /// A stream over the bytes of a locked buffer.
    /// </summary>
    public class DataStream : MemoryStream
    {
        public DataStream(byte[] buffer, int offset, int count) : base(buffer, offset, count, true)
        {
        }

        /// <summary>
        /// Writes the bytes of the structs at the current position.
        /// </summary>
        public void WriteRange<T>(T[] data) where T : struct
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T)) * data.Length];
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            Marshal.Copy(handle.AddrOfPinnedObject(), bytes, 0, bytes.Length);
            handle.Free();
            this.Write(bytes, 0, bytes.Length);
        }
    }
}
