/*
 * Builds simple colored meshes for Direct3D 9. A flat rectangle and two closed cylinder variants
 * are first filled into arrays, then copied into a locked vertex buffer and a 32-bit index buffer,
 * and returned as an IndexedVertexBuffer for later rendering. DrawArrow instead draws a small
 * pyramid straight from arrays on every call. Matrix33Xvector applies the upper 3x3 part of a
 * matrix to a vector.
 */
using System;
using SlimDX;
using SlimDX.Direct3D9;

namespace Exploitation
{
    class Primitives
    {
        /// <summary>
        /// The four corners form a rectangle in the plane z = zPos, centred on (xPos, yPos), with
        /// length along x and width along y, and every normal points to -z. Example: length 4 and
        /// width 2 at the origin give corners (2,1), (2,-1), (-2,-1), (-2,1).
        /// </summary>
        public static IndexedVertexBuffer CreatePlain(float length, float width, float xPos, float yPos, float zPos, SlimDX.Color4 color,SlimDX.Direct3D9.Device device)
        {
            //vertices
            SlimDX.Direct3D9.VertexBuffer vbuffer;
            VertexColoredNormal[] vertexData = new VertexColoredNormal[4];
            vertexData[0] = new VertexColoredNormal { x = xPos + length / 2.0f, y = yPos + width / 2.0f, z = zPos, color = color.ToArgb(),nz=-1.0f};
            vertexData[1] = new VertexColoredNormal { x = xPos + length / 2.0f, y = yPos - width / 2.0f, z = zPos, color = color.ToArgb(), nz = -1.0f};
            vertexData[2] = new VertexColoredNormal { x = xPos - length / 2.0f, y = yPos - width / 2.0f, z = zPos, color = color.ToArgb(), nz = -1.0f};
            vertexData[3] = new VertexColoredNormal { x = xPos - length / 2.0f, y = yPos + width / 2.0f, z = zPos, color = color.ToArgb(), nz=-1.0f};
            vbuffer = new SlimDX.Direct3D9.VertexBuffer(device, VertexColoredNormal.SizeBytes * 4, Usage.WriteOnly, VertexColoredNormal.Format, Pool.Managed);
            // In Direct3D 9, offset 0 and size 0 lock the whole buffer. It must be unlocked again
            // before the device draws from it.
            SlimDX.DataStream stream = vbuffer.Lock(0, 0, LockFlags.None);
            stream.WriteRange(vertexData);
            vbuffer.Unlock();
            //indices
            int[] indexData=new int[6];
            // The quad is split along the diagonal from corner 0 to corner 2 into (0,2,1) and
            // (0,3,2), both with the same winding.
            indexData[0] = 0;
            indexData[1] = 2;
            indexData[2] = 1;
            indexData[3] = 0;
            indexData[4] = 3;
            indexData[5] = 2;
            // The final false selects 32-bit indices, which matches the int array written into the
            // buffer.
            SlimDX.Direct3D9.IndexBuffer ibuffer = new SlimDX.Direct3D9.IndexBuffer(device, System.Runtime.InteropServices.Marshal.SizeOf(typeof(int)) * indexData.Length, SlimDX.Direct3D9.Usage.WriteOnly, SlimDX.Direct3D9.Pool.Default, false);
            SlimDX.DataStream data = ibuffer.Lock(0, 0, SlimDX.Direct3D9.LockFlags.None);
            data.WriteRange(indexData);
            ibuffer.Unlock();
            return new IndexedVertexBuffer(vbuffer, ibuffer, indexData.Length, indexData.Length/3, VertexColoredNormal.Format);

        }

