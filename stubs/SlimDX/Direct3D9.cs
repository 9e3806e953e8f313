// Stand-in for SlimDX.Direct3D9: buffers keep their bytes and the device keeps what it is given,
// but nothing is drawn, since Direct3D 9 cannot run here.
using System;

namespace SlimDX.Direct3D9
{
    [Flags]
    public enum VertexFormat
    {
        Position = 0x2,
        Normal = 0x10,
        Diffuse = 0x40
    }

    [Flags]
    public enum Usage
    {
        WriteOnly = 0x8
    }

    public enum Pool
    {
        Default = 0,
        Managed = 1
    }

    [Flags]
    public enum LockFlags
    {
        None = 0
    }

    public enum DeviceType
    {
        Hardware = 1
    }

    [Flags]
    public enum CreateFlags
    {
        SoftwareVertexProcessing = 0x20
    }

    [Flags]
    public enum ClearFlags
    {
        Target = 1
    }

    public enum TransformState
    {
        View = 2,
        Projection = 3
    }

    public enum RenderState
    {
        Lighting = 137
    }

    public enum PrimitiveType
    {
        TriangleList = 4
    }

    public enum Format
    {
        Index32 = 102
    }

    /// <summary>
    /// A buffer of bytes in memory, the part that vertex and index buffers share.
    /// </summary>
    public abstract class Resource : IDisposable
    {
        private byte[] data;

        protected Resource(int sizeInBytes)
        {
            this.data = new byte[sizeInBytes];
        }

        /// <summary>
        /// A stream over the buffer from offset, over size bytes or, when size is 0, to the end.
        /// </summary>
        public DataStream Lock(int offset, int size, LockFlags flags)
        {
            return new DataStream(this.data, offset, size == 0 ? this.data.Length - offset : size);
        }

        public void Unlock()
        {
        }

        public void Dispose()
        {
            this.data = null;
        }
    }

    public class VertexBuffer : Resource
    {
        public VertexBuffer(Device device, int sizeInBytes, Usage usage, VertexFormat format, Pool pool) : base(sizeInBytes)
        {
        }
    }

    public class IndexBuffer : Resource
    {
        public IndexBuffer(Device device, int sizeInBytes, Usage usage, Pool pool, bool sixteenBit) : base(sizeInBytes)
        {
        }
    }

    public class Direct3D : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class PresentParameters
    {
        public bool Windowed { get; set; }
    }

    /// <summary>
    /// Keeps the stream source, indices and vertex format it is given; draws nothing.
    /// </summary>
    public class Device : IDisposable
    {
        private VertexBuffer streamSource;
        private int streamOffset;
        private int streamStride;

        /// <summary>
        /// The stub ignores every argument and cannot fail, whereas SlimDX creates a real device
        /// and throws an exception if that fails.
        /// </summary>
        public Device(Direct3D direct3D, int adapter, DeviceType deviceType, IntPtr controlHandle, CreateFlags createFlags, params PresentParameters[] presentParameters)
        {
        }

        public IndexBuffer Indices { get; set; }

        public VertexFormat VertexFormat { get; set; }

        public void SetStreamSource(int stream, VertexBuffer streamData, int offsetInBytes, int stride)
        {
            this.streamSource = streamData;
            this.streamOffset = offsetInBytes;
            this.streamStride = stride;
        }

        public void GetStreamSource(int stream, out VertexBuffer streamData, out int offsetInBytes, out int stride)
        {
            streamData = this.streamSource;
            offsetInBytes = this.streamOffset;
            stride = this.streamStride;
        }

        /// <summary>
        /// Clear, BeginScene, EndScene and Present do nothing here, while in SlimDX they clear the
        /// target and show the frame.
        /// </summary>
        public void Clear(ClearFlags clearFlags, Color4 color, float zdepth, int stencil)
        {
        }

        public void BeginScene()
        {
        }

        public void EndScene()
        {
        }

        public void Present()
        {
        }

        public void SetTransform(TransformState state, Matrix value)
        {
        }

        public void SetRenderState(RenderState state, bool value)
        {
        }

        /// <summary>
        /// Neither draw call draws anything in this stub, unlike SlimDX, which renders the
        /// triangles.
        /// </summary>
        public void DrawIndexedPrimitives(PrimitiveType primitiveType, int baseVertexIndex, int minimumVertexIndex, int numberOfVertices, int startIndex, int primitiveCount)
        {
        }

        public void DrawIndexedUserPrimitives<S, T>(PrimitiveType primitiveType, int minimumVertexIndex, int vertexCount, int primitiveCount, S[] indexData, Format indexDataFormat, T[] vertexData, int vertexStride) where S : struct where T : struct
        {
        }

        public void Dispose()
        {
        }
    }
}
