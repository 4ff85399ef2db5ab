/*
 * Snaps spring dimensions to the series tables in 弹簧参数. The middle diameter D is lowered to a
 * table value or truncated, the wire diameter d is raised to one or rounded up, and the free
 * height H0 goes to the nearest entry. Instance helpers pick or check the spring index C for the
 * band that d falls in, compute the curvature factor K, and turn Gama1 and Gama2 into fatigue-life
 * text by testing Gama2 against eight lines built with CalcB. Calc_K, CalcB and CalcLife are
 * virtual, so subclasses can replace them, and CalcLife reaches CalcB through that dispatch.
 */
using System;
using System.Linq;

namespace 弹簧设计
{
    /// <summary>
    /// 圆柱螺旋弹簧
    /// </summary>
    public abstract class HelicalSpring
    {
        /// <summary>
        /// 弹簧中间直径D
        /// </summary>
        public static void Spring_D_Round(ref double D, bool isRound, bool isFirst)
        {
            // Values outside the Series_D table are truncated rather than matched: to one decimal
            // below it and to a whole number above it. This means the Round helpers only ever see
            // a D of at least Series_D[0].
            if (D < 弹簧参数.Series_D[0])
            {
                D = Math.Floor(D * 10) / 10;
            }
            else if (D > 弹簧参数.Series_D.Last())
            {
                D = Math.Floor(D);
            }
            else if (isFirst)
            {
                // When isFirst is set, a D inside the Series_D1 range is matched against Series_D1
                // and any other D against Series_D; isRound is consulted only when isFirst is
                // false.
                if (D >= 弹簧参数.Series_D1[0] && D <= 弹簧参数.Series_D1.Last())
                {
                    Round_D1(ref D);
                }
                else
                {
                    Round_D(ref D);
                }
            }
            else if (isRound)
            {
                Round_D(ref D);
            }
            else
            {
                D = Math.Floor(D * 10) / 10;
            }
        }

        /// <summary>
        /// 取一系列D中离D较近的一个值
        /// </summary>
        private static void Round_D(ref double D)
        {
            // Steps down to the entry just below D, or keeps D on an exact match, so the result is
            // never larger than D. Reading index i - 1 relies on the caller having ensured that D
            // is at least the first entry. A D above every entry is left unchanged.
            for (int i = 0; i < 弹簧参数.Series_D.Length; i++)
            {
                if (D == 弹簧参数.Series_D[i])
                {
                    break;
                }
                else if (D < 弹簧参数.Series_D[i])
                {
                    D = 弹簧参数.Series_D[i - 1];
                    break;
                }
            }
        }

        /// <summary>
        /// 取一系列D1中离D较近的一个值
        /// </summary>
        private static void Round_D1(ref double D)
        {
            for (int i = 0; i < 弹簧参数.Series_D1.Length; i++)
            {
                if (D == 弹簧参数.Series_D1[i])
                {
                    break;
                }
                else if (D < 弹簧参数.Series_D1[i])
                {
                    D = 弹簧参数.Series_D1[i - 1];
                    break;
                }
            }
        }

        /// <summary>
        /// 弹簧材料直径d
        /// </summary>
        public static void Spring_d_Round(ref double d, bool isRound, bool isFirst)
        {
            // Below the table, d is rounded up: to hundredths under 0.1 (0.063 becomes 0.07) and
            // to tenths otherwise (0.18 becomes 0.2). The wire never ends up thinner than the
            // computed value.
            if (d < 弹簧参数.Series_d[0])
            {
                if (d < 0.1)
                {
                    d = Math.Ceiling(d * 100) / 100;
                }
                else
                {
                    d = Math.Ceiling(d * 10) / 10;
                }
            }
            else if (d > 弹簧参数.Series_d.Last())
            {
                d = Math.Ceiling(d);
            }
            else if (isFirst)
            {
                // Mirrors the D selection but uses Series_d1 and Series_d; the final fallback
                // rounds up to one decimal instead of truncating.
                if (d >= 弹簧参数.Series_d1[0] && d <= 弹簧参数.Series_d1.Last())
                {
                    Round_d1(ref d);
                }
                else
                {
                    Round_d(ref d);
                }
            }
            else if (isRound)
            {
                Round_d(ref d);
            }
            else
            {
                d = Math.Ceiling(d * 10) / 10;
            }
        }

        /// <summary>
        /// 取一系列d中离d最近且大于d的一个值
        /// </summary>
        private static void Round_d(ref double d)
        {
            // Takes the first entry not smaller than d, so d only moves up and stays put on an
            // exact match. No lower-bound guard is needed because it never looks back an index.
            for (int i = 0; i < 弹簧参数.Series_d.Length; i++)
            {
                if (d <= 弹簧参数.Series_d[i])
                {
                    d = 弹簧参数.Series_d[i];
                    break;
                }
            }
        }

