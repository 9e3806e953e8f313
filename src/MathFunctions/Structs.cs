/*
 * Defines two vertex layouts for Direct3D 9, each holding a position, a normal and a packed ARGB
 * color. They are laid out sequentially so that the bytes written into a vertex buffer match what
 * the declared vertex format expects.
 */
using System.Runtime.InteropServices;
using SlimDX;
using SlimDX.Direct3D9;


namespace Exploitation {
    //Source: Confirm with SlimDX codesamples "Do not use structs wit default initialization".
    //uses struct as container of vertex info
    [StructLayout(LayoutKind.Sequential)]
    struct Vertex
	{
		public float x;
		public float y;
		public float z;
        public float nx;
        public float ny;
        public float nz;
        public int color;

        /// <summary>
        /// Six 4-byte floats and one 4-byte int with no padding give 28 bytes, which is the stride
        /// used when drawing.
        /// </summary>
        public static int SizeBytes
        {
            get { return Marshal.SizeOf(typeof(Vertex)); }
        }

        /// <summary>
        /// These flags mean position, normal and diffuse color, which Direct3D reads in that fixed
        /// order; that is why the fields are declared x, y, z, then nx, ny, nz, then color.
        /// </summary>
        public static VertexFormat Format
        {
            get { return VertexFormat.Diffuse|VertexFormat.Normal|VertexFormat.Position; }
        }
	}

    /// <summary>
    /// Identical field for field to Vertex, so buffers of either type share the same stride and
    /// format.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct VertexColoredNormal
    {
        public float x;
        public float y;
        public float z;
        public float nx;
        public float ny;
        public float nz;
        public int color;

        public static int SizeBytes
        {
            get { return Marshal.SizeOf(typeof(VertexColoredNormal)); }
        }

        public static VertexFormat Format
        {
            get { return VertexFormat.Diffuse | VertexFormat.Normal | VertexFormat.Position; }
        }

    }
}
