/*
 * Provides the mouse rotation of the view. ArcBall_t maps a press and each later drag position
 * onto a unit sphere and turns the pair into a quaternion. Matrix3f.FromQuaternion converts that
 * quaternion into a rotation, and Matrix3f multiplication and Matrix4f.SetRotation combine it and
 * place it in a 4x4 transform. setBounds must be called with the view size before click, and click
 * before drag, because drag measures from the stored start point.
 */
using System;

namespace DORNEMEX
{
    // A 3x3 rotation, column-major as OpenGL stores matrices.
    public unsafe struct Matrix3f
    {
        /// <summary>
        /// Entry (row, column) is stored at M[3 * column + row], so M[0], M[4] and M[8] form the
        /// diagonal.
        /// </summary>
        public fixed float M[9];

        public static Matrix3f Identity
        {
            get
            {
                Matrix3f r = new Matrix3f();
                r.M[0] = r.M[4] = r.M[8] = 1.0f;
                return r;
            }
        }

        public float this[int row, int column]
        {
            get { return M[3 * column + row]; }
            set { M[3 * column + row] = value; }
        }

        // The rotation of the unit quaternion (x, y, z, w); a zero quaternion gives no rotation.
        public static Matrix3f FromQuaternion(float* q)
        {
            // Because s is 2 divided by the squared length, a quaternion that is not unit length
            // still gives a pure rotation. Example: (0, 0, 1, 1) has n = 2 and s = 1, so zz = wz =
            // 1, giving r[0,1] = -1, r[1,0] = 1 and r[2,2] = 1, a quarter turn about z.
            float n = q[0] * q[0] + q[1] * q[1] + q[2] * q[2] + q[3] * q[3];
            // drag writes the all-zero quaternion for a negligible move, and here that becomes the
            // identity instead of a division by zero.
            if (n <= 0.0f)
                return Identity;
            float s = 2.0f / n;
            float xx = q[0] * q[0] * s, yy = q[1] * q[1] * s, zz = q[2] * q[2] * s;
            float xy = q[0] * q[1] * s, xz = q[0] * q[2] * s, yz = q[1] * q[2] * s;
            float wx = q[3] * q[0] * s, wy = q[3] * q[1] * s, wz = q[3] * q[2] * s;
            Matrix3f r = new Matrix3f();
            r[0, 0] = 1.0f - (yy + zz); r[0, 1] = xy - wz; r[0, 2] = xz + wy;
            r[1, 0] = xy + wz; r[1, 1] = 1.0f - (xx + zz); r[1, 2] = yz - wx;
            r[2, 0] = xz - wy; r[2, 1] = yz + wx; r[2, 2] = 1.0f - (xx + yy);
            return r;
        }

        public static Matrix3f operator *(Matrix3f a, Matrix3f b)
        {
            Matrix3f r = new Matrix3f();
            // Each entry is a row of a times a column of b, so on column vectors a * b applies b
            // first.
            for (int row = 0; row < 3; row++)
                for (int column = 0; column < 3; column++)
                    r[row, column] = a[row, 0] * b[0, column] + a[row, 1] * b[1, column] + a[row, 2] * b[2, column];
            return r;
        }
    }

    // A 4x4 transform, column-major, ready for glMultMatrixf.
    public unsafe struct Matrix4f
    {
        public fixed float M[16];

        public static Matrix4f Identity
        {
            get
            {
                Matrix4f r = new Matrix4f();
                r.M[0] = r.M[5] = r.M[10] = r.M[15] = 1.0f;
                return r;
            }
        }

        public float this[int row, int column]
        {
            get { return M[4 * column + row]; }
            set { M[4 * column + row] = value; }
        }

        // Replaces the rotation part and keeps the rest.
        public void SetRotation(Matrix3f rotation)
        {
            // Only the upper-left 3x3 block is written, so the fourth row and column, including
            // any translation, stay as they were.
            for (int row = 0; row < 3; row++)
                for (int column = 0; column < 3; column++)
                    this[row, column] = rotation[row, column];
        }
    }

    // Maps mouse positions in a view onto a unit sphere, so a drag becomes a rotation.
    public unsafe struct ArcBall_t
    {
        float adjustWidth, adjustHeight;
        fixed float startVector[3];

        public void setBounds(float width, float height)
        {
            // Scales pixels so that 0 maps to -1 and width - 1 maps to +1. The Max guard keeps a
            // width of 2 or less from giving a zero or negative divisor. Example: a width of 641
            // gives 2/640, so x = 320 maps to 0.
            adjustWidth = 2.0f / Math.Max(width - 1.0f, 1.0f);
            adjustHeight = 2.0f / Math.Max(height - 1.0f, 1.0f);
        }

        // Points outside the ball are pulled onto its rim.
        public void mapToSphere(float x, float y, float* v)
        {
            float px = x * adjustWidth - 1.0f;
            // Screen y grows downward, so it is flipped to make up positive.
            float py = 1.0f - y * adjustHeight;
            float lengthSquared = px * px + py * py;
            // Inside the unit disc the point is lifted onto the sphere with z equal to the square
            // root of one minus the squared length. For example, (0.6, 0) gives z = 0.8.
            if (lengthSquared > 1.0f)
            {
                float norm = 1.0f / (float)Math.Sqrt(lengthSquared);
                v[0] = px * norm; v[1] = py * norm; v[2] = 0.0f;
            }
            else
            {
                v[0] = px; v[1] = py; v[2] = (float)Math.Sqrt(1.0f - lengthSquared);
            }
        }

        public void click(float x, float y)
        {
            fixed (float* start = startVector)
                mapToSphere(x, y, start);
        }

        // The rotation from the clicked point to this one, as a quaternion (x, y, z, w).
        public void drag(float x, float y, float* rotation)
        {
            float* end = stackalloc float[3];
            mapToSphere(x, y, end);
            fixed (float* s = startVector)
            {
                // The cross product of start and end gives the axis, and the dot product below
                // gives the w part. For two unit vectors this makes a unit quaternion that turns
                // by twice the angle between them.
                float px = s[1] * end[2] - s[2] * end[1];
                float py = s[2] * end[0] - s[0] * end[2];
                float pz = s[0] * end[1] - s[1] * end[0];
                // Nearly parallel points give an almost zero axis, so a zero quaternion is
                // written, which FromQuaternion treats as no rotation.
                if (px * px + py * py + pz * pz > 1e-10f)
                {
                    rotation[0] = px; rotation[1] = py; rotation[2] = pz;
                    rotation[3] = s[0] * end[0] + s[1] * end[1] + s[2] * end[2];
                }
                else
                {
                    rotation[0] = rotation[1] = rotation[2] = rotation[3] = 0.0f;
                }
            }
        }
    }
}
