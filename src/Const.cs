/*
 * Picks the array element closest to a value and writes it back through the ref parameter, and
 * swaps two doubles; both methods change their arguments in place.
 */
using System;

namespace 弹簧设计
{
    class Const
    {
        /// <summary>
        /// array中查找距离value最近的数
        /// </summary>
        public static void Nearest(ref double value, ref double[] array)
        {
            // Stays 0 when the array is empty; on a tie the earlier element is kept, because only
            // a strictly smaller distance replaces it.
            double nearest = 0;
            double minDistance = double.MaxValue;

            foreach (double item in array)
            {
                double distance = Math.Abs(value - item);

                if (distance < minDistance)
                {
                    minDistance = distance;
                    nearest = item;
                }
            }

            value = nearest;
        }

        /// <summary>
        /// 变量值交换
        /// </summary>
        public static void Swap(ref double A, ref double B)
        {
            double temp = A;

            A = B;
            B = temp;
        }
    }
}
