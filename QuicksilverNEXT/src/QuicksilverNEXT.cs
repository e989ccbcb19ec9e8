/*
 * Offers degree-based trigonometry, a recursive series, absolute-value overloads and a routine
 * that zeroes every block of a partition. Each trig function asks fromangle for a right triangle
 * whose adjacent leg is 1 and whose opposite leg is the tangent of the angle. It then divides two
 * sides of that triangle. The qlsfs class writes a zero-filled buffer to the partition one block
 * at a time.
 */
using System;
using Cosmos.Hardware;
using Cosmos.Hardware.BlockDevice;

namespace QuicksilverNEXT
{
    class Math
    {
        public static double PI = 3.141592653589793;
        public static double E = 2.718281828459045;
        public static double PHI = 1.618033988749895;

        /// <summary>
        /// Recurses from i up to j, returning 1 + i/(2i+1) times the next term and 0 once i reaches
        /// j. Example: calpi(1, 3) = 1 + (1/3)(1 + (2/5)·0) ≈ 1.333.
        /// </summary>
        public static double calpi(int i, int j)
        {
            if (i < j)
            {
                return 1 + (i / (2.0 * i + 1)) * calpi(i + 1, j);
            }
            else
            {
                return 0;
            }
        }

        public static int abs(int value)
        {
            return value < 0 ? -value : value;
        }

        public static Int16 abs(Int16 value)
        {
            return (Int16)(value < 0 ? -value : value);
        }

        public static long abs(long value)
        {
            return value < 0 ? -value : value;
        }

        /// <summary>
        /// With an adjacent leg of 1, the cosine is 1 over the hypotenuse: 45 degrees gives 1/√2.
        /// </summary>
        public static double cos(double theta)
        {
            triangle tri = fromangle(theta);
            return tri.side1 / tri.side3;
        }

        public static double sin(double theta)
        {
            triangle tri = fromangle(theta);
            return tri.side2 / tri.side3;
        }

        public static double tan(double theta)
        {
            triangle tri = fromangle(theta);
            return tri.side2 / tri.side1;
        }

        public static double cot(double theta)
        {
            triangle tri = fromangle(theta);
            return tri.side1 / tri.side2;
        }

        /// <summary>
        /// Returns side3 undivided, which equals side3/side1 because side1 is always 1 here.
        /// </summary>
        public static double sec(double theta)
        {
            triangle tri = fromangle(theta);
            return tri.side3;
        }

        public static double csc(double theta)
        {
            triangle tri = fromangle(theta);
            return tri.side3 / tri.side2;
        }

        private static triangle fromangle(double theta)
        {
            // The legs are 1 and tan(theta), theta in degrees. Example: theta = 45 gives legs 1
            // and 1, so cos = 1 / √2 ≈ 0.707. theta = 0 gives a second leg of 0.
            return new triangle(1, System.Math.Tan(theta * PI / 180));
        }
    }

    class triangle
    {
        public double side1
        {
            get;
            set;
        }

        public double side2
        {
            get;
            set;
        }

        public double side3
        {
            get;
            set;
        }

        /// <summary>
        /// Treats the two arguments as the legs of a right triangle, so side3 is always their
        /// hypotenuse.
        /// </summary>
        public triangle(double _side1, double _side2)
        {
            side1 = _side1;
            side2 = _side2;
            side3 = System.Math.Sqrt(((_side1*_side1)+(_side2*_side2)));
        }

        public override string ToString()
        {
            return "Side 1: " + this.side1 + ", Side 2: " + this.side2 + ", Side 3: " + this.side3;
        }
    }

    class ParseAlgebra
    {
        public int getvar()
        {
            return 0;
        }
    }

    class qlsfs
    {
        public void format(Partition partition)
        {
            byte[] buffer = new byte[partition.BlockSize];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = 0;
            }
            // Writes a single block per call, covering blocks 0 through BlockCount − 1 in order.
            for (ulong block = 0; block < partition.BlockCount; block++)
            {
                partition.WriteBlock(block, 1, buffer);
            }
        }
    }
}