        //CreateCylinder with Shading
        public static IndexedVertexBuffer CreateCylinder(int radius, int height, int numberVertices, float xPos, float yPos, float zPos, SlimDX.Color4 color, SlimDX.Direct3D9.Device device)
        { //height = distance bwt top and bottom, height may be up to 255;
            
            SlimDX.Direct3D9.VertexBuffer vbuffer;
            // Builds a closed cylinder centred on (xPos, yPos, zPos) with its axis along z. With n
            // = numberVertices, vertices 0..n-1 form the top ring at zPos + height/2 and n..2n-1
            // the bottom ring at zPos - height/2. The side triangles reuse these ring vertices, so
            // the sides carry the caps' ±z normals rather than outward ones.
            Vertex[] vertexData = new Vertex[numberVertices * 2];

            #region vertex
            //numberVertices=frames; bottom:vetexData[i]=plane

            
            //sides have same 2* frames(i) and 2* frames bottom&top not linked to least firame
            //vertexdata: 2 planes, same color for each plane
            for (int i = 0; i < numberVertices; i++)  
            {  //top plane

                double angle = 2 * Math.PI * i / numberVertices;
                vertexData[i].x = (float)(radius * Math.Sin(angle)) + xPos;
                vertexData[i].y = (float)(radius * Math.Cos(angle)) + yPos;
                vertexData[i].z = height/2.0f+zPos;
                vertexData[i].nx = 0.0f;
                vertexData[i].ny = 0.0f;
                vertexData[i].nz = 1.0f;
                vertexData[i].color = color.ToArgb();
            }
            for (int i = numberVertices; i < numberVertices * 2; i++)
            {  //bottom plane
                // For i >= n, the angle 2πi/n is the angle of i - n plus a full turn, so bottom
                // vertex n + k lies directly below top vertex k.
                double angle = 2 * Math.PI * i / numberVertices;
                vertexData[i].x = (float)(radius * Math.Sin(angle)) + xPos;
                vertexData[i].y = (float)(radius * Math.Cos(angle)) + yPos;
                vertexData[i].z = -height/2.0f+zPos;
                vertexData[i].nx = 0.0f;
                vertexData[i].ny = 0.0f;
                vertexData[i].nz = -1.0f;
                vertexData[i].color = color.ToArgb();
            }
            #endregion
            #region buffer
            vbuffer = new SlimDX.Direct3D9.VertexBuffer(device, ((numberVertices) * Vertex.SizeBytes *2), Usage.WriteOnly, Vertex.Format, Pool.Managed);
            SlimDX.DataStream stream = vbuffer.Lock(0, 0, LockFlags.None);
            stream.WriteRange(vertexData);
            vbuffer.Unlock();
            #endregion
            #region indices
            // Each cap is a fan of n - 2 triangles and the side has 2n triangles, at three indices
            // each. Example: n = 4 gives 2·3·2 + 4·3·2 = 36 indices, which is 12 triangles.
            int sizeind = (numberVertices-2)*3*2 + numberVertices*3*2;
            int[] indexData=new int[sizeind];
            
            #region top
            // The top cap fans out from vertex 0; for n = 4 it gives (0,1,2) and (0,2,3).
            for(int i = 0; i <numberVertices - 2; ++i)
            {
				indexData[i*3]=0;
				indexData[i*3+1]=i+1;
				indexData[i*3+2]=i+2;
            }
            #endregion
            #region bottom
            // The bottom fan starts at vertex n and is written after the (n-2)·3 top indices. Its
            // last two indices are swapped relative to the top, so it faces the opposite way; for
            // n = 4 it gives (4,6,5) and (4,7,6).
            for(int i = 0; i <numberVertices - 2; ++i)
            {
				indexData[i*3+(numberVertices-2)*3]=numberVertices;
				indexData[i*3+1+(numberVertices-2)*3]=numberVertices+i+2;   //(+ numberVertices für vertexdata - der boden)
				indexData[i*3+2+(numberVertices-2)*3]=numberVertices+i+1;   //reihenfolge hysterisch
            }
            #endregion
            #region sides
            // Each side quad becomes two triangles, written after the (n-2)·6 cap indices. The
            // last quad wraps round, using n as its next bottom vertex and 0 as its next top
            // vertex; for n = 4, i = 3 gives (3,7,4) and (3,4,0).
            for(int i = 0; i <numberVertices; ++i)
            {
				indexData[i*6 + (numberVertices-2)*6] = i;
				indexData[i*6 + 1 + (numberVertices-2)*6] = i + numberVertices;
				indexData[i*6 + 2 + (numberVertices-2)*6] = (numberVertices-1 == i) ? numberVertices : (i + numberVertices+1);

				indexData[i*6 + 3 + (numberVertices-2)*6] = i;         
				indexData[i*6 + 4 + (numberVertices-2)*6] = (numberVertices-1 == i) ? numberVertices : (i + numberVertices+1);
				indexData[i*6 + 5 + (numberVertices-2)*6] = (numberVertices-1 == i) ? 0 : i+1;
            }
            #endregion

            SlimDX.Direct3D9.IndexBuffer ibuffer = new SlimDX.Direct3D9.IndexBuffer(device, System.Runtime.InteropServices.Marshal.SizeOf(typeof(int)) * sizeind, SlimDX.Direct3D9.Usage.WriteOnly, SlimDX.Direct3D9.Pool.Default, false);
            SlimDX.DataStream data = ibuffer.Lock(0, 0, SlimDX.Direct3D9.LockFlags.None);
            data.WriteRange(indexData);
            ibuffer.Unlock();

            #endregion
            #region output

            
            // The triangle count (n-2)·2 + 2n covers the three index groups above, which is 12 for
            // n = 4.
            return new IndexedVertexBuffer(vbuffer, ibuffer, sizeind, (numberVertices - 2) * 2 + numberVertices*2, Vertex.Format); //vertexbuffer,indexbuffer, available vertices, available primitives(triangles), vertexformat(needed to render vb)
            #endregion
        }

