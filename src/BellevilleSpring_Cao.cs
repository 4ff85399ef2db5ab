/*
 * Computes load, deflection and stress of a slotted disc spring whose total deflection is the cone
 * deflection S1, rescaled, plus a slot deformation that is linear in load. Calculation validates
 * the inputs, derives H and the ratios, and sets K1, K2, K3 and C through CalcK, which must come
 * before any Calc* method. It then tabulates the points at 25, 50, 75 and 100 percent of H and
 * resolves each working point from S or F. Inverses back to S1 are found by stepping S1 up from 0
 * in 参数设置.st_len increments. Results, a two-row plot table and the mass all go into the shared
 * Para.
 */
using System; // 转换、数学函数等
using System.Drawing; // PointF

namespace 弹簧设计
{
    public class BellevilleSpring_Cao
    {
        /// <summary>参数</summary>
        public BSC_Parameters Para;

        /// <summary>系数</summary>
        private double K1 = 0;

        /// <summary>系数</summary>
        private double K2 = 0;

        /// <summary>系数</summary>
        private double K3 = 0;

        /// <summary>系数</summary>
        private double C = 0;

        /// <summary>构造</summary>
        /// <param name="para">参数</param>
        public BellevilleSpring_Cao(BSC_Parameters para)
        {
            Para = para;
        }

