/*
 * Sizes a compression spring held in one CS_Parameters record. Calculation first normalizes the
 * inputs in Check_Para. TryCalc then solves whichever of d, D and n were left at zero, and
 * Calculation derives lengths, loads, stresses and geometry from the result before running the
 * strength, stability, resonance and reasonableness checks. Every method reads and writes the
 * shared Para, so each step sees values that earlier steps overwrote, including inputs such as F1,
 * H1, h and Fp. Only Check_Para or TryCalc can make Calculation return false; problems found later
 * just append to Para.INFO and set status strings.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace 弹簧设计
{
    public class CompressionSpring : HelicalSpring
    {
        /// <summary>
        /// Shared working record: every method below reads its inputs from it and writes results,
        /// status strings and INFO text back, and INFO is only ever appended to here, so a second
        /// Calculation on the same record accumulates messages.
        /// </summary>
        public CS_Parameters Para;
        public CompressionSpring(CS_Parameters para)
        {
            Para = para;
        }
        /// <summary>
        /// Normalizes inputs and decides whether enough is known to design. Returns true at once
        /// when d, D and n are all positive; otherwise it needs at least one load and a positive h,
        /// from which Fp is derived. Every false return first appends its reason to INFO.
        /// </summary>
        private bool Check_Para()
        {
            if (Para.F1 > Para.F2)
            {
                Const.Swap(ref Para.F1, ref Para.F2);
            }
            // Orders lengths so H1 >= H2, and moves a lone H1 into H2; e.g. H1 = 40, H2 = 0
            // becomes H1 = 0, H2 = 40, after F1 and F2 were already ordered so F1 <= F2.
            if ((Para.H1 > 0 && Para.H2 > 0 && Para.H1 < Para.H2) || (Para.H1 > 0 && Para.H2 == 0))
            {
                Const.Swap(ref Para.H1, ref Para.H2);
            }
            if (Para.h > 0)
            {
                // A given travel must agree with H1 - H2 to within 0.001 when both lengths are given.
                if (Para.H1 > 0 && Para.H2 > 0 && Math.Abs(Para.h - (Para.H1 - Para.H2)) > 0.001)
                {
                    Para.INFO += "输入工作行程与由工作载荷长度计算的行程不一致！" + Environment.NewLine;
                    return false;
                }
            }
            else if (Para.H1 > 0 || Para.H2 > 0)
            {
                // Travel is derived from the lengths when not given, e.g. H1 = 50 and H2 = 30 give
                // h = 20.
                Para.h = Para.H1 - Para.H2;
            }
            if (Para.d > 0 && Para.D > 0 && Para.D <= Para.d)
            {
                Para.INFO += "弹簧中径D应大于钢丝直径d！" + Environment.NewLine;
                return false;
            }
            // With d, D and n all given, no load data is needed here and Fp is left untouched;
            // Calculation recomputes Fp from the geometry anyway.
            if (Para.d > 0 && Para.D > 0 && Para.n > 0)
            {
                return true;
            }
            else
            {
                if (0.0 == Para.F1 && 0.0 == Para.F2)
                {
                    Para.INFO += "请输入工作载荷！" + Environment.NewLine;
                    return false;
                }
                else if (Para.h > 0)
                {
                    // Example: F1 = 100, F2 = 300 and h = 20 give Fp = 10.
                    Para.Fp = ((Para.F2 - Para.F1) / Para.h);
                    return true;
                }
                else
                {
                    Para.INFO += "请输入工作行程！" + Environment.NewLine;
                    return false;
                }
            }
        }
        /// <summary>
        /// Rounds a coil count in place. With isRound and n above the last entry of
        /// 弹簧参数.Series_n_CS it uses Math.Round, whose default sends midpoints to the even
        /// neighbour; otherwise n is passed to Const.Nearest with that series. A non-positive n is
        /// left as is, and without isRound n is only cut to two decimals.
        /// </summary>
        public static void Spring_n_Round(ref double n, bool isRound)//弹簧有效圈数取整
        {
            if (isRound)
            {
                if (n > 0)
                {
                    if (n > 弹簧参数.Series_n_CS.Last())
                    {
                        n = Math.Round(n);
                    }
                    else
                    {
                        Const.Nearest(ref n, ref 弹簧参数.Series_n_CS);
                    }
                }
            }
            else
            {
                n = Math.Round(n, 2);
            }
        }
        /// <summary>
        /// Needs K, D, d and Rm already set by Calculation. Stress at F2 is always computed, a
        /// fatigue margin only when F1 is positive, then a static margin; each margin under 1.1 is
        /// written as a failing Sp or Sj1 string and noted in INFO.
        /// </summary>
        private void Strength_Check()//强度验算
        {
            if (0.0 == Para.F2 && 0.0 == Para.F1)
            {
                return;
            }
            // Shear stress from 8·K·D·F/(π·d³), the same formula used for Tao1; Gama2 is that
            // stress as a fraction of Rm.
            Para.Tao2 = 8 * Para.K * Para.D * Para.F2 / (Math.PI * Math.Pow(Para.d, 3));
            Para.Gama2 = Para.Tao2 / Para.Rm;
            if (Para.F1 > 0)
            {
                double TaoTao = 0;
                // Cycle picks the fraction of Rm used as the fatigue term; in case 0 it drops from
                // 0.45 to 0.35 when the material type name contains 不锈 or 硅青铜, and a Cycle outside
                // 0 to 3 leaves the term at 0.
                switch (Para.Cycle)
                {
                    case 0:
                        if (材料数据.MaterialType[Para.Material].IndexOf("不锈") != -1 || 材料数据.MaterialType[Para.Material].IndexOf("硅青铜") != -1)
                        {
                            TaoTao = 0.35 * Para.Rm;
                        }
                        else
                        {
                            TaoTao = 0.45 * Para.Rm;
                        }
                        break;
                    case 1:
                        TaoTao = 0.35 * Para.Rm;
                        break;
                    case 2:
                        TaoTao = 0.32 * Para.Rm;
                        break;
                    case 3:
                        TaoTao = 0.30 * Para.Rm;
                        break;
                }
                Para.Tao1 = 8 * Para.K * Para.D * Para.F1 / (Math.PI * Math.Pow(Para.d, 3));
                Para.Gama1 = Para.Tao1 / Para.Rm;
                Para.Life = CalcLife(Para.Gama1, Para.Gama2);
                Para.Gama = Para.Tao1 / Para.Tao2;
                // Example: Rm = 1000, Cycle 1, Tao1 = 300 and Tao2 = 600 give s = (350 + 225) /
                // 600 ≈ 0.96, which fails the 1.1 limit.
                double s = (TaoTao + 0.75 * Para.Tao1) / Para.Tao2;
                if (s >= 1.1)
                {
                    Para.Sp = string.Format("满足:{0:F2}>(1.1～1.3)", s);
                }
                else
                {
                    Para.Sp = string.Format("不满足:{0:F2}<(1.1～1.3)", s);
                    Para.INFO += "疲劳安全系数不满足！" + Environment.NewLine;
                }
            }
            // The static margin is checked even when F1 is zero; its limit is 0.51·Rm when the
            // material type name contains 硅锰, else 0.42·Rm.
            double Tao;
            if (材料数据.MaterialType[Para.Material].IndexOf("硅锰") != -1)
            {
                Tao = 0.51 * Para.Rm;
            }
            else
            {
                Tao = 0.42 * Para.Rm;
            }
            double ss = Tao / Para.Tao2;
            if (ss >= 1.1)
            {
                Para.Sj1 = string.Format("满足:{0:F2}>(1.1～1.3)", ss);
            }
            else
            {
                Para.Sj1 = string.Format("不满足:{0:F2}<(1.1～1.3)", ss);
                Para.INFO += "静安全系数不满足！" + Environment.NewLine;
            }
        }
        /// <summary>
        /// Judges buckling from H0/D: a ratio of 0.8 or less is marked as failing, a ratio within
        /// the Install limit passes outright, and a larger ratio passes only if the computed
        /// critical load fc exceeds F2.
        /// </summary>
        private void Stability_Check()//压缩弹簧稳定性验算
        {
            double l_D = Para.H0 / Para.D;
            if (l_D > 0.8)
            {
                double lamda_max = 0;
                double miu = 0;
                // Install selects the ratio limit and the end factor miu: 0 gives 5.3 and 0.5, 1
                // gives 3.7 and 0.7, 2 gives 2.6 and 1.0.
                switch (Para.Install)
                {
                    case 0:
                        lamda_max = 5.3;
                        miu = 0.5;
                        break;
                    case 1:
                        lamda_max = 3.7;
                        miu = 0.7;
                        break;
                    case 2:
                        lamda_max = 2.6;
                        miu = 1.0;
                        break;
                }
                // Example: H0 = 100 and D = 20 give 5.0, which passes directly for Install 0 but
                // goes on to the fc calculation for Install 1.
                if (l_D <= lamda_max)
                {
                    Para.Stability = string.Format("合格:高径比={0:F2}<{1:F1}", l_D, lamda_max);
                }
                else
                {
                    // fc is a fraction of Fp·H0 that depends on a = 2G/E and π/(miu·l_D). If the
                    // value under the square root is negative, fc is NaN, the comparison with F2
                    // is false and the check fails.
                    double a = 2.0 * Para.G / Para.E;
                    double fc = (1.0 - Math.Sqrt(1.0 - (2.0 - a) * Math.Pow((Math.PI / (miu * l_D)), 2) / (1.0 + a))) / (2.0 - a) * Para.Fp * Para.H0;
                    if (fc > Para.F2)
                    {
                        Para.Stability = string.Format("合格:Fc={0:F2}>F2", fc, Para.F2);
                    }
                    else
                    {
                        Para.Stability = "不合格,可设置导杆或导套";
                        Para.INFO += "稳定性不合格，可设置导杆或导套！" + Environment.NewLine;
                    }
                }

            }
            else
            {
                Para.Stability = "不合格,高径比应大于0.8";
                Para.INFO += "稳定性不合格，可设置导杆或导套！" + Environment.NewLine;
            }
        }
        /// <summary>
        /// fc is stored for Speed 0 or 1, but Resonance is set only when fr is positive, and any
        /// other Speed leaves both untouched.
        /// </summary>
        private void Resonance_Check()//压缩弹簧共振验算
        {
            switch (Para.Speed)
            {
                case 0:
                    // For Speed 0 the frequency is sqrt(9800·Fp/F2)/(2π), and the spring passes
                    // when it is at most half of fr.
                    Para.fc = Math.Sqrt(9800.0 * Para.Fp / Para.F2) / (2 * Math.PI);
                    if (Para.fr > 0)
                    {
                        if (Para.fc <= 0.5 * Para.fr)
                        {
                            Para.Resonance = "合格";
                        }
                        else
                        {
                            Para.Resonance = "不合格";
                            Para.INFO += "共振验算不合格！" + Environment.NewLine;
                        }
                    }
                    break;
                case 1:
                    // For Speed 1 the frequency is built from d, G scaled by 10^6, Rou, n and D,
                    // and the spring passes only when it exceeds ten times fr.
                    Para.fc = 3.56 * Para.d * Math.Sqrt(Para.G * 1000000.0 / Para.Rou) / (Para.n * Math.Pow(Para.D, 2));
                    if (Para.fr > 0)
                    {
                        if (Para.fc > 10.0 * Para.fr)
                        {
                            Para.Resonance = "合格";
                        }
                        else
                        {
                            Para.Resonance = "不合格";
                            Para.INFO += "共振验算不合格！" + Environment.NewLine;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Adds advisory notes to INFO without failing the calculation; it reads Fs, t, Alpha and
        /// Delta1, so it must run after Calculation has derived them.
        /// </summary>
        private void Check()//压缩弹簧合理性检查
        {
            if (Para.n < 3)
            {
                Para.INFO += "弹簧有效圈数一般不少于3圈，最少不少于2圈！" + Environment.NewLine;
            }
            if (Para.F2 > 0)
            {
                // Loads become fractions of Fs rounded to two decimals away from zero, e.g. F1 =
                // 120, F2 = 480, Fs = 800 give 0.15 and 0.60, shown as 0.15～0.60 and flagged
                // because 0.15 is below 0.2.
                double F01 = Math.Round(Para.F1 / Para.Fs, 2, MidpointRounding.AwayFromZero);
                double F02 = Math.Round(Para.F2 / Para.Fs, 2, MidpointRounding.AwayFromZero);
                Para.Rw = string.Format("{0:F2}～{1:F2}", F01, F02);
                if (Para.F1 > 0)
                {
                    if ((F01 < 0.2) || (F02 > 0.8))
                    {
                        Para.INFO += "弹簧工作时不在稳定范围：0.2Fs<F1,F2<0.8Fs！" + Environment.NewLine;
                    }
                }
                else {
                    // With no F1, only the F2 fraction is tested against both ends of the window.
                    if ((F02 < 0.2) || (F02 > 0.8))
                    {
                        Para.INFO += "弹簧工作时不在稳定范围：0.2Fs<F1,F2<0.8Fs！" + Environment.NewLine;
                    }
                }
            }
            string sc=Check_C(Para.d, Para.C);
            if (sc.Length > 0)
            {
                Para.INFO += sc + Environment.NewLine;
            }
            // Example: D = 20 accepts pitches from 5.6 to 10.
            if (Para.t < 0.28 * Para.D || Para.t > 0.5 * Para.D)
            {
                Para.INFO += "弹簧节距应满足：t=(0.28～0.5)D！" + Environment.NewLine;
            }
            if (Para.t < Para.d)
            {
                Para.INFO += "弹簧节距应满足：t>=d！" + Environment.NewLine;
            }
            if (Para.Alpha < 5 || Para.Alpha > 9)
            {
                Para.INFO += "弹簧螺旋角应满足：α=(5°～9°)！" + Environment.NewLine;
            }
            if (Para.Delta1 < 0.1 * Para.d)
            {
                Para.INFO += "余隙应满足：δ1>=0.1d！" + Environment.NewLine;
            }
        }
        /// <summary>
        /// Solves the unknown of d, D and n for the design load F. The branch is chosen by which of
        /// Para.D, Para.d and Para.n are positive; the missing values are computed and rounded,
        /// then Rm and TaoP are re-read for the new d. Passes repeat until all three settle;
        /// Para.d, D and n are written only at the end, so the branch stays fixed through every
        /// pass.
        /// </summary>
        private bool TryCalc(double F)//压缩弹簧的设计方法和步骤
        {
            // G and E are scaled by Kt in place on Para; the scaled values remain after return,
            // feed every later formula, and compound if TryCalc runs again on the same record.
            Para.G *= Para.Kt;
            Para.E *= Para.Kt;
            int i_times = 0;
            double d_old = 0;
            double D_old = 0;
            double n_old = 0;
            double d = Para.d;
            double D = Para.D;
            double n = Para.n;
            // Initial strength uses the input Para.d, which is zero when d is to be solved.
            Para.Rm = 材料数据.FindRm(Para.Material, Para.Hard, Para.d) * Para.Ks;
            Para.TaoP = Para.Rm * 材料数据.FindTaoP("CS", Para.LoadType, Para.Material);
            do
            {
                // C restarts from 参数设置.C0 on every outer pass, so each inner C loop below starts
                // from the same value.
                double C = 参数设置.C0;
                double K = Calc_K(C);
                if (Para.D > 0)
                {
                    Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                    if (Para.d > 0)
                    {
                        Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                        if (Para.n > 0)
                        {
                            // All three given: values are only rounded and the outer loop ends at
                            // once, skipping the Rm and TaoP refresh at its bottom.
                            Spring_n_Round(ref n, Para.Round_n);
                            break;
                        }
                        else
                        {
                            Para.C = D / d;
                            Para.K = Calc_K(Para.C);
                            // D and d given: n comes from Fp = G·d⁴/(8·D³·n) solved for n.
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
                            Spring_n_Round(ref n, Para.Round_n);
                        }
                    }
                    else
                    {
                        if (Para.n > 0)
                        {
                            Spring_n_Round(ref n, Para.Round_n);
                            // D and n given: d first comes from the same relation solved for d,
                            // then the stress bound d1 from 8·K·F·D/(π·d³) = TaoP replaces it when
                            // larger, and n is recomputed for the final d, so the given n can
                            // change.
                            d = Math.Pow(8 * Math.Pow(D, 3) * Para.n * Para.Fp / Para.G, 0.25);
                            Spring_d_Round(ref d,Para.Round_d,Para.Round_d_Y);
                            Para.C = D / d;
                            Para.K = Calc_K(Para.C);
                            double d1 = Math.Pow((8 * Para.K * F * D / (Math.PI * Para.TaoP)), 1.0 / 3.0);
                            if (d1 > d)
                            {
                                d = d1;
                                Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                            }
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
                            Spring_n_Round(ref n, Para.Round_n);
                        }
                        else
                        {
                            // Only D given: d is solved from the stress bound, Set_C updates C
                            // from d, and the loop repeats with the new K until Set_C leaves C
                            // unchanged.
                            double C_old = C;
                            while (true)
                            {
                                d = Math.Pow((8 * K * F * D / (Math.PI * Para.TaoP)), 1.0 / 3.0);
                                Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                                Set_C(ref C, d);
                                if (C == C_old)
                                {
                                    break;
                                }
                                C_old = C;
                                K = Calc_K(C);
                            }
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
                            Spring_n_Round(ref n, Para.Round_n);
                        }
                    }
                }
                else
                {
                    if (Para.d > 0)
                    {
                        Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                        if (Para.n > 0)
                        {
                            Spring_n_Round(ref n, Para.Round_n);
                            // d and n given: D is the cube root of G·d⁴/(8·Fp·n).
                            D = Math.Pow((Para.G * Math.Pow(d, 4) / (8 * Para.Fp * n)), 1.0 / 3.0);
                            Spring_D_Round(ref D,Para.Round_D,Para.Round_D_Y);
                        }
                        else
                        {
                            double C_old = C;
                            while (true)
                            {
                                // Only d given: D is solved from 8·K·F·D/(π·d³) = TaoP and
                                // iterated on C in the same way as the d loop above.
                                D = (Math.Pow(d, 3) * Math.PI * Para.TaoP / (8 * K * F));
                                Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                                Set_C(ref C, d);
                                if (C == C_old)
                                {
                                    break;
                                }
                                C_old = C;
                                K = Calc_K(C);
                            }
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
                            Spring_n_Round(ref n, Para.Round_n);
                        }
                    }
                    else {
                        double C_old = C;
                        while (true)
                        {
                            // Nothing given: substituting D = C·d turns the stress bound into
                            // 8·K·C·F/(π·d²) = TaoP, so d is a square root instead of a cube root.
                            d = Math.Sqrt(8 * K * C * F / (Math.PI * Para.TaoP));
                            Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                            Set_C(ref C, d);
                            if (C == C_old)
                            {
                                break;
                            }
                            C_old = C;
                            K = Calc_K(C);
                        }
                        if (Para.n > 0)
                        {
                            Spring_n_Round(ref n, Para.Round_n);
                            D = Math.Pow((Para.G * Math.Pow(d, 4) / (8 * Para.Fp * n)), 1.0 / 3.0);
                            Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                        }
                        else
                        {
                            // C_old still equals the C the d loop settled on, so this loop stops
                            // on the first pass where Set_C leaves C unchanged.
                            while (true)
                            {
                                D = (Math.Pow(d, 3) * Math.PI * Para.TaoP / (8 * K * F));
                                Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                                Set_C(ref C, d);
                                if (C == C_old)
                                {
                                    break;
                                }
                                C_old = C;
                                K = Calc_K(C);
                            }
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
                            Spring_n_Round(ref n, Para.Round_n);
                        }
                    }
                }
                // Rm and TaoP are refreshed for the new d, so the next pass sizes against the
                // strength for that diameter.
                Para.Rm = 材料数据.FindRm(Para.Material, Para.Hard, d) * Para.Ks;
                Para.TaoP = Para.Rm * 材料数据.FindTaoP("CS", Para.LoadType, Para.Material);
                // A previous pass is needed for comparison, hence i_times > 0; d, D and n must
                // each move by less than 0.01.
                if (i_times > 0 && Math.Abs(d_old - d) < 0.01 && Math.Abs(D_old - D) < 0.01 && Math.Abs(n_old - n) < 0.01)
                {
                    break;
                }
                else
                {
                    d_old = d;
                    D_old = D;
                    n_old = n;
                    i_times++;
                    // After 1000 passes the user is warned and false is returned; Para keeps the
                    // scaled G and E and the last Rm and TaoP, but not the unsettled d, D and n.
                    if (i_times == 1000)
                    {
                        MessageBox.Show("迭代达到最大次数1000，计算失败！！！", "警告");
                        return false;
                    }
                }
            } while (true);
            // Settled values are written back and rounded again with the same settings.
            Para.D = D;
            Para.d = d;
            Para.n = n;
            Spring_D_Round(ref Para.D, Para.Round_D, Para.Round_D_Y);
            Spring_d_Round(ref Para.d, Para.Round_d, Para.Round_d_Y);
            Spring_n_Round(ref Para.n, Para.Round_n);
            return true;
        }
        //压缩弹簧的计算函数
        public bool Calculation()
        {
            // Order matters: inputs are normalized, d, D and n solved for the load F2·lamda1,
            // lengths and loads reconciled with H0, stresses and geometry derived, and only then
            // the checks run, each reading values set earlier.
            if (!Check_Para())
            {
                return false;
            }
            double F = Para.F2 * 参数设置.lamda1;
            if (!TryCalc(F))
            {
                return false;
            }
            Para.C = Para.D / Para.d;
            Para.K = Calc_K(Para.C);
            Para.D1 = Para.D - Para.d;
            Para.D2 = Para.D + Para.d;
            // Fp is recomputed from the final rounded d, D and n, replacing any value Check_Para
            // derived from loads; S1 and S2 follow as load over Fp.
            Para.Fp = Para.G * Math.Pow(Para.d, 4) / (8 * Math.Pow(Para.D, 3) * Para.n);
            Para.S1 = Para.F1 / Para.Fp;
            Para.S2 = Para.F2 / Para.Fp;
            Para.Sb = Para.S2 / 参数设置.lamda2;
            // Head sets n1 and Hb: cases 0 to 2 add 0, 0.5 or 1.5 coils with Hb = (n + 1)·d, case
            // 3 adds 2 with (n + 3)·d, case 4 adds 2 with (n + 1.5)·d, case 5 adds 2.5 with (n +
            // 2)·d.
            switch (Para.Head)
            {
                case 0:
                    Para.n1 = Para.n;
                    Para.Hb = (Para.n + 1) * Para.d;
                    break;
                case 1:
                    Para.n1 = Para.n + 0.5;
                    Para.Hb = (Para.n + 1) * Para.d;
                    break;
                case 2:
                    Para.n1 = Para.n + 1.5;
                    Para.Hb = (Para.n + 1) * Para.d;
                    break;
                case 3:
                    Para.n1 = Para.n + 2;
                    Para.Hb = (Para.n + 3) * Para.d;
                    break;
                case 4:
                    Para.n1 = Para.n + 2;
                    Para.Hb = (Para.n + 1.5) * Para.d;
                    break;
                case 5:
                    Para.n1 = Para.n + 2.5;
                    Para.Hb = (Para.n + 2) * Para.d;
                    break;
            }
            bool IsH1 = false, IsH2 = false;
            double λ2;
            // A given H0 with AutoH0 off is tested against Hb + S2; otherwise the test uses Hb +
            // S2/lamda2.
            if (!参数设置.AutoH0 && Para.H0 > 0)
            {
                λ2 = 1;
            }
            else
            {
                λ2 = 参数设置.lamda2;
            }
            // H0 is rebuilt only when too short: from H2 if above Hb, else from H1, else from F2,
            // else from a 7 degree pitch; IsH1 and IsH2 record which length was used, for the
            // reconciliation below.
            if (Para.H0 < (Para.Hb + Para.S2 / λ2))
            {
                if (Para.H2 > Para.Hb)
                {
                    if (Para.S2 > 0)
                    {
                        // Example: H2 = 60 with S2 = 30 gives H0 = 90.
                        Para.H0 = Para.H2 + Para.S2;
                        IsH2 = true;
                        Para.INFO += "使用H2计算的H0" + Environment.NewLine;
                    }
                    else
                    {
                        // With S2 zero, H0 is chosen so that H2 - Hb is the fraction 1 - λ2 of H0
                        // - Hb.
                        Para.H0 = Para.Hb + (Para.H2 - Para.Hb) / (1.0 - λ2);
                        IsH2 = true;
                        Para.INFO += "使用H2计算的H0" + Environment.NewLine;
                    }
                }
                else if (Para.H1 > Para.Hb)
                {
                    if (Para.S1 > 0)
                    {
                        Para.H0 = Para.H1 + Para.S1;
                        IsH1 = true;
                        Para.INFO += "使用H1计算的H0" + Environment.NewLine;
                    }
                    else
                    {
                        // Likewise H1 - Hb becomes the fraction λ2 of H0 - Hb.
                        Para.H0 = Para.Hb + (Para.H1 - Para.Hb) / λ2;
                        IsH1 = true;
                        Para.INFO += "使用H1计算的H0" + Environment.NewLine;
                    }
                }
                else if (Para.F2 > 0)
                {
                    Para.H0 = Para.Hb + Para.Sb;
                }
                else
                {
                    // Pitch for a 7 degree helix, tan 7°·π·D, e.g. D = 20 gives about 7.71; each
                    // Head case adds the same end allowance that the pitch formula further down
                    // subtracts.
                    Para.t = Math.Tan(7.0 * Math.PI / 180) * Math.PI * Para.D;
                    switch (Para.Head)
                    {
                        case 0:
                            Para.H0 = Para.t * Para.n + Para.d; break;
                        case 1:
                            Para.H0 = Para.t * Para.n; break;
                        case 2:
                            Para.H0 = Para.t * Para.n + Para.d; break;
                        case 3:
                            Para.H0 = Para.t * Para.n + 3 * Para.d; break;
                        case 4:
                            Para.H0 = Para.t * Para.n + 1.5 * Para.d; break;
                        case 5:
                            Para.H0 = Para.t * Para.n + 2 * Para.d; break;
                    }
                }
            }
            Spring_H0_Round(ref Para.H0,Para.Round_H0);
            // Sb and Fb are recomputed from the rounded H0, so every later bound uses the final
            // length.
            Para.Sb = Para.H0 - Para.Hb;
            Para.Fb = Para.Sb * Para.Fp;
            // With room beyond Hb + S2, a given length between Hb and H0 sets the load, a load
            // below Fb sets the length, and an out-of-range value is zeroed with a note in INFO.
            if (Para.H0 > (Para.Hb + Para.S2))
            {
                //H1,H2是工作载荷F1,F2作用下的轴向长度
                if (Para.H1 > 0)
                {
                    if (Para.H1 < Para.Hb)
                    {
                        if (Para.F1 > 0)
                        {
                            if (Para.F1 < Para.Fb)
                            {
                                Para.S1 = Para.F1 / Para.Fp;
                                Para.H1 = Para.H0 - Para.S1;
                            }
                            else//载荷超过压死载荷
                            {
                                Para.F1 = 0.0;
                                Para.INFO += "工作载荷F1应小于压并载荷！" + Environment.NewLine;
                            }
                        }
                        else
                        {
                            Para.H1 = 0.0;
                            Para.INFO += "工作载荷长度H1应大于压并长度！" + Environment.NewLine;
                        }
                    }
                    else if (Para.H1 < Para.H0)
                    {
                        // Example: H0 = 90, H1 = 70 and Fp = 10 give S1 = 20 and F1 = 200.
                        Para.S1 = Para.H0 - Para.H1;
                        Para.F1 = Para.S1 * Para.Fp;
                    }
                    else
                    {
                        Para.H1 = 0.0;
                        Para.INFO += "工作载荷长度H1应小于自由长度！" + Environment.NewLine;
                    }
                }
                else if (Para.F1 > 0)
                {
                    if (Para.F1 < Para.Fb)
                    {
                        Para.S1 = Para.F1 / Para.Fp;
                        Para.H1 = Para.H0 - Para.S1;
                    }
                    else
                    {
                        Para.F1 = 0.0;
                        Para.INFO += "工作载荷F1应小于压并载荷！" + Environment.NewLine;
                    }
                }
                // The F2 and H2 pair follows the same rules as F1 and H1 above.
                if (Para.H2 > 0)
                {
                    if (Para.H2 < Para.Hb)
                    {
                        if (Para.F2 > 0)
                        {
                            if (Para.F2 < Para.Fb)
                            {
                                Para.S2 = Para.F2 / Para.Fp;
                                Para.H2 = Para.H0 - Para.S2;
                            }
                            else
                            {
                                Para.F2 = 0.0;
                                Para.INFO += "工作载荷F2应小于压并载荷！" + Environment.NewLine;
                            }
                        }
                        else
                        {
                            Para.H2 = 0.0;
                            Para.INFO += "工作载荷长度H2应大于压并长度！" + Environment.NewLine;
                        }
                    }
                    else if (Para.H2 < Para.H0)
                    {
                        Para.S2 = Para.H0 - Para.H2;
                        Para.F2 = Para.S2 * Para.Fp;
                    }
                    else
                    {
                        Para.H2 = 0.0;
                        Para.INFO += "工作载荷长度H2应小于自由长度！" + Environment.NewLine;
                    }
                }
                else if (Para.F2 > 0)
                {
                    if (Para.F2 < Para.Fb)
                    {
                        Para.S2 = Para.F2 / Para.Fp;
                        Para.H2 = Para.H0 - Para.S2;
                    }
                    else//载荷超过压死载荷
                    {
                        Para.F2 = 0.0;
                        Para.INFO += "工作载荷F2应小于压并载荷！" + Environment.NewLine;
                    }
                }
            }
            else//弹簧H0在有效圈数上自由高度不能满足
            {
                // Here lengths and loads are rebuilt from how H0 was derived: if from H2 or H1, F1
                // follows from H1, otherwise H1 follows from S1; a pair with both load and length
                // at zero is cleared.
                if (0.0 == Para.F1 && 0.0 == Para.H1)
                {
                    Para.F1 = 0.0;
                    Para.S1 = 0.0;
                    Para.H1 = 0.0;
                }
                else
                {
                    if (IsH2)
                    {
                        Para.F1 = (Para.H0 - Para.H1) * Para.Fp;
                    }
                    else if (IsH1)
                    {
                        Para.F1 = (Para.H0 - Para.H1) * Para.Fp;
                    }
                    else
                    {
                        Para.H1 = Para.H0 - Para.S1;
                    }
                    Para.S1 = Para.H0 - Para.H1;
                }
                if (0.0 == Para.F2 && 0.0 == Para.H2)
                {
                    Para.F2 = 0.0;
                    Para.S2 = 0.0;
                    Para.H2 = 0.0;
                }
                else
                {
                    if (IsH2)
                    {
                        Para.F2 = (Para.H0 - Para.H2) * Para.Fp;
                    }
                    else if (IsH1)
                    {
                        // When H0 came from H1, H2 is kept only if it lands above Hb; otherwise F2
                        // and H2 are zeroed with a note.
                        if (Para.H0 - Para.S2 > Para.Hb)
                        {
                            Para.H2 = Para.H0 - Para.S2;
                        }
                        else
                        {
                            Para.F2 = 0.0;
                            Para.H2 = 0.0;
                            Para.INFO += "工作载荷长度F2应大于压并长度！" + Environment.NewLine;
                        }
                    }
                    else
                    {
                        Para.H2 = Para.H0 - Para.S2;
                    }
                    Para.S2 = Para.H0 - Para.H2;
                }
            }
            //弹簧应力检查
            Para.TaoS = 材料数据.FindTaoS("CS", Para.Material, Para.d) * Para.Rm;//许用最大切应力，与材料性质和材料直径有关
            // Fs is the load that gives TaoS under the same stress formula; when it exceeds Fb it
            // is capped at Fb, and TaoS, Ss and Hs are taken from the Fb state.
            Para.Fs = Math.PI * Para.TaoS * Math.Pow(Para.d, 3) / (8 * Para.K * Para.D);//极限载荷
            double TjN = 8 * Para.K * Para.D * Para.Fb / (Math.PI * Math.Pow(Para.d, 3));//压并载荷 应力
            if (Para.Fs > Para.Fb)
            {
                Para.TaoS = TjN;
                Para.Fs = Para.Fb;
                Para.Ss = Para.Sb;
                Para.Hs = Para.Hb;
            }
            else
            {
                Para.Ss = Para.Fs / Para.Fp;
                Para.Hs = Para.H0 - Para.Ss;
            }
            // LoadType scales TaoP into TaoJ: 1 gives 1.12 with Fj = F2, 2 gives 1.25 with Fj =
            // 1.25·F2, 3 gives 1.67 with Fj = 0; other values leave TaoJ and Fj as they were in
            // Para.
            switch (Para.LoadType)
            {
                case 3:
                    Para.TaoJ = 1.67 * Para.TaoP;
                    Para.Fj = 0;
                    break;
                case 2:
                    Para.TaoJ = 1.25 * Para.TaoP;
                    Para.Fj = 1.25 * Para.F2;
                    break;
                case 1:
                    Para.TaoJ = 1.12 * Para.TaoP;
                    Para.Fj = Para.F2;
                    break;
            }
            // TaoJ is capped at the stress at Fb, and a positive Fj then becomes Fb.
            if (Para.TaoJ > TjN)
            {
                Para.TaoJ = TjN;
                if (Para.Fj > 0)
                {
                    Para.Fj = Para.Fb;
                }
            }
            if (Para.Fj > 0)
            {
                Para.Sj = Para.Fj / Para.Fp;
                Para.Hj = Para.H0 - Para.Sj;
            }
            else
            {
                Para.Sj = 0;
                Para.Hj = 0;
            }
            //几何计算与应力验算,工作行程
            Para.h = Para.S2 - Para.S1;
            // Pitch is H0 less the Head's end allowance, divided by n; case 1 has no allowance.
            // Example: Head 0, H0 = 90, d = 4, n = 10 give t = 8.6.
            switch (Para.Head)
            {
                case 0:
                    Para.t = (Para.H0 - Para.d) / Para.n;
                    break;
                case 1:
                    Para.t = Para.H0 / Para.n;
                    break;
                case 2:
                    Para.t = (Para.H0 - Para.d) / Para.n;
                    break;
                case 3:
                    Para.t = (Para.H0 - 3 * Para.d) / Para.n;
                    break;
                case 4:
                    Para.t = (Para.H0 - 1.5 * Para.d) / Para.n;
                    break;
                case 5:
                    Para.t = (Para.H0 - 2 * Para.d) / Para.n;
                    break;
            }
            Para.Alpha = Math.Atan(Para.t / (Math.PI * Para.D)) * 180 / Math.PI;//螺旋角
            Para.Delta = Para.t - Para.d;//间距
            // Delta1 subtracts the per-coil share of S2 from Delta.
            Para.Delta1 = Para.Delta - (Para.S2 / Para.n);//余隙
            // L lays n1 turns of circumference π·D along the helix by dividing by cos(Alpha).
            Para.L = Math.PI * Para.D * (Para.n1 / Math.Cos(Para.Alpha * Math.PI / 180));
            // Install 0 uses one correction term on D2 for Db; every other Install value uses the
            // second.
            if (Para.Install == 0)
            {
                Para.Db = Para.D2 + 0.05 * (Math.Pow(Para.t, 2) - Math.Pow(Para.d, 2)) / Para.D;
            }
            else
            {
                Para.Db = Para.D2 + 0.1 * ((Math.Pow(Para.t, 2) - 0.8 * Para.t * Para.d - 0.2 * Math.Pow(Para.d, 2)) / Para.D);
            }
            // W2 is the area under the linear load line up to S2.
            Para.W2 = Para.F2 * Para.S2 / 2;
            Para.S = 0.25 * Math.PI * Math.Pow(Para.d, 2);
            Para.V = Para.S * Para.L;//体积
            Para.m = Para.V * Para.Rou / 1000;//质量
            //验算
            Strength_Check();
            // Stability reads the final H0, Fp and the Kt-scaled G and E, so it cannot move before
            // the geometry above.
            Stability_Check();
            Resonance_Check();
            Check();//合理性验证
            return true;
        }
    }
}