        /// <summary>
        /// Builds a cylinder standing on z = zPos and reaching zPos + height, using four rings of n
        /// vertices. Rings 0..n-1 and n..2n-1 are the caps, with normals +z and -z. Copies of both
        /// rings at 2n and 3n get radial normals (sin, cos, 0), and only these copies are used for
        /// the sides. The caps therefore shade flat while the sides shade as a round surface.
        /// </summary>
        public static IndexedVertexBuffer CreateZylinder(int radius, int height, int numberVertices, float xPos, float yPos, float zPos, SlimDX.Color4 color, SlimDX.Direct3D9.Device device)
        {
             //vertices
            VertexColoredNormal[] vertexData = new VertexColoredNormal[(numberVertices*4)];
            #region vertexdata
            //dach normale oben
            for(int i=0; i<numberVertices;i++)
            {
                double angle = 2 * Math.PI * i / numberVertices;
                vertexData[i].x = (float)Math.Sin(angle) * radius + xPos;
                vertexData[i].y = (float)Math.Cos(angle) * radius + yPos;
                vertexData[i].z = height + zPos;
                vertexData[i].color = color.ToArgb();
                vertexData[i].nx = 0.0f;
                vertexData[i].ny = 0.0f;
                vertexData[i].nz = 1.0f;
            }
            //boden normale unten
            for (int i = 0; i < numberVertices; ++i)  
            {
                double angle = 2 * Math.PI * i / numberVertices;
                vertexData[i+numberVertices].x = (float)Math.Sin(angle) * radius + xPos;
                vertexData[i+numberVertices].y = (float)Math.Cos(angle) * radius + yPos;
                vertexData[i+numberVertices].z = 0.0f + zPos;
                vertexData[i+numberVertices].color = color.ToArgb();
                vertexData[i+numberVertices].nx = 0.0f;
                vertexData[i+numberVertices].ny = 0.0f;
                vertexData[i + numberVertices].nz = -1.0f;
            }
            //doppeltdach für zyl normale wie Zylinder
            for (int i = 0; i < numberVertices; i++)
            {
                double angle = 2 * Math.PI * i / numberVertices;
                // px and py form the unit direction from the axis to this vertex, and serve both
                // for its position and as its normal.
                float px = (float)(Math.Sin(angle));
                float py = (float)(Math.Cos(angle));
                vertexData[i + 2 * numberVertices].x = px * radius + xPos;
                vertexData[i + 2 * numberVertices].y = py * radius + yPos;
                vertexData[i + 2 * numberVertices].z = height + zPos;
                vertexData[i + 2 * numberVertices].color = color.ToArgb();
                vertexData[i + 2 * numberVertices].nx = px;
                vertexData[i + 2 * numberVertices].ny = py;
                vertexData[i + 2 * numberVertices].nz = 0.0f;
            }
            //doppelt boden für zyl normale wie Zylinder
            for (int i = 0; i < numberVertices; i++) 
            {
                double angle = 2 * Math.PI * i / numberVertices;
                float px = (float)(Math.Sin(angle));
                float py = (float)(Math.Cos(angle));
                vertexData[i + 3 * numberVertices].x = px * radius + xPos;
                vertexData[i + 3 * numberVertices].y = py * radius + yPos;
                vertexData[i + 3 * numberVertices].z = 0.0f + zPos;
                vertexData[i + 3 * numberVertices].color = color.ToArgb();
                vertexData[i + 3 * numberVertices].nx = px;
                vertexData[i + 3 * numberVertices].ny = py;
                vertexData[i + 3 * numberVertices].nz = 0.0f;
            }

            #endregion
            //vertexbuffer + stream
            SlimDX.Direct3D9.VertexBuffer vbuffer;                         
            vbuffer = new SlimDX.Direct3D9.VertexBuffer(device, (numberVertices * 4 * VertexColoredNormal.SizeBytes), Usage.WriteOnly, VertexColoredNormal.Format, Pool.Managed);
            SlimDX.DataStream stream = vbuffer.Lock(0, 0, LockFlags.None);
            stream.WriteRange(vertexData);
            vbuffer.Unlock();
            #region indices
            int sizeind = (numberVertices - 2) * 3 * 2 + numberVertices * 3 * 2;
            int[] indexData = new int[sizeind];
            #region top
            for (int i = 0; i < numberVertices - 2; ++i)
            {
                indexData[i * 3] = 0;
                indexData[i * 3 + 1] = i + 1;
                indexData[i * 3 + 2] = i + 2;
            }
            #endregion
            #region bottom
            for (int i = 0; i < numberVertices - 2; ++i)
            {
                indexData[i * 3 + (numberVertices - 2) * 3] = numberVertices;
                indexData[i * 3 + 1 + (numberVertices - 2) * 3] = (numberVertices + i + 2);   
                indexData[i * 3 + 2 + (numberVertices - 2) * 3] = (numberVertices + i + 1);   
            }
            #endregion
            #region sides
            for (int i = 0; i < numberVertices; ++i)
            {
                // Uses the same side pattern as CreateCylinder, shifted onto the copied rings: top
                // copy 2n + i and bottom copy 3n + i, with the last quad wrapping to 3n and 2n.
                // For n = 4, i = 3 gives (11,15,12) and (11,12,8).
                indexData[i * 6 + (numberVertices - 2) * 6] = (numberVertices*2 + i);
                indexData[i * 6 + 1 + (numberVertices - 2) * 6] = (numberVertices*2 + i + numberVertices);
                indexData[i * 6 + 2 + (numberVertices - 2) * 6] = ((numberVertices - 1 == i) ? (numberVertices * 2 + numberVertices) : (numberVertices*2 + i + numberVertices + 1));

                indexData[i * 6 + 3 + (numberVertices - 2) * 6] = (numberVertices*2 + i);
                indexData[i * 6 + 4 + (numberVertices - 2) * 6] = ((numberVertices - 1 == i) ? (numberVertices * 2 + numberVertices) : (numberVertices*2 + i + numberVertices + 1));
                indexData[i * 6 + 5 + (numberVertices - 2) * 6] = ((numberVertices - 1 == i) ? (numberVertices*2 + 0) : (numberVertices*2 + i + 1));
                
            }
            #endregion
            #endregion
            SlimDX.Direct3D9.IndexBuffer ibuffer = new SlimDX.Direct3D9.IndexBuffer(device, System.Runtime.InteropServices.Marshal.SizeOf(typeof(int)) * sizeind, SlimDX.Direct3D9.Usage.WriteOnly, SlimDX.Direct3D9.Pool.Default, false);
            SlimDX.DataStream data = ibuffer.Lock(0, 0, SlimDX.Direct3D9.LockFlags.None);
            data.WriteRange(indexData);
            ibuffer.Unlock();

            #region output


            return new IndexedVertexBuffer(vbuffer, ibuffer, sizeind, (numberVertices - 2) * 2 + numberVertices * 2, VertexColoredNormal.Format);
            #endregion 

        }

