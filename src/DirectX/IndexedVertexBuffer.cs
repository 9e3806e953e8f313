/*
 * Holds a vertex buffer and a 32-bit index buffer together with their counts and vertex format. A
 * mesh built by Primitives can then be drawn with one Render call, and both GPU buffers are
 * released with Dispose.
 */
using SlimDX.Direct3D9;
using SlimDX;

namespace Exploitation
{
    public class IndexedVertexBuffer
    {
        private SlimDX.Direct3D9.VertexBuffer vertices;
        private SlimDX.Direct3D9.IndexBuffer indices;
        private SlimDX.Direct3D9.VertexFormat vertexFormat;
        private int vertexCount;
        private int primitiveCount;


        public IndexedVertexBuffer(SlimDX.Direct3D9.VertexBuffer vertices, SlimDX.Direct3D9.IndexBuffer indices, int vertexCount, int primitiveCount, SlimDX.Direct3D9.VertexFormat vertexFormat)
        {
            this.vertices = vertices;
            this.indices = indices;
            this.vertexCount = vertexCount;
            this.primitiveCount = primitiveCount;
            this.vertexFormat = vertexFormat;
        }

        public void Render(SlimDX.Direct3D9.Device d)
        {
            // The stride is Vertex.SizeBytes even for VertexColoredNormal meshes. This works
            // because both structs have the same 28-byte layout.
            d.SetStreamSource(0, vertices, 0, Vertex.SizeBytes);
            d.Indices = indices;
            d.VertexFormat = this.vertexFormat;
            // Draws primitiveCount triangles from the bound index list, starting at index 0 with
            // no base vertex offset.
            d.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, this.vertexCount, 0, primitiveCount);
        }

        public void Dispose()
        {
            vertices.Dispose();
            indices.Dispose();
        }
    }
}