        /// <summary>验证参数</summary>
        /// <returns>验证是否合格</returns>
        private bool Check_Para()
        {
            // Only exact zeros count as missing here.
            if (Para.D == 0 || Para.Dm == 0 || Para.d == 0
                || Para.t == 0 || Para.L0 == 0 || Para.b1 == 0
                || Para.Z == 0 || Para.E == 0 || Para.Nu == 0 || Para.SigmaS == 0)
            {
                Para.INFO += "缺少参数！" + Environment.NewLine;
                return false;
            }
            // These checks require D > Dm > d and L0 > t, and each failure stops at its own
            // message.
            if (Para.D <= Para.Dm)
            {
                Para.INFO += "碟簧外径应大于开槽直径！" + Environment.NewLine;
                return false;
            }
            if (Para.D <= Para.d)
            {
                Para.INFO += "碟簧外径应大于碟簧内径！" + Environment.NewLine;
                return false;
            }
            if (Para.Dm <= Para.d)
            {
                Para.INFO += "开槽直径应大于碟簧内径！" + Environment.NewLine;
                return false;
            }
            if (Para.L0 <= Para.t)
            {
                Para.INFO += "自由高度应大于碟簧厚度！" + Environment.NewLine;
                return false;
            }
            // d·sin(π/Z) is the chord between adjacent points when diameter d is divided into Z
            // parts. For example, d = 40 and Z = 12 give about 10.35, so b1 must be below that.
            if (Para.d * Math.Sin(Math.PI / Para.Z) <= Para.b1)
            {
                Para.INFO += "由d、Z计算的值应大于b1！" + Environment.NewLine;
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

            // b2 scales b1 by Dm/d, so b1 = 3, Dm = 60 and d = 40 give 4.5. H is the share of L
            // over the band from Dm to D, namely L·(D - Dm)/(D - d).
            Para.b2 = Para.Dm / Para.d * Para.b1;
            Para.L = Para.L0 - Para.t;
            Para.H = (1 - Para.Dm / Para.D) * Para.L / (1 - Para.d / Para.D);

            Para.Dd = Para.D / Para.d;
            Para.DDm = Para.D / Para.Dm;
            Para.Dt = Para.D / Para.t;
            Para.Ht = Para.H / Para.t;
            Para.b1b2 = Para.b1 / Para.b2;

            // Every Calc* call below reads the coefficients: F reads K1, slot deformation reads C,
            // and stress reads K2 and K3.
            CalcK();

            // Fc at S1 = H is the flattening load, and Sc is the matching total deflection
            // including the slot deformation.
            Para.F25 = CalcF_By_S1(0.25 * Para.H);
            Para.F50 = CalcF_By_S1(0.50 * Para.H);
            Para.F75 = CalcF_By_S1(0.75 * Para.H);
            Para.Fc = CalcF_By_S1(Para.H);

            Para.S25 = CalcS_By_S1(0.25 * Para.H);
            Para.S50 = CalcS_By_S1(0.50 * Para.H);
            Para.S75 = CalcS_By_S1(0.75 * Para.H);
            Para.Sc = CalcS_By_S1(Para.H);

            // As with each pair below, S takes precedence over F when both are positive.
            if (Para.S1 > Para.S2)
            {
                Const.Swap(ref Para.S1, ref Para.S2);
            }
            if (Para.F1 > Para.F2)
            {
                Const.Swap(ref Para.F1, ref Para.F2);
            }
            if (Para.S1 > 0)
            {
                // A point beyond flattening is clamped to (Sc, Fc) with a warning instead of
                // failing.
                if (Para.S1 <= Para.Sc)
                {
                    Para.F1 = CalcF_By_S(Para.S1);
                }
                else
                {
                    Para.INFO += "最小变形应小于压平变形！" + Environment.NewLine;
                    Para.F1 = Para.Fc;
                    Para.S1 = Para.Sc;
                }
            }
            else if (Para.F1 > 0)
            {
                if (Para.F1 <= Para.Fc)
                {
                    Para.S1 = CalcS_By_F(Para.F1);
                }
                else
                {
                    Para.INFO += "最小载荷应小于压平载荷！" + Environment.NewLine;
                    Para.F1 = Para.Fc;
                    Para.S1 = Para.Sc;
                }
            }
            if (Para.S2 > 0)
            {
                if (Para.S2 <= Para.Sc)
                {
                    Para.F2 = CalcF_By_S(Para.S2);
                }
                else
                {
                    Para.INFO += "最大变形应小于压平变形！" + Environment.NewLine;
                    Para.F2 = Para.Fc;
                    Para.S2 = Para.Sc;
                }
            }
            else if (Para.F2 > 0)
            {
                if (Para.F2 <= Para.Fc)
                {
                    Para.S2 = CalcS_By_F(Para.F2);
                }
                else
                {
                    Para.INFO += "最大载荷应小于压平载荷！" + Environment.NewLine;
                    Para.F2 = Para.Fc;
                    Para.S2 = Para.Sc;
                }
            }
            if (Para.S2 > 0)
            {
                Para.hh = Para.S2 - Para.S1;
                // Rw is the working range as fractions of Sc. For example, S1 = 0.5, S2 = 1.5 and
                // Sc = 2 give 0.25～0.75.
                Para.Rw = String.Format("{0:F2}～{1:F2}", Para.S1 / Para.Sc, Para.S2 / Para.Sc);
            }
            else
            {
                Para.hh = 0;
                Para.Rw = "";
            }
            if (Para.F2 > 0)
            {
                Para.Sigma = CalcSigma_By_F(Para.F2);
            }
            else
            {
                // Without a positive F2, the stress reported is the stress at flattening.
                Para.Sigma = CalcSigma_By_S1(Para.H);
            }
            // Sj is a safety factor here: SigmaS over the flattening stress, to 0.01.
            Para.Sj = Math.Round(Para.SigmaS / CalcSigma_By_S1(Para.H), 2);
            if (Para.F2 > 0)
            {
                Para.Fp = Para.F2 / Para.S2;
            }

            //绘图
            //计算数据
            double space = Para.H / 参数设置.data_num;
            // There are data_num + 1 points in S1, so both 0 and H are included. x is clamped
            // because the float product i·space can land past H.
            int max = 参数设置.data_num + 1;
            Para.Data = new PointF[2, max];
            for (int i = 0; i < max; ++i)
            {
                float x = (float)(i * space);
                if (x > Para.H)
                { x = (float)Para.H; }
                float y = (float)Math.Round(CalcS_By_S1(x), 参数设置.precision);//变形
                // Row 0 pairs total deflection with load and row 1 pairs it with stress, so both
                // curves share the same x values.
                Para.Data[0, i] = new PointF(y, (float)Math.Round(CalcF_By_S1(x), 参数设置.precision));
                float y0 = (float)Math.Round(CalcSigma_By_S1(x), 参数设置.precision);//应力
                Para.Data[1, i] = new PointF(y, y0);
            }

            Mass();
            return true;
        }

        /// <summary>计算系数</summary>
        private void CalcK()
        {
            // K1, K2 and K3 depend only on the ratio D/Dm, while C depends only on b1/b2.
            K1 = 2 * Math.PI * Math.Pow(Para.DDm, 2) * Math.Log(Para.DDm) / (3 * Math.Pow(Para.DDm - 1, 2));
            K2 = 2 * Math.Pow(Para.DDm, 2) / (Para.DDm - 1);
            K3 = 2 - 2 * (1 / Math.Log(Para.DDm) - 1 / (Para.DDm - 1));

            // Linear interpolation in the C table between entry i and the next entry i + 1,
            // the first one not above b1b2. If nothing matches, C keeps its prior value.
            for (int i = 0; i < 弹簧参数.BSC_b1b2.Length - 1; ++i)
            {
                if (Para.b1b2 >= 弹簧参数.BSC_b1b2[i + 1])
                {
                    C = (弹簧参数.BSC_C[i + 1] - 弹簧参数.BSC_C[i]) * (Para.b1b2 - 弹簧参数.BSC_b1b2[i]) / (弹簧参数.BSC_b1b2[i + 1] - 弹簧参数.BSC_b1b2[i]) + 弹簧参数.BSC_C[i];
                    break;
                }
            }
        }

        /// <summary>由变形计算载荷</summary>
        /// <param name="S1">变形，单位：mm</param>
        /// <returns>载荷</returns>
        private double CalcF_By_S1(double S1)
        {
            // At S1 = H the bracket is 1 + 0·(H/(2t)) = 1, so Fc reduces to the leading stiffness
            // term times H.
            return Para.E * Math.Pow(Para.t, 3) * K1 * (1 - Para.Dm / Para.D) / ((1 - Math.Pow(Para.Nu, 2)) * Math.Pow(Para.D, 2) * (1 - Para.d / Para.D)) * S1
                * (1 + (Para.Ht - S1 / Para.t) * (Para.Ht - S1 / (2 * Para.t)));
        }

        /// <summary>由载荷计算开槽变形</summary>
        /// <param name="F">载荷</param>
        /// <returns>开槽变形</returns>
        private double CalcS2_By_F(double F)
        {
            // Slot deformation is linear in F: it scales with C and (Dm - d)³ and is divided by Z,
            // b2 and E·t³.
            return C * Math.Pow(Para.Dm - Para.d, 3) * (1 - Math.Pow(Para.Nu, 2)) * F / (2 * Para.E * Math.Pow(Para.t, 3) * Para.b2 * Para.Z);
        }

        /// <summary>由碟簧高度变形计算总变形</summary>
        /// <param name="S1">碟簧高度变形</param>
        /// <returns>总变形</returns>
        private double CalcS_By_S1(double S1)
        {
            // The first term scales S1 by (D - d)/(D - Dm), the inverse of the ratio used for H.
            // S1 = H therefore maps to L plus the slot deformation at Fc.
            return (1 - Para.d / Para.D) * S1 / (1 - Para.Dm / Para.D) + CalcS2_By_F(CalcF_By_S1(S1));
        }

        /// <summary>由载荷计算碟簧高度变形</summary>
        /// <param name="F">载荷</param>
        /// <returns>碟簧高度变形</returns>
        private double CalcS1_By_F(double F)
        {
            // Stepped search: x advances by st_len from 0 while |F - F(x)| keeps shrinking. The
            // first local minimum from 0 is taken, and loads beyond reach give a value near H.
            double x = 0;
            double error = 0;
            double minError = double.MaxValue;
            while (x <= Para.H)
            {
                error = Math.Abs(F - Para.E * Math.Pow(Para.t, 3) * K1 * (1 - Para.Dm / Para.D) / ((1 - Math.Pow(Para.Nu, 2)) * Math.Pow(Para.D, 2) * (1 - Para.d / Para.D)) * x
                * (1 + (Para.Ht - x / Para.t) * (Para.Ht - x / (2 * Para.t))));
                if (!(error < minError))
                {
                    break;
                }
                else
                {
                    minError = error;
                    x += 参数设置.st_len;
                }
            }
            // The loop leaves x one step past the best point, whether it breaks or runs past H, so
            // one step is taken back.
            x -= 参数设置.st_len;
            if (x > Para.H)
            { x = Para.H; }
            return x;
        }

        /// <summary>由载荷计算碟簧总变形</summary>
        /// <param name="F">载荷</param>
        /// <returns>总变形</returns>
        private double CalcS_By_F(double F)
        {
            return (1 - Para.d / Para.D) * CalcS1_By_F(F) / (1 - Para.Dm / Para.D) + CalcS2_By_F(F);
        }

        /// <summary>由碟簧总变形计算碟簧高度变形</summary>
        /// <param name="S">碟簧总变形</param>
        /// <returns>碟簧高度变形</returns>
        private double CalcS1_By_S(double S)
        {
            // This is the same stepped search on total deflection. Each step runs CalcS_By_F,
            // which runs its own search, so the cost can reach the square of H/st_len steps.
            double x = 0;
            double error = 0;
            double minError = double.MaxValue;
            while (x <= Para.H)
            {
                error = Math.Abs(S - CalcS_By_F(CalcF_By_S1(x)));
                if (!(error < minError))
                {                    
                    break;
                }
                else {
                    minError = error;
                    x += 参数设置.st_len;
                }
            }
            // This steps back to the last improving x, as in CalcS1_By_F, but without the clamp to
            // H.
            x -= 参数设置.st_len;           
            return x;
        }

        /// <summary>由碟簧总变形计算载荷</summary>
        /// <param name="S">碟簧总变形</param>
        /// <returns>载荷</returns>
        private double CalcF_By_S(double S)
        {
            return CalcF_By_S1(CalcS1_By_S(S));
        }

        /// <summary>由碟簧高度变形计算应力</summary>
        /// <param name="S1">碟簧高度变形</param>
        /// <returns>应力</returns>
        private double CalcSigma_By_S1(double S1)
        {
            // Zero or negative deflection returns zero stress, so the first plot point at x = 0
            // has stress 0.
            if (S1 <= 0)
            {
                return 0;
            }
            return Para.E * Para.t * Para.Dm * K2 / ((1 - Math.Pow(Para.Nu, 2)) * Math.Pow(Para.D, 3)) * S1
                * (1 + K3 * (Para.Ht - S1 / (2 * Para.t)));
        }

        /// <summary>由载荷计算应力</summary>
        /// <param name="F">载荷</param>
        /// <returns>应力</returns>
        private double CalcSigma_By_F(double F)
        {
            // A non-positive load returns 0 before the search runs.
            if (F <= 0)
            {
                return 0;
            }
            return CalcSigma_By_S1(CalcS1_By_F(F));
        }

        /// <summary>计算质量</summary>
        private void Mass()
        {
            // When Rou is not positive, V keeps its prior value and m is still Rou·V/1000.
            if (Para.Rou > 0)
            {
                // A is the cone angle from tan A = 2L/(D - d).
                double A = Math.Atan(2 * Para.L / (Para.D - Para.d));
                double R = Para.D / 2;
                double r = Para.Dm / 2;
                // The conical annulus from Dm to D has its flat area divided by cos A and is
                // multiplied by t. The second term adds Z strips of radial length (Dm - d)/2 with
                // mean width (b1 + b2)/2.
                Para.V = Math.PI * Para.t * (Math.Pow(R, 2) - Math.Pow(r, 2)) / Math.Cos(A);
                Para.V += Para.Z * Para.t * (Para.b1 + Para.b2) * (Para.Dm - Para.d) / 4;
            }
            Para.m = Para.Rou * Para.V / 1000;
        }
    }
}
