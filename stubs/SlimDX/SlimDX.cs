// Stand-in for SlimDX (namespace SlimDX): only the members the project calls, written from its
// callers. SlimDX is served by no registry here.
using System;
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

        public Color4(float alpha, float red, float green, float blue)
        {
            this.Alpha = alpha;
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
        }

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

        public Vector3(float x, float y, float z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
    }

    /// <summary>
    /// A 4x4 matrix in rows, for row vectors, as Direct3D uses it.
    /// </summary>
    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        /// <summary>
        /// A left-handed view from eye towards target, with up as the upward direction.
        /// </summary>
        public static Matrix LookAtLH(Vector3 eye, Vector3 target, Vector3 up)
        {
            Vector3 zAxis = Normalize(new Vector3(target.X - eye.X, target.Y - eye.Y, target.Z - eye.Z));
            Vector3 xAxis = Normalize(Cross(up, zAxis));
            Vector3 yAxis = Cross(zAxis, xAxis);
            return new Matrix
            {
                M11 = xAxis.X, M12 = yAxis.X, M13 = zAxis.X,
                M21 = xAxis.Y, M22 = yAxis.Y, M23 = zAxis.Y,
                M31 = xAxis.Z, M32 = yAxis.Z, M33 = zAxis.Z,
                M41 = -Dot(xAxis, eye), M42 = -Dot(yAxis, eye), M43 = -Dot(zAxis, eye), M44 = 1.0f
            };
        }

        /// <summary>
        /// A left-handed perspective projection with the vertical field of view fov (radians).
        /// </summary>
        public static Matrix PerspectiveFovLH(float fov, float aspect, float znear, float zfar)
        {
            float yScale = (float)(1.0 / Math.Tan(fov / 2.0));
            return new Matrix
            {
                M11 = yScale / aspect,
                M22 = yScale,
                M33 = zfar / (zfar - znear),
                M34 = 1.0f,
                M43 = -znear * zfar / (zfar - znear)
            };
        }

        private static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        private static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        private static Vector3 Normalize(Vector3 v)
        {
            float length = (float)Math.Sqrt(Dot(v, v));
            return new Vector3(v.X / length, v.Y / length, v.Z / length);
        }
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