        /// <summary>
        /// Vertex 0 is the start point and vertex 1 is the start plus (xD, yD, zD). Vertices 2 and
        /// 3 are (xD, yD) rotated by +120° and -120° in the plane z = zPos, using cos = -0.5 and
        /// sin = 0.866. Example: xD = 1, yD = 0 puts them at (-0.5, 0.866) and (-0.5, -0.866) from
        /// the start point.
        /// </summary>
        public static void DrawArrow(float xPos, float yPos, float zPos, float xD, float yD, float zD, SlimDX.Color4 color, SlimDX.Direct3D9.Device d)
        {
            VertexColoredNormal[] pyramid = new VertexColoredNormal[4];
            pyramid[0] = new VertexColoredNormal { x = xPos, y = yPos, z = zPos, color=color.ToArgb(), nz=-1.0f};
            pyramid[1] = new VertexColoredNormal { x = xPos + xD, y = yPos + yD, z = zPos + zD, color=color.ToArgb(), nz=-1.0f};
            pyramid[2] = new VertexColoredNormal { x = xPos - xD * 0.5f - yD * 0.866f, y = yPos - yD * 0.5f + xD * 0.866f, z = zPos, color=color.ToArgb(),nz=-1.0f};
            pyramid[3] = new VertexColoredNormal { x = xPos - xD * 0.5f + yD * 0.866f, y = yPos - yD * 0.5f - xD * 0.866f, z = zPos, color=color.ToArgb(),nz=-1.0f};
            
            // Only two faces are drawn, and each joins the start point, the tip and one of the two
            // side points.
            int[] indices = new int[]{
                //top
                0,1,2,
                //bottom
                0,3,1
            };
            d.VertexFormat = VertexColoredNormal.Format;
            // The vertex and index arrays are passed directly with 32-bit indices, so no buffer is
            // created; the vertex format has to be set first, as the line above does.
            d.DrawIndexedUserPrimitives(SlimDX.Direct3D9.PrimitiveType.TriangleList, 0, pyramid.Length, indices.Length/3, indices, SlimDX.Direct3D9.Format.Index32, pyramid, VertexColoredNormal.SizeBytes);
        }

        /// <summary>
        /// Treats the vector as a column on the right of the matrix: each output component is one
        /// row of M11..M33 dotted with the vector, and the fourth row and column, including
        /// translation, are ignored. Example: M21 = 1, M12 = -1, M33 = 1 and all other upper
        /// entries 0 map (1,0,0) to (0,1,0).
        /// </summary>
        public static SlimDX.Vector3 Matrix33Xvector(SlimDX.Matrix matrix3x3, SlimDX.Vector3 vector)
        {
            return new SlimDX.Vector3
            {
                X = matrix3x3.M11 * vector.X + matrix3x3.M12 * vector.Y + matrix3x3.M13 * vector.Z,
                Y = matrix3x3.M21 * vector.X + matrix3x3.M22 * vector.Y + matrix3x3.M23 * vector.Z,
                Z = matrix3x3.M31 * vector.X + matrix3x3.M32 * vector.Y + matrix3x3.M33 * vector.Z
            };
        }
    }
}