        /// <summary>
        /// 取一系列d1中离d最近且大于d的一个值
        /// </summary>
        private static void Round_d1(ref double d)
        {
            for (int i = 0; i < 弹簧参数.Series_d1.Length; i++)
            {
                if (d <= 弹簧参数.Series_d1[i])
                {
                    d = 弹簧参数.Series_d1[i];
                    break;
                }
            }
        }

        /// <summary>
        /// 弹簧自由高度
        /// </summary>
        public static void Spring_H0_Round(ref double H0, bool isRound)
        {
            // With isRound, an H0 beyond the table goes to a whole number, one below it goes to
            // one decimal, and one inside it goes to the nearest table value through
            // Const.Nearest. Without isRound only three decimals are kept.
            if (isRound)
            {
                if (H0 > 弹簧参数.Series_H0.Last())
                {
                    H0 = Math.Round(H0);
                }
                else if (H0 < 弹簧参数.Series_H0[0])
                {
                    H0 = Math.Round(H0, 1);
                }
                else
                {
                    Const.Nearest(ref H0, ref 弹簧参数.Series_H0);
                }
            }
            else
            {
                H0 = Math.Round(H0, 3);
            }
        }

        /// <summary>
        /// 工作循环次数类型
        /// </summary>
        private int Type(ulong N)
        {
            // Sorts a cycle count into three classes; counts from 1E6 up to and including 1E7
            // match no class and return -1.
            if (N < 1E4)
            {
                return 1;
            }
            else if (N < 1E6)
            {
                return 2;
            }
            else if (N > 1E7)
            {
                return 3;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 设置旋绕比C
        /// </summary>
        /// <param name="C">C的赋值</param>
        /// <param name="d">组合计算中更新旋绕比C后的参数d</param>
        protected void Set_C(ref double C, double d)
        {
            // Below d = 0.2, C is forced to 12. In each other band C is kept when it lies inside
            // the band's limits and is otherwise reset to the midpoint of those limits. For
            // example, with d = 1.5 the limits are 5 to 10, so an out-of-range C becomes 7.5.
            if (d < 0.2)
            {
                C = 12;
            }
            else if (0.2 <= d && d <= 0.5)
            {
                if (C < 7 || C > 14)
                {
                    C = 10.5;
                }
            }
            else if (0.5 < d && d <= 1.1)
            {
                if (C < 5 || C > 12)
                {
                    C = 8.5;
                }
            }
            else if (1.1 < d && d <= 2.5)
            {
                if (C < 5 || C > 10)
                {
                    C = 7.5;
                }
            }
            else if (2.5 < d && d <= 7)
            {
                if (C < 4 || C > 9)
                {
                    C = 6.5;
                }
            }
            else if (7 < d && d <= 16)
            {
                if (C < 4 || C > 8)
                {
                    C = 6.0;
                }
            }
            else if (d > 16)
            {
                if (C < 4 || C > 16)
                {
                    C = 10;
                }
            }
        }

        /// <summary>
        /// 旋绕比C的取值范围检查
        /// </summary>
        protected string Check_C(double d, double C)
        {
            // An empty string means C is acceptable. The bands are disjoint, so at most one
            // message is set, and a d below 0.2 is never checked, unlike in Set_C, which forces C
            // there.
            string message = "";

            if (0.2 <= d && d <= 0.5)
            {
                if (C < 7 || C > 14)
                {
                    message = "旋绕比C不在推荐范围内：7～14！";
                }
            }

            if (0.5 < d && d <= 1.1)
            {
                if (C < 5 || C > 12)
                {
                    message = "旋绕比C不在推荐范围内：5～12！";
                }
            }

            if (1.1 < d && d <= 2.5)
            {
                if (C < 5 || C > 10)
                {
                    message = "旋绕比C不在推荐范围内：5～10！";
                }
            }

            if (2.5 < d && d <= 7)
            {
                if (C < 4 || C > 9)
                {
                    message = "旋绕比C不在推荐范围内：4～9！";
                }
            }

            if (7 < d && d <= 16)
            {
                if (C < 4 || C > 8)
                {
                    message = "旋绕比C不在推荐范围内：4～8！";
                }
            }

            if (d > 16)
            {
                if (C < 4 || C > 16)
                {
                    message = "旋绕比C不在推荐范围内：4～16！";
                }
            }

            return message;
        }

        /// <summary>
        /// 曲度系数K
        /// </summary>
        protected virtual double Calc_K(double C)
        {
            // Wahl curvature factor, which falls toward 1 as C grows; for C = 6 it gives 23 / 20 +
            // 0.615 / 6 = 1.15 + 0.1025 = 1.2525.
            return (4 * C - 1) / (4 * C - 4) + 0.615 / C;
        }

        /// <summary>
        /// 求Goodman图中对应的b值
        /// </summary>
        protected virtual double CalcB(double b, double Gama1)
        {
            // Linear in Gama1 and equal to b at Gama1 = 0. For b = 0.30 and Gama1 = 0.2 it gives
            // (1 − 42/94) × 0.2 + 0.30 ≈ 0.5532 × 0.2 + 0.30 ≈ 0.411.
            return (1 - 140 * b / 94) * Gama1 + b;
        }

        /// <summary>
        /// 预算弹簧寿命
        /// </summary>
        protected virtual string CalcLife(double Gama1, double Gama2)
        {
            #region 求Goodman图中对应的x值
            // The eight lines share Gama1 and differ only in b, which rises from b1 to b8. The
            // branches below test Gama2 against them in that order, and a larger Gama2 reports
            // fewer cycles.
            double b1 = CalcB(0.30, Gama1);
            double b2 = CalcB(0.325, Gama1);
            double b3 = CalcB(0.34785714285714286, Gama1);
            double b4 = CalcB(0.3625, Gama1);
            double b5 = CalcB(0.37414285714285714285714285714286, Gama1);
            double b6 = CalcB(0.39, Gama1);
            double b7 = CalcB(0.42, Gama1);
            double b8 = CalcB(0.45, Gama1);
            #endregion
            string message;

            // Checked first, so any Gama2 above the upper band limit b8 reports under 1E4.
            if (Gama2 > b8)
            {
                message = "<1E4(耐疲劳钢丝)";
            }
            else if (Gama2 < b1)
            {
                message = ">1E7(耐疲劳钢丝)";
            }
            else if (Gama2 <= b2)
            {
                // Interpolates linearly within the band, from 10 at b1 to 1 at b2, so a Gama2
                // halfway between gives 5.5 and "5.5E6". A result of exactly 10 is shown one power
                // higher, as "1E7".
                double temp = Math.Round((b2 - Gama2) / (b2 - b1) * 9 + 1, 2);

                if (temp < 10)
                {
                    message = temp.ToString() + "E6(耐疲劳钢丝)";
                }
                else
                {
                    message = (Math.Round(temp / 10, 2)).ToString() + "E7(耐疲劳钢丝)";
                }
            }
            else if (Gama2 <= b3)
            {
                double temp = Math.Round((b3 - Gama2) / (b3 - b2) * 9 + 1, 2);

                if (temp < 10)
                {
                    message = temp.ToString() + "E5(耐疲劳钢丝)";
                }
                else
                {
                    message = (Math.Round(temp / 10, 2)).ToString() + "E6(耐疲劳钢丝)";
                }
            }
            else if (Gama2 <= b4)
            {
                // This band runs from 10 at b3 to 6 at b4, that is, from 1E5 down to 6E4, with the
                // same carry to E5 at exactly 10.
                double temp = Math.Round((b4 - Gama2) / (b4 - b3) * 4 + 6, 2);

                if (temp < 10)
                {
                    message = temp.ToString() + "E4(耐疲劳钢丝)";
                }
                else
                {
                    message = (Math.Round(temp / 10, 2)).ToString() + "E5(耐疲劳钢丝)";
                }
            }
            else if (Gama2 <= b5)
            {
                // Each remaining band covers part of the E4 decade: 4 to 6 here, then 3 to 4, 2 to
                // 3 and 1 to 2 toward b8. None reaches 10, so no carry is needed.
                double temp = Math.Round((b5 - Gama2) / (b5 - b4) * 2 + 4, 2);
                message = temp.ToString() + "E4(耐疲劳钢丝)";
            }
            else if (Gama2 <= b6)
            {
                double temp = Math.Round((b6 - Gama2) / (b6 - b5) + 3, 2);
                message = temp.ToString() + "E4(耐疲劳钢丝)";
            }
            else if (Gama2 <= b7)
            {
                double temp = Math.Round((b7 - Gama2) / (b7 - b6) + 2, 2);
                message = temp.ToString() + "E4(耐疲劳钢丝)";
            }
            else if (Gama2 <= b8)
            {
                double temp = Math.Round((b8 - Gama2) / (b8 - b7) + 1, 2);
                message = temp.ToString() + "E4(耐疲劳钢丝)";
            }
            else
            {
                // Reached only when a comparison above involves NaN, because any ordinary Gama2
                // not above b8 is caught by the previous branch.
                message = "<1E4(耐疲劳钢丝)";
            }

            return message;
        }
    }
}
