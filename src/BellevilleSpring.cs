/*
 * Computes the load, deflection, stress, energy and mass figures of a disc spring from the values
 * held in a BS_Parameters object, and writes every result back into that same object. Calculation
 * is the only public entry point. It validates the input, derives hp, tp and the ratios, and calls
 * CalcK before it sets the shared terms temp1 and temp2. Every later load and stress formula
 * divides by those shared terms. Validation and range errors are appended as lines to Para.INFO,
 * and the method returns false or zeroes the affected values.
 */
using System;

namespace 弹簧设计
{
    public class BellevilleSpring
    {
        public BS_Parameters Para;

        /// <summary>
        /// Fields filled by CalcK and Calculation and read by the load, stress and inversion
        /// helpers, so they are only valid once Calculation has reached that point.
        /// </summary>
        private double K1, K2, K3, K4, temp1, temp2;

        public BellevilleSpring(BS_Parameters para)
        {
            Para = para;
        }

        //检查导角直边碟簧参数是否完整
        private bool Check_Para_HeadF()
        {
            if (Para.D > 0 && Para.d > 0 && Para.D <= Para.d)
            {
                Para.INFO += "碟簧外径应大于碟簧内径！" + System.Environment.NewLine; return false;
            }
            if (Para.H0 > 0 && Para.t > 0 && Para.H0 <= Para.t)
            {
                Para.INFO += "自由高度应大于碟簧厚度！" + System.Environment.NewLine; return false;
            }
            if (0 == Para.D || 0 == Para.d || 0 == Para.t || 0 == Para.H0 || 0 == Para.E || 0 == Para.Nu || 0 == Para.SigmaS)
            {
                Para.INFO += "缺少参数！" + System.Environment.NewLine; return false;
            }
            return true;
        }
        //检查导角减薄碟簧参数是否完整
        private bool Check_Para_HeadT()
        {
            if (Check_Para_HeadF())
            {
                if (Para.tp > 0)
                {
                    if (Para.t > 0 && Para.t <= Para.tp)
                    {
                        Para.INFO += "碟簧厚度应大于减薄厚度！" + System.Environment.NewLine; return false;
                    }
                    if (Para.H0 > 0 && Para.H0 <= Para.tp)
                    {
                        Para.INFO += "自由高度应大于减薄厚度！" + System.Environment.NewLine; return false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 碟簧计算主程序
        /// </summary>
        /// <returns>True：计算成功；False：计算失败</returns>
        public bool Calculation()
        {
            //对于导角碟簧，检查参数个数和大小
            if (Para.Head)
            {
                // With a reduced thickness, hp = H0 - tp is larger than h because tp < t.
                if (!Check_Para_HeadT()) return false;
                Para.h = Para.H0 - Para.t;
                Para.hp = Para.H0 - Para.tp;
                Para.hptp = Para.hp / Para.tp;
            }
            //无导角碟簧
            else
            {
                if (!Check_Para_HeadF()) return false;
                Para.h = Para.H0 - Para.t;
                // Setting hp = h and tp = t lets every later formula serve both variants. With
                // these values the hp/tp terms reduce to h/t.
                Para.hp = Para.h;
                Para.tp = Para.t;
            }
            //加载行程
            Para.S25 = 0.25 * Para.h;
            Para.S50 = 0.5 * Para.h;
            Para.S75 = 0.75 * Para.h;
            Para.C = Para.D / Para.d;
            Para.Dt = Para.D / Para.t;
            Para.ht = Para.h / Para.t;
            //K系数
            CalcK();
            // The validation above keeps D, t and tp nonzero, so these shared factors can be
            // computed. They must be set before the first call to CalcF_By_S.
            temp1 = 4 * Para.E * Math.Pow(Para.tp, 3) * K4 * K4;
            temp2 = (1 - Math.Pow(Para.Nu, 2)) * K1 * Math.Pow(Para.D, 2);

            // Fc is the flat load. At S = hp the general formula's bracket becomes 1, which gives
            // temp1*hp/temp2.
            Para.Fc = CalcF_By_S(Para.hp);
            Para.F25 = CalcF_By_S(Para.S25);
            Para.F50 = CalcF_By_S(Para.S50);
            Para.F75 = CalcF_By_S(Para.S75);

            //根据已知变形量计算载荷大小
            if (Para.S > 0)
            {
                //变形量超过了hp
                if (Math.Round(Para.S, 参数设置.DoublePrecision) > Math.Round(Para.hp, 参数设置.DoublePrecision))
                {
                    Para.INFO += "指定变形超过了压平变形！" + System.Environment.NewLine;
                    // Out-of-range requests zero both S and F. The calculation then continues, so
                    // the working-point results below fall back to S75.
                    Para.S = 0;
                    Para.F = 0;
                }
                else
                {
                    Para.F = CalcF_By_S(Para.S);
                }
            }
            //根据已知载荷大小计算变形量
            else if (Para.F > 0)
            {
                //载荷大于压平载荷Fc
                if (Math.Round(Para.F, 参数设置.DoublePrecision) > Math.Round(Para.Fc, 参数设置.DoublePrecision))
                {
                    Para.INFO += "指定载荷超过了压平载荷！" + System.Environment.NewLine;
                    Para.S = 0;
                    Para.F = 0;
                }
                else
                {
                    CalcS_By_F();
                }
            }

            //分割长度
            double t = Para.hp / 参数设置.data_num;
            float ftmp1, ftmp2; int ktmp = 参数设置.data_num + 1;
            Para.Data = new System.Drawing.PointF[ktmp];
            for (int i = 0; i < ktmp; i++)
            {
                ftmp1 = (float)Math.Round(i * t, 参数设置.precision);
                // Rounding i*t can overshoot hp slightly on the last point, so it is clamped.
                if (ftmp1 > Para.hp) ftmp1 = (float)Para.hp;
                ftmp2 = (float)Math.Round(CalcF_By_S(ftmp1), 参数设置.precision);
                Para.Data[i] = new System.Drawing.PointF(ftmp1, ftmp2);
            }

            //实际工作载荷
            if (Para.S > 0)
            {
                // The working point is the requested or solved deflection S when one exists,
                // otherwise 75% of h. W is divided by 1000.
                Para.Fp = temp1 * (Math.Pow(K4, 2) * (Math.Pow(Para.hp / Para.tp, 2) - 3 * Para.hp * Para.S / Math.Pow(Para.tp, 2) + 3 * Math.Pow(Para.S / Para.tp, 2) / 2) + 1) / temp2;
                Para.W = 2 * Para.E * Math.Pow(Para.tp, 5) * Math.Pow(K4, 2) * Math.Pow(Para.S / Para.tp, 2) * (Math.Pow(K4, 2) * Math.Pow(Para.hp / Para.tp - Para.S / (2 * Para.tp), 2) + 1) / (temp2 * 1000);
            }
            else
            {
                Para.Fp = temp1 * (Math.Pow(K4, 2) * (Math.Pow(Para.hp / Para.tp, 2) - 3 * Para.hp * Para.S75 / Math.Pow(Para.tp, 2) + 3 * Math.Pow(Para.S75 / Para.tp, 2) / 2) + 1) / temp2;
                Para.W = 2 * Para.E * Math.Pow(Para.tp, 5) * Math.Pow(K4, 2) * Math.Pow(Para.S75 / Para.tp, 2) * (Math.Pow(K4, 2) * Math.Pow(Para.hp / Para.tp - Para.S75 / (2 * Para.tp), 2) + 1) / (temp2 * 1000);
            }

            CalcSigma(Para.h);
            // Sj must be taken while SigmaOM still holds the value at h. The next CalcSigma call
            // overwrites all five stresses with the working-point values.
            Para.Sj = Math.Round(Para.SigmaS / Math.Abs(Para.SigmaOM), 2);
            if (Para.S > 0)
            {
                CalcSigma(Para.S);
            }
            else
            {
                CalcSigma(Para.S75);
            }

            Mass();

            return true;
        }

        /// <summary>
        /// 计算K值
        /// </summary>
        private void CalcK()
        {
            // These three coefficients depend only on the diameter ratio C, which validation keeps
            // above 1, so the logarithm is positive.
            K1 = Math.Pow((Para.C - 1) / Para.C, 2) / (Math.PI * ((Para.C + 1) / (Para.C - 1) - 2 / Math.Log(Para.C)));
            K2 = 6 * ((Para.C - 1) / Math.Log(Para.C) - 1) / (Math.PI * Math.Log(Para.C));
            K3 = 3 * (Para.C - 1) / (Math.PI * Math.Log(Para.C));
            if (Para.Head)
            {
                //特性参数a和t
                double a = Para.tp / Para.t;
                double t = Math.Pow(a, 2) / ((0.25 * Para.H0 / Para.t - a + 0.75) * (0.625 * Para.H0 / Para.t - a + 0.375));
                double tao = t * (5 * Math.Pow(Para.H0 / Para.t - 1, 2) / 32 + 1) / Math.Pow(a, 3);
                K4 = Math.Sqrt(Math.Sqrt(Math.Pow(t / 2, 2) + tao) - t / 2);
            }
            else
            {
                // K4 = 1 leaves the reduced-thickness terms in the load and stress formulas
                // unchanged.
                K4 = 1;
            }
        }
        /// <summary>
        /// 根据承受变形量计算载荷大小（中值）
        /// </summary>
        /// <param name="S">变形量</param>
        /// <returns></returns>
        private double CalcF_By_S(double S)
        {
            // The function is piecewise: 0 for no deflection, the flat load at or beyond hp, and
            // the cubic in S between. The cases meet continuously at S = hp.
            if (S <= 0)
            {
                return 0;
            }
            else if (S >= Para.hp)
            {
                return temp1 * Para.hp / temp2;
            }
            else
            {
                return temp1 * S * (Math.Pow(K4, 2) * (Para.hp / Para.tp - S / Para.tp) * (Para.hp / Para.tp - S / (2 * Para.tp)) + 1) / temp2;
            }
        }
        /// <summary>
        /// 根据已知载荷大小计算变形量，迭代算法
        /// </summary>
        private void CalcS_By_F()
        {
            // Uses a linear search rather than a closed-form inverse, so accuracy depends on the
            // step st_len.
            if (Para.F <= 0)
            {
                Para.S = 0;
            }
            else if (Para.F >= Para.Fc)
            {
                Para.S = Para.hp;
            }
            else
            {
                double F1, F=Double.MaxValue;
                Para.S = 0;
                // Steps S upward while the load error keeps shrinking. For example, with st_len
                // 0.01 and errors 5, 2, 3 at S = 0, 0.01 and 0.02, the loop breaks with S = 0.02.
                // The subtraction below then returns 0.01, the best sample.
                while (Para.S <= Para.hp)
                {
                    F1 = Math.Abs(Para.F - CalcF_By_S(Para.S));
                    if (F1 < F)
                    {
                        F = F1;
                        Para.S += 参数设置.st_len;
                    }
                    else
                    {
                        break;
                    }
                }
                Para.S -= 参数设置.st_len;
            }
        }

        /// <summary>
        /// 根据变形量计算碟簧应力
        /// </summary>
        /// <param name="S">变形量</param>
        private void CalcSigma(double S)
        {
            // Deflections outside (0, hp] give all-zero stresses instead of extrapolating.
            if (S <= 0 || Math.Round(S, 参数设置.DoublePrecision) > Math.Round(Para.hp, 参数设置.DoublePrecision))
            {
                Para.SigmaOM = 0; Para.Sigma1 = 0; Para.Sigma2 = 0; Para.Sigma3 = 0; Para.Sigma4 = 0;
            }
            else
            {
                // temp2 is the shared denominator set in Calculation.
                double Temp = -4 * Para.E * Para.tp * K4 * S;
                double Temp2 = Para.hp / Para.tp - S / (2 * Para.tp);
                Para.SigmaOM = 3 * Temp / (temp2 * Math.PI);
                Para.Sigma1 = Temp * (K4 * K2 * Temp2 + K3) / temp2;
                Para.Sigma2 = Temp * (K4 * K2 * Temp2 - K3) / temp2;
                Para.Sigma3 = Temp * (K4 * (K2 - 2 * K3) * Temp2 - K3) / (temp2 * Para.C);
                Para.Sigma4 = Temp * (K4 * (K2 - 2 * K3) * Temp2 + K3) / (temp2 * Para.C);
            }
        }

        /// <summary>
        /// 计算碟簧质量
        /// </summary>
        private void Mass()
        {
            // Mass is computed only when a density is given. Otherwise V and m keep their earlier
            // values.
            if (Para.Rou > 0)
            {
                double arc = 参数设置.st_arc;
                double L, L1 = Double.MaxValue;
                if (Para.Head)
                {
                    // Searches the angle in st_arc steps up to π/2 while the mismatch L against H0
                    // decreases. On a break, arc holds the first worse angle, so the step back
                    // leaves the best one.
                    while (arc <= Math.PI / 2)
                    {
                        L = Math.Abs(((Para.D - Para.d) / 2 + Para.tp / Math.Sin(arc) - 2 * Para.tp * Math.Sin(arc)) * Math.Tan(arc) - Para.H0);
                        if (L < L1)
                        {
                            L1 = L;
                        }
                        else break;
                        arc += 参数设置.st_arc;
                    }
                    arc -= 参数设置.st_arc;
                    // The volume is computed from the thickness and the two diameters, corrected
                    // by the found angle. The same formula is used below with t in place of tp.
                    Para.V = Math.PI * Para.tp * (Math.Pow(Para.D - Para.tp * Math.Sin(arc) / 2, 2) - Math.Pow(Para.d + Para.tp * Math.Sin(arc) / 2, 2)) / (4 * Math.Cos(arc));
                }
                else
                {
                    while (arc <= Math.PI / 2)
                    {
                        L = Math.Abs(((Para.D - Para.d) / 2 + Para.t / Math.Sin(arc) - 2 * Para.t * Math.Sin(arc)) * Math.Tan(arc) - Para.H0);
                        if (L < L1)
                        {
                            L1 = L;
                        }
                        else break;
                        arc += 参数设置.st_arc;
                    }
                    arc -= 参数设置.st_arc;

                    Para.V = Math.PI * Para.t * (Math.Pow(Para.D - Para.t * Math.Sin(arc) / 2, 2) - Math.Pow(Para.d + Para.t * Math.Sin(arc) / 2, 2)) / (4 * Math.Cos(arc));
                }
                // The density-times-volume product is divided by 1000.
                Para.m = Para.Rou * Para.V / 1000;
            }
        }
    }
}
