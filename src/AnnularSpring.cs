/*
 * Sizes a stack of paired conical rings from the cone angle β and the outer diameter D1, and
 * writes every derived value and warning back into the shared Para object. Calculation first runs
 * Check_Para, which orders the F1/F2 and S1/S2 pairs and rejects a missing β or D1. It then
 * derives the ring geometry and settles the ring count and F2/S2 from whichever of F2, S2 and n0
 * are positive. The later checks (gap, limit load, safety factor) only append text to Para.INFO.
 * Only missing inputs make Calculation return false.
 */
using System; // 转换、数学函数等
namespace 弹簧设计
{
    public class AnnularSpring
    {
        /// <summary>参数</summary>
        public AS_Parameters Para;

        /// <summary>构造</summary>
        /// <param name="para">参数</param>
        public AnnularSpring(AS_Parameters para)
        {
            Para = para;
        }

        /// <summary>验证参数</summary>
        /// <returns>验证是否合格</returns>
        private bool Check_Para()
        {
            // After these swaps, later code can treat F1/S1 as the smaller working point and F2/S2
            // as the larger. A zero is swapped too, so a lone value entered as F1 ends up in F2.
            if (Para.F1 > Para.F2)
            { Const.Swap(ref Para.F1, ref Para.F2); }
            if (Para.S1 > Para.S2)
            { Const.Swap(ref Para.S1, ref Para.S2); }

            // Beta goes through Math.Tan below, so it is taken in radians.
            if (Para.Beta <= 0 || Para.D1 <= 0)
            {
                // INFO only ever grows here; nothing in this class clears it between runs.
                Para.INFO += "缺少参数！" + Environment.NewLine;
                Para.INFO += "请输入圆锥斜角β和外环外径D1！" + Environment.NewLine;
                return false;
            }
            return true;
        }

