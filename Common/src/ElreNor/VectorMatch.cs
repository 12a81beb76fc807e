using System;
using System.Drawing;
namespace ElreNor
{ 
    /// <summary>
    /// Static 2D vector helpers over PointF; each returns a new value.
    /// </summary>
    public class VectorMatch
    {

        public static PointF ccpAdd (PointF v1, PointF v2)
        {
            return new PointF(v1.X + v2.X, v1.Y + v2.Y);
        }

        //public:static method
        //减法
        public static PointF ccpSub (PointF v1, PointF v2)
        {
            return new PointF(v1.X - v2.X, v1.Y - v2.Y);
        }
        //public:static method
        //给定值相乘
        public static PointF ccpMult (PointF v, float s)
        {
            return new PointF(v.X * s, v.Y * s);
        }

        //public:static method			/** @returns the dot product of two vectors. */
        //点积
        public static float ccpDot (PointF v1, PointF v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y;
        }
        //public:static method			/** @returns the square length of a
        //								vector (dot product of itself).	*/
        public static float ccpLengthSQ (PointF v)
        {
            return ccpDot(v, v);
        }

        //public:static method /** @returns the length of a vector.		*/
        public static float ccpLength(PointF v)
        {
            return (float)Math.Sqrt(ccpLengthSQ(v));
        }
        //public:static method
        //归一化向量，把向量在X，Y上的分量/向量的模长。
        public static PointF ccpNormalize(PointF v)
        {
            // A zero vector has length 0, so 1/0 gives Infinity and 0*Infinity gives NaN in both
            // components. Example: (3,4) has length 5 and becomes (0.6,0.8).
            return ccpMult(v, 1.0f / ccpLength(v));
        }
    }
}