        /// <summary>计算</summary>
        /// <returns>是否计算成功</returns>
        public bool Calculation()
        {
            if (Check_Para() == false)
            { return false; }

            // hh and b2min are filled in only when not given. For example, D1 = 100 gives hh =
            // Round(18) = 18 and b2min = Round(4.5) = 4.5.
            if (Para.hh <= 0)
            {
                Para.hh = Round(0.18 * Para.D1);
            }
            if (Para.b2min <= 0)
            {
                Para.b2min = Round(0.25 * Para.hh);
            }
            // b1min is always recomputed as 1.3 times b2min to one decimal, so b2min = 5 gives
            // b1min = 6.5.
            Para.b1min = Math.Round(1.3 * Para.b2min, 1);
            Para.Delta0 = 0.25 * Para.hh;
            // The maximum widths add half of hh·tan β. A1 and A2 then equal hh times the mean of
            // each ring's minimum and maximum width, which is the area of a trapezoid section.
            Para.b1max = Para.b1min + Para.hh * Math.Tan(Para.Beta) / 2;
            Para.b2max = Para.b2min + Para.hh * Math.Tan(Para.Beta) / 2;
            Para.A1 = Para.hh * Para.b1min + Para.hh * Para.hh * Math.Tan(Para.Beta) / 4;
            Para.A2 = Para.hh * Para.b2min + Para.hh * Para.hh * Math.Tan(Para.Beta) / 4;
            // d2 is D1 less twice both minimum widths and less (hh - Delta0)·tan β, rounded to
            // 0.01.
            Para.d2 = Math.Round(Para.D1 - 2 * (Para.b1min + Para.b2min) - (Para.hh - Para.Delta0) * Math.Tan(Para.Beta), 2);

            // tan1 and tan2 shift β by plus and minus Theta. Their ratio tan2/tan1 later scales F2
            // into FR and W into WR.
            double tan1 = Math.Tan(Para.Beta + Para.Theta);
            double tan2 = Math.Tan(Para.Beta - Para.Theta);

            // D0 is the mean of the outer ring's inner edge and the inner ring's outer edge at
            // minimum width. Dm1 and Dm2 lie 1.3·b inside each ring's edge and feed the
            // compression terms Gama1 and Gama2.
            Para.D0 = (Para.D1 - 2 * Para.b1min + Para.d2 + 2 * Para.b2min) / 2;
            Para.Dm1 = Para.D1 - 1.3 * Para.b1min;
            Para.Dm2 = Para.d2 + 1.3 * Para.b2min;

            // These locals serve only the F1 branch and the limit-load step, so Para's fields of
            // the same names keep the F2 results.
            double P;
            double Sigma1;
            double Sigma2;
            double Gama1;
            double Gama2;
            double S2p;
            double n;
            double S;
            // F2 with n0 fixes S2. F2 with S2 fixes n and replaces F2 from the stiffness formula.
            // S2 with n0 fixes F2. With neither F2 nor S2 positive, a parameter is missing.
            if (Para.F2 > 0)
            {
                // The per-ring stresses from F2 give the per-ring deflection S2p. This value is
                // provisional and is recomputed after F2 and S2 are rounded.
                Para.Sigma1 = Para.F2 / (Math.PI * Para.A1 * tan1);//最大接触应力                            
                Para.Sigma2 = Para.F2 / (Math.PI * Para.A2 * tan2);
                Para.Gama1 = Para.Sigma1 * Para.Dm1 / (2 * Para.E);//最大压缩变形量
                Para.Gama2 = Para.Sigma2 * Para.Dm2 / (2 * Para.E);
                Para.S2p = (Para.Gama1 + Para.Gama2) / Math.Tan(Para.Beta);//最大变形量
                if (Para.n0 > 0)
                {
                    // n counts pairs and n0 rings. Rounding half of n0 forces an even ring count:
                    // n0 = 5 gives n = 2 (round half to even) and n0 = 4.
                    Para.n = Math.Round(Para.n0 / 2);//对数
                    Para.n0 = Para.n * 2;//环数
                    Para.S2 = Para.n0 * Para.S2p;                    
                }
                else if (Para.S2 > 0)
                {
                    // Here n = S2 / (2·S2p), rounded. S2p is then rederived from S2 so the total
                    // matches the entered S2, and F2 is replaced by the stiffness formula.
                    Para.n = Math.Round(Para.S2 / (2 * Para.S2p));//对数
                    Para.n0 = Para.n * 2;//环数
                    Para.S2p = Para.S2 / Para.n0;
                    // This inverts the S2p chain exactly: F = 2πE·tanβ·s·A1·A2·tan1·tan2 /
                    // (Dm1·A2·tan2 + Dm2·A1·tan1) for a per-ring deflection s. The same expression
                    // gives F2, Fj and F1.
                    Para.F2 = 2 * Math.PI * Para.E * Math.Tan(Para.Beta) * Para.S2p * Para.A1 * Para.A2 * tan1 * tan2 / (Para.Dm1 * Para.A2 * tan2 + Para.Dm2 * Para.A1 * tan1);
                }
                else
                {
                    Para.INFO += "缺少参数！" + Environment.NewLine;
                    Para.INFO += "请输入最大变形S2或内外环对数n0。" + Environment.NewLine;
                    return false;
                }                
            }
            else if (Para.S2 > 0)
            {                
                // With only S2 given, n0 is required. S2 is split evenly across the rings and F2
                // follows from the stiffness formula.
                if (Para.n0 > 0)
                {
                    Para.n = Math.Round(Para.n0 / 2);//对数
                    Para.n0 = Para.n * 2;//环数
                    Para.S2p = Para.S2 / Para.n0;
                    Para.F2 = 2 * Math.PI * Para.E * Math.Tan(Para.Beta) * Para.S2p * Para.A1 * Para.A2 * tan1 * tan2 / (Para.Dm1 * Para.A2 * tan2 + Para.Dm2 * Para.A1 * tan1);
                }
                else
                {
                    Para.INFO += "缺少参数！" + Environment.NewLine;
                    Para.INFO += "请输入最大载荷F2或内外环对数n0。" + Environment.NewLine;
                    return false;
                }
            }
            else
            {
                Para.INFO += "缺少参数！" + Environment.NewLine;
                Para.INFO += "请输入最大载荷F2或最大变形S2。" + Environment.NewLine;
                return false;
            }
            // F2 and S2 are rounded first and the stresses recomputed afterwards, so Sigma, Gama
            // and S2p match the rounded F2 that is reported.
            Para.S2 = Round2(Para.S2);
            Para.F2 = Round2(Para.F2);

            Para.Sigma1 = Para.F2 / (Math.PI * Para.A1 * tan1);//最大接触应力                            
            Para.Sigma2 = Para.F2 / (Math.PI * Para.A2 * tan2);
            Para.Gama1 = Para.Sigma1 * Para.Dm1 / (2 * Para.E);//最大压缩变形量
            Para.Gama2 = Para.Sigma2 * Para.Dm2 / (2 * Para.E);
            Para.S2p = (Para.Gama1 + Para.Gama2) / Math.Tan(Para.Beta);//最大变形量            
            // Delta2 is the free gap Delta0 reduced by 2·S2p. A value under 1 only adds a warning.
            Para.Delta2 = Para.Delta0 - 2 * Para.S2p;
            if (Para.Delta2 < 1)
            {
                Para.INFO += "加载后内外环间的轴向间隙应大于1mm！" + Environment.NewLine;
            }
            // H0 is n0/2 pairs, each of height hh + Delta0. H2 subtracts n0·S2p, which equals S2
            // up to rounding.
            Para.H0 = Para.n0 * (Para.hh + Para.Delta0) / 2;//制造高度
            Para.H2 = Para.H0 - Para.n0 * Para.S2p;

            // DeltaJ = 0 means not given, so it defaults to D0/75 with a floor of 1. For example,
            // D0 = 60 gives 1 and D0 = 150 gives 2.
            if (Para.DeltaJ == 0)
            {
                Para.DeltaJ = Math.Max(1, Para.D0 / 75);//极限轴向间隙            
                Para.DeltaJ = Math.Round(Para.DeltaJ, 3);
            }
            else if (Para.DeltaJ < 1)
            {
                Para.INFO += "极限轴向间隙应大于1mm！" + Environment.NewLine;
            }
            // Sj is n0/2 pairs times (Delta0 - DeltaJ). Fj feeds the per-ring share P = Sj/n0
            // through the stiffness formula.
            Para.Sj = Para.n0 * (Para.Delta0 - Para.DeltaJ) / 2;
            if (Para.Sj <= Para.S2)
            {
                Para.INFO += "工作极限变形量Sj应大于工作最大变形量S2！" + Environment.NewLine;
            }
            P = Para.Sj / Para.n0;
            Para.Fj = Round2(2 * Math.PI * Para.E * Math.Tan(Para.Beta) * P * Para.A1 * Para.A2 * tan1 * tan2 / (Para.Dm1 * Para.A2 * tan2 + Para.Dm2 * Para.A1 * tan1));//工作极限载荷
            if (Para.Fj < Para.F2)
            {
                Para.INFO += "工作极限载荷Fj应大于工作最大载荷F2！" + Environment.NewLine;
            }

            // S1 wins over F1 when both are positive. With neither positive, S1 stays 0 and F1 is
            // left unchanged.
            if (Para.S1 > 0)
            {
                S = Para.S1 / Para.n0;
                Para.F1 = 2 * Math.PI * Para.E * Math.Tan(Para.Beta) * S * Para.A1 * Para.A2 * tan1 * tan2 / (Para.Dm1 * Para.A2 * tan2 + Para.Dm2 * Para.A1 * tan1);//工作最小载荷
                Para.F1 = Round2(Para.F1);
            }
            else if (Para.F1 > 0)
            {
                // This repeats the F2 stress chain with locals, so Para.Sigma1, Sigma2 and S2p
                // keep their F2 values.
                Sigma1 = Para.F1 / (Math.PI * Para.A1 * tan1);
                Sigma2 = Para.F1 / (Math.PI * Para.A2 * tan2);
                Gama1 = Sigma1 * Para.Dm1 / (2 * Para.E);
                Gama2 = Sigma2 * Para.Dm2 / (2 * Para.E);
                S2p = (Gama1 + Gama2) / Math.Tan(Para.Beta);
                Para.S1 = Para.n0 * S2p;
                Para.S1 = Round2(Para.S1);
            }
            Para.FR = Round2(Para.F2 * tan2 / tan1);//摩擦载荷
            Para.Sh = Para.S2 - Para.S1;//工作变形量
            if (Para.S1 > 0)
            {
                // Rw is the working range as fractions of Sj. For example, S1 = 2, S2 = 6 and Sj =
                // 10 give 0.2～0.6.
                Para.Rw = Math.Round(Para.S1 / Para.Sj, 2).ToString() + "～";
            }
            else
            {
                Para.Rw = "0～";
            }
            if (Para.S2 > 0)
            {
                Para.Rw += Math.Round(Para.S2 / Para.Sj, 2).ToString();
            }

            // Sigma1max raises Sigma1 by a factor built from A1, Nu, D0 and the overlap hh -
            // Delta0.
            Para.Sigma1max = Para.Sigma1 * (1 + 2 * Para.A1 / (Para.Nu * Para.D0 * (Para.hh - Para.Delta0) * (1 - Para.Nu * Math.Tan(Para.Beta))));
            Para.Fp = Para.F2 / Para.S2;//特性系数
            // W is F2·S2/2000. WR keeps the fraction 1 - tan2/tan1 of it.
            Para.W = Para.F2 * Para.S2 / 2000;

            Para.WR = Para.W * (1 - tan2 / tan1);//摩擦耗散功

            // n is reused as the static safety factor: the smallest of three allowable-to-actual
            // stress ratios, to 0.01. A value below 1 warns but does not fail.
            n = Math.Round(Math.Min(Math.Min(Para.Sigma1p / Para.Sigma1, Para.Sigma2p / Para.Sigma2), Para.Sigma1p / Para.Sigma1max), 2);
            if (n >= 1)
            {
                Para.Sj1 = String.Format("满足：{0:F2} >= 1", n);
            }
            else
            {
                Para.Sj1 = String.Format("不满足：{0:F2} < 1", n);
                Para.INFO += "静安全系数不满足！" + Environment.NewLine;
            }

            // V adds the outer and inner annuli at maximum width over height hh. It then removes
            // half of each band between the minimum and maximum width, turning the rectangles into
            // trapezoid sections.
            Para.V = Math.PI * (Math.Pow(Para.D1, 2) - Math.Pow(Para.D1 - 2 * Para.b1max, 2)) * Para.hh / 4;//倒角
            Para.V += Math.PI * (Math.Pow(Para.d2 + 2 * Para.b2max, 2) - Math.Pow(Para.d2, 2)) * Para.hh / 4;
            Para.V -= Math.PI * (Math.Pow(Para.D1 - 2 * Para.b1min, 2) - Math.Pow(Para.D1 - 2 * Para.b1max, 2)) * Para.hh / 8;
            Para.V -= Math.PI * (Math.Pow(Para.d2 + 2 * Para.b2max, 2) - Math.Pow(Para.d2 + 2 * Para.b2min, 2)) * Para.hh / 8;
            // Each pair holds one outer and one inner ring, so the volume is multiplied by n, not
            // n0.
            Para.V *= Para.n;//体积
            Para.m = Para.Rou * Para.V / 1000;//质量

            return true;
        }

        /// <summary>舍入计算值</summary>
        /// <param name="value">计算值</param>
        /// <returns>舍入值</returns>
        private double Round(double value)
        {
            // The step depends on size: 0.1 up to 10, 1 up to 200, 10 up to 1000, and 100 beyond.
            // For example, 347 becomes 350 and 1234 becomes 1200.
            double y = 0;
            if (value <= 10)
            {
                y = Math.Round(value, 1);
            }
            else if (value <= 200)
            {
                y = Math.Round(value, 0);
            }
            else if (value <= 1000)
            {
                y = Math.Round(value / 10, 0) * 10;
            }
            else
            {
                y = Math.Round(value / 100, 0) * 100;
            }
            return y;
        }

        /// <summary>小于100舍入一位，否则取整</summary>
        /// <param name="value">计算值</param>
        /// <returns>舍入值</returns>
        private double Round2(double value)
        {
            // For example, 12.34 becomes 12.3 and 150.6 becomes 151.
            double y = 0;
            if (value <= 100)
            {
                y = Math.Round(value, 1);
            }
            else
            {
                y = Math.Round(value, 0);
            }
            return y;
        }
    }
}
