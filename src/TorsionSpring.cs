/*
 * Designs a torsion spring by filling in a shared TS_Parameters object held in Para, which every
 * method reads and writes. Calculation drives the work: Check_Para checks and completes the
 * inputs, then TryCalc iterates wire diameter d, mean diameter D and coil count n until they stop
 * changing. The final geometry then yields the rate, free height, unwound length, limit torques
 * and angles, stresses, life and checks, in that order. For Head 3 the loads, rate and n are
 * halved before sizing and doubled again afterwards. Warnings build up as text in Para.INFO, and a
 * false return stops the caller.
 */
using System;
using System.Windows.Forms;

namespace 弹簧设计
{
    public class TorsionSpring : HelicalSpring
    {
        /// <summary>
        /// All inputs and results live here; Calculation overwrites input fields such as d, D, n,
        /// T1, T2, Fai1, Fai2, Tp and E in place.
        /// </summary>
        public TS_Parameters Para;

        public TorsionSpring(TS_Parameters para)
        {
            Para = para;
        }
        /// <summary>
        /// Completes and checks the inputs and returns false after appending a message to
        /// Para.INFO. Example: Fai1=10, Fai2=40, FaiH=0 gives FaiH=30; with T1=5 and T2=20,
        /// Tp=(20-5)/30=0.5 torque per degree.
        /// </summary>
        private bool Check_Para()
        {
            // When a value in a pair is larger than its partner, both are passed by reference to
            // Const.Swap before the stroke is derived from them.
            if (Para.T1 > Para.T2)
            {
                Const.Swap(ref Para.T1, ref Para.T2);
            }
            if (Para.Fai1 > Para.Fai2)
            {
                Const.Swap(ref Para.Fai1, ref Para.Fai2);
            }
            if (Para.FaiH > 0)
            {
                // A given stroke must agree with Fai2-Fai1 within 0.001 whenever either end angle
                // was entered.
                if ((Para.Fai1 > 0 || Para.Fai2 > 0) && Math.Abs(Para.FaiH - (Para.Fai2 - Para.Fai1)) > 0.001)
                {
                    Para.INFO += "输入工作扭转角度与由工作扭矩角度计算的行程不一致！" + Environment.NewLine;
                    return false;
                }
             }
            else
            {
                if (Para.Fai1 > 0 || Para.Fai2 > 0)
                {
                    Para.FaiH = Math.Abs(Para.Fai1 - Para.Fai2);
                }
            }
            if (Para.d > 0 && Para.D > 0 && Para.D <= Para.d)
            {
                Para.INFO += "弹簧中径D应大于钢丝直径d！" + Environment.NewLine;
                return false;
            }
            // With d, D and n all given, no load or rate is needed, so the load and stroke checks
            // below are skipped; D > d was already enforced.
            if (Para.d > 0 && Para.D > 0 && Para.n > 0)
            {
                return true;
            }
            if (0 == Para.T1 && 0 == Para.T2)
            {
                Para.INFO += "请输入工作载荷！" + Environment.NewLine;
                return false;
            }
            if (Para.FaiH > 0)
            {
                // Tp is the torque per unit of twist angle. It is the rate that Calc_n, Calc_d and
                // Calc_D solve against.
                Para.Tp = (Para.T2 - Para.T1) / Para.FaiH;
            }
            else
            {
                Para.INFO += "请输入工作扭转角度！" + Environment.NewLine;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Curvature factor (4C²-C-1)/(4C(C-1)); for C=6 this is 137/120≈1.142. When Para.TD is
        /// set, K is taken as 1.
        /// </summary>
        protected override double Calc_K(double C)
        {
            if (Para.TD)
            {
                return 1;
            }
            return (4 * C * C - C - 1) / (4 * C * (C - 1));
        }
        /// <summary>
        /// Solves the rate relation for n. Calc_d and Calc_D rearrange the same relation for the
        /// other unknown, so a change to one must be made in all three. Head 1/2 example: E=200000,
        /// d=2, D=12, Tp=1 gives π·200000·16/(11520·12)≈72.7 coils.
        /// </summary>
        protected double Calc_n(double d, double D)
        {
            if (1 == Para.Head || 2 == Para.Head)
            {
                return (Math.PI * Para.E * Math.Pow(d, 4)) / (11520 * Para.Tp * D);
            }
            else if (3 == Para.Head)
            {
                // Head 3 removes the arm term ((Ll+Lr)/2+Lm)/3 before dividing by πD; every other
                // Head value removes (Ll+Lr)/3 instead.
                return (Math.Pow(Math.PI, 2) * Para.E * Math.Pow(d, 4) / (11520 * Para.Tp) - ((Para.Ll + Para.Lr) / 2 + Para.Lm) / 3) / (Math.PI * D);
            }
            else
            {
                return (Math.Pow(Math.PI, 2) * Para.E * Math.Pow(d, 4) / (11520 * Para.Tp) - (Para.Ll + Para.Lr) / 3) / (Math.PI * D);
            }
        }

        /// <summary>
        /// Inverse of Calc_n: the fourth root of the rate relation with the arm lengths added back.
        /// </summary>
        protected double Calc_d(double D, double n)
        {
            if (1 == Para.Head || 2 == Para.Head)
            {
                return Math.Pow((11520 * Para.Tp * D * n) / (Math.PI * Para.E), 1.0 / 4);
            }
            else if (3 == Para.Head)
            {
                return Math.Pow((11520 * Para.Tp * (Math.PI * D * n + ((Para.Ll + Para.Lr) / 2 + Para.Lm) / 3)) / (Math.Pow(Math.PI, 2) * Para.E), 1.0 / 4);
            }
            else
            {
                return Math.Pow((11520 * Para.Tp * (Math.PI * D * n + (Para.Ll + Para.Lr) / 3)) / (Math.Pow(Math.PI, 2) * Para.E), 1.0 / 4);
            }
        }

        /// <summary>
        /// The relation depends only on the product D·n, so this is Calc_n with n in place of D.
        /// </summary>
        protected double Calc_D(double d, double n)
        {
            if (1 == Para.Head || 2 == Para.Head)
            {
                return (Math.PI * Para.E * Math.Pow(d, 4)) / (11520 * Para.Tp * n);
            }
            else if (3 == Para.Head)
            {
                return (Math.Pow(Math.PI, 2) * Para.E * Math.Pow(d, 4) / (11520 * Para.Tp) - ((Para.Ll + Para.Lr) / 2 + Para.Lm) / 3) / (Math.PI * n);
            }
            else
            {
                return (Math.Pow(Math.PI, 2) * Para.E * Math.Pow(d, 4) / (11520 * Para.Tp) - (Para.Ll + Para.Lr) / 3) / (Math.PI * n);
            }
        }

        /// <summary>
        /// Rounds n to three decimal places.
        /// </summary>
        public static void Spring_n_Round(ref double n, bool isRound)
        {
            n = Math.Round(n, 3);
        }

        /// <summary>
        /// With isRound set, angles below 10 round to whole degrees and larger ones snap to the
        /// nearest multiple of 参数设置.TS_RoundAlpha0_间隔, with halves going up. With an interval of 5,
        /// 37.4 gives t=7 and a remainder of 2.4&lt;2.5, so the result is 35; 37.5 becomes 40.
        /// Without isRound the angle keeps one decimal.
        /// </summary>
        public static void Spring_Alpha0_Round(ref double Alpha0, bool isRound)
        {
            if (isRound)
            {
                if (Alpha0 < 10)
                {
                    Alpha0 = Math.Round(Alpha0, 0);
                }
                else
                {
                    double t = Math.Floor(Alpha0 / 参数设置.TS_RoundAlpha0_间隔);
                    if (Alpha0 - t * 参数设置.TS_RoundAlpha0_间隔 < 参数设置.TS_RoundAlpha0_间隔 / 2)
                    {
                        Alpha0 = t * 参数设置.TS_RoundAlpha0_间隔;
                    }
                    else
                    {
                        Alpha0 = (t + 1) * 参数设置.TS_RoundAlpha0_间隔;
                    }
                }
            }
            else
            {
                Alpha0 = Math.Round(Alpha0, 1);
            }
        }


        /// <summary>
        /// Iterates d, D and n for the design torque T. Quantities the user entered (Para.D,
        /// Para.d, Para.n &gt; 0) stay fixed, and the rest are solved on each pass. Para.E is
        /// scaled by Kt in place, so after the call the stored E already includes Kt.
        /// </summary>
        private bool TryCalc(double T)
        {
            Para.E *= Para.Kt;
            int i_times = 0;
            // Values from the previous pass, used for the convergence test.
            double d_old = 0;
            double D_old = 0;
            double n_old = 0;
            //创建临时变量
            double d = Para.d;
            double D = Para.D;
            double n = Para.n;
            // The first strength lookup uses the entered d, which may be 0. It is repeated with
            // the current d at the end of each pass.
            Para.Rm = 材料数据.FindRm(Para.Material, Para.Hard, Para.d) * Para.Ks;
            Para.SigmaP = Para.Rm * 材料数据.FindTaoP("TS",Para.LoadType, Para.Material);
            do
            {
                // C and K restart from 参数设置.C0 on every outer pass.
                double C = 参数设置.C0;
                double K = Calc_K(C);
                if (Para.D > 0)
                {
                    HelicalSpring.Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                    if (Para.d > 0)
                    {
                        HelicalSpring.Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                        if (Para.n > 0)
                        {
                            Spring_n_Round(ref n, Para.Round_n);
                            // With all three given there is nothing to solve. The loop exits after
                            // rounding, before the strength refresh and the convergence test.
                            break;
                        }
                        else
                        {
                            // D and d are fixed, so only n is derived from them.
                            Para.C = D / d;
                            Para.K = Calc_K(Para.C);
                            n = Calc_n(d, D);
                            Spring_n_Round(ref n, Para.Round_n);
                        }

                    }
                    else
                    {
                        if (Para.n > 0)
                        {
                            Spring_n_Round(ref n, Para.Round_n);
                            // D and n are fixed. d from the rate formula is raised to the strength
                            // minimum d1 when needed, and n is then recomputed. The reported n can
                            // therefore differ from the entered n.
                            d = Calc_d(D, n);
                            HelicalSpring.Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                            Para.C = D / d;
                            Para.K = Calc_K(Para.C);
                            // Minimum wire diameter for shear stress σp under torque T: the cube
                            // root of 32KT/(πσp). With K=1.14, T=1000 and σp=1000, this is the
                            // cube root of 11.61, about 2.27.
                            double d1 = Math.Pow(32 * Para.K * T / (Math.PI * Para.SigmaP), 1.0 / 3);
                            if (d1 > d)
                            {
                                d = d1;
                                HelicalSpring.Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                            }
                            n = Calc_n(d, D);
                            Spring_n_Round(ref n, Para.Round_n);
                        }
                        else
                        {
                            // Fixed-point loop: d from the strength formula, then Set_C updates C
                            // for that d and K follows. It stops when Set_C leaves C unchanged.
                            double C_old = C;
                            do
                            {
                                d = Math.Pow(32 * K * T / (Math.PI * Para.SigmaP), 1.0 / 3);
                                HelicalSpring.Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                                Set_C(ref C, d);
                                if (C == C_old)
                                {
                                    break;
                                }
                                C_old = C;
                                K = Calc_K(C);
                            }
                            while (true);
                            n = Calc_n(d, D);
                            Spring_n_Round(ref n, Para.Round_n);
                        }
                    }
                }
                else if (Para.d > 0)
                {
                    HelicalSpring.Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                    if (Para.n > 0)
                    {
                        Spring_n_Round(ref n, Para.Round_n);
                        D = Calc_D(d, n);
                        HelicalSpring.Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                    }
                    else
                    {
                        // C is reset to 0 before Set_C, so Set_C does not start from C0 here; D is
                        // then C·d.
                        C = 0;
                        Set_C(ref C, d);
                        D = C * d;
                        HelicalSpring.Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                        n = Calc_n(d, D);
                        Spring_n_Round(ref n, Para.Round_n);
                    }
                }
                else
                {
                    // Neither diameter was given: the same fixed-point loop as above fixes d and C
                    // first, then D follows from n or from C·d.
                    double C_old = C;
                    do
                    {
                        d = Math.Pow(32 * K * T / (Math.PI * Para.SigmaP), 1.0 / 3);
                        HelicalSpring.Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                        Set_C(ref C, d);
                        if (C == C_old)
                        {
                            break;
                        }
                        C_old = C;
                        K = Calc_K(C);
                    }
                    while (true);
                    if (Para.n > 0)
                    {
                        Spring_n_Round(ref n, Para.Round_n);
                        D = Calc_D(d, n);
                        HelicalSpring.Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                    }
                    else
                    {
                        D = C * d;
                        HelicalSpring.Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                        n = Calc_n(d, D);
                        Spring_n_Round(ref n, Para.Round_n);
                    }
                }
                // Tensile strength depends on wire diameter, so Rm and SigmaP are refreshed for
                // the new d and used by the next pass.
                Para.Rm = 材料数据.FindRm(Para.Material, Para.Hard, d) * Para.Ks;
                Para.SigmaP = Para.Rm * 材料数据.FindTaoP("TS", Para.LoadType, Para.Material);
                // i_times > 0 skips the comparison on the first pass, which has no previous
                // values.
                if (i_times > 0 && Math.Abs(d_old - d) < 0.01 && Math.Abs(D_old - D) < 0.01 && Math.Abs(n_old - n) < 0.01)
                {
                    break;
                }
                d_old = d;
                D_old = D;
                n_old = n;
                i_times++;
            }
            while (i_times != 1000);

            // After 1000 passes without settling, a message box is shown and Para.d, D and n keep
            // their inputs. Para.E, Rm and SigmaP have already been updated.
            if (i_times == 1000)
            {
                MessageBox.Show("迭代达到最大次数1000，计算失败！！！", "警告");
                return false;
            }
            // The converged values are copied back and rounded once more with the same rules.
            Para.D = D;
            Para.d = d;
            Para.n = n;
            HelicalSpring.Spring_D_Round(ref Para.D, Para.Round_D, Para.Round_D_Y);
            HelicalSpring.Spring_d_Round(ref Para.d, Para.Round_d, Para.Round_d_Y);
            Spring_n_Round(ref Para.n, Para.Round_n);
            return true;
        }

        /// <summary>
        /// Each step after TryCalc reads fields set by the one before, so the order of the blocks
        /// matters.
        /// </summary>
        public bool Calculation()
        {
            if (!Check_Para())
            {
                return false;
            }
            // A Head 3 spring is sized as one of its two halves. These four fields are doubled
            // again on both the failure path and the success path.
            if (3 == Para.Head)
            {
                Para.n = Para.n / 2;
                Para.T1 = Para.T1 / 2;
                Para.T2 = Para.T2 / 2;
                Para.Tp = Para.Tp / 2;
            }
            //计算工作力矩
            double T = Para.T2 * 参数设置.lamda1;
            if (!TryCalc(T))
            {
                if (3 == Para.Head)
                {
                    Para.n = Para.n * 2;
                    Para.T1 = Para.T1 * 2;
                    Para.T2 = Para.T2 * 2;
                    Para.Tp = Para.Tp * 2;
                }
                return false;
            }
            // D1 and D2 are the inner and outer diameters, t is the pitch d+Delta, and Alpha is
            // the helix angle atan(t/(πD)) in degrees.
            Para.D1 = Para.D - Para.d;
            Para.D2 = Para.D + Para.d;
            Para.t = Para.d + Para.Delta;
            Para.Alpha = Math.Atan(Para.t / (Math.PI * Para.D)) * 180 / Math.PI;
            // C and K are recomputed from the final rounded D and d.
            Para.C = Para.D / Para.d;
            Para.K = Calc_K(Para.C);
            //折合圈数n
            double Fai;
            // Fai is the angle left to a full turn. n=5.3 gives (1-0.3)·360=252°. Head 3 counts
            // from half a coil, so 5.3 gives frac(4.8)=0.8 and Fai=72°.
            if (0 == Para.Head || 1 == Para.Head || 2 == Para.Head)
            {
                Fai = (1 - (Para.n - Math.Floor(Para.n))) * 360;
            }
            else
            {
                Fai = (1 - (Para.n - 0.5 - Math.Floor(Para.n - 0.5))) * 360;
            }
            // An unset Alpha0 takes Fai. After rounding, n absorbs the difference: Fai=252 and
            // Alpha0=250 add 2/360≈0.0056 coils.
            if (0 == Para.Alpha0)
            {
                Para.Alpha0 = Fai;
            }
            Spring_Alpha0_Round(ref Para.Alpha0, Para.Round_Alpha0);
            Para.n += (Fai - Para.Alpha0) / 360;
            //最大扭矩计算
            if (1 == Para.Head || 2 == Para.Head)
            {
                // The rate is recomputed from the final geometry and adjusted n with the same
                // relation as Calc_n; Tdp is Tp·n.
                Para.Tp = (Math.PI * Para.E * Math.Pow(Para.d, 4)) / (11520 * Para.D * Para.n);
            }
            else if (3 == Para.Head)
            {
                Para.Tp = Math.Pow(Math.PI, 2) * Para.E * Math.Pow(Para.d, 4) / (11520 * (Math.PI * Para.D * Para.n + ((Para.Ll + Para.Lr) / 2 + Para.Lm) / 3));
            }
            else
            {
                Para.Tp = Math.Pow(Math.PI, 2) * Para.E * Math.Pow(Para.d, 4) / (11520 * (Math.PI * Para.D * Para.n + (Para.Ll + Para.Lr) / 3));
            }
            Para.Tdp = Para.Tp * Para.n;

            //自由高度
            if (3 == Para.Head)
            {
                // Head 3 counts both halves (2n coils) plus the centre length Lc and the Lm term.
                Para.H0 = 2 * Para.n * Para.t + Para.d + Para.Lc + 2 * Para.Lm * Para.t / (Math.PI * Para.D);
            }
            else
            {
                Para.H0 = Para.n * Para.t + Para.d;
            }
            //弹簧展开长度
            if (3 == Para.Head)
            {
                // The helix length πDn/cos(Alpha) plus the arm lengths.
                Para.L = (Math.PI * Para.D * 2 * Para.n) / (Math.Cos(Para.Alpha * Math.PI / 180)) + Para.Ll + Para.Lr + 2 * Para.Lb + 2 * Para.Lm + Para.Lc;
            }
            else
            {
                Para.L = (Math.PI * Para.D * Para.n) / (Math.Cos(Para.Alpha * Math.PI / 180)) + Para.Ll + Para.Lr + 2 * Para.Lb;
            }
            //计算工作扭转角度,工作力矩
            if (Para.Fai2 > 0)
            {
                // A given angle takes precedence: its torque is recomputed from the final rate.
                // Otherwise the angle follows from the torque.
                Para.T2 = Para.Fai2 * Para.Tp;
            }
            else
            {
                if (Para.T2 > 0)
                {
                    Para.Fai2 = Para.T2 / Para.Tp;
                }
            }
            if (Para.Fai1 > 0)
            {
                Para.T1 = Para.Fai1 * Para.Tp;
            }
            else
            {
                if (Para.T1 > 0)
                {
                    Para.Fai1 = Para.T1 / Para.Tp;
                }
            }
            Para.FaiH = Para.Fai2 - Para.Fai1;
            //计算工作时的螺旋升角
            if (Para.Fai1 > 0)
            {
                if (Para.TD)
                {
                    // With TD the working angles are Alpha0 minus the twist, otherwise plus. The
                    // same rule is used for AlphaS and AlphaJ.
                    Para.Alpha1 = Para.Alpha0 - Para.Fai1;
                }
                else
                {
                    Para.Alpha1 = Para.Alpha0 + Para.Fai1;
                }
            }
            if (Para.Fai2 > 0)
            {
                if (Para.TD)
                {
                    Para.Alpha2 = Para.Alpha0 - Para.Fai2;
                }
                else
                {
                    Para.Alpha2 = Para.Alpha0 + Para.Fai2;
                }
            }
            //计算最大静应力极限扭矩
            Para.SigmaS = 材料数据.FindTaoS("TS", Para.Material, Para.d) * Para.Rm;
            // Ts is the torque at which 32KT/(πd³) reaches SigmaS; FaiS is its twist at rate Tp.
            Para.Ts = Math.PI * Math.Pow(Para.d, 3) * Para.SigmaS / (32 * Para.K);
            //计算最大静应力极限扭转角度
            Para.FaiS = Para.Ts / Para.Tp;
            if (Para.TD)
            {
                Para.AlphaS = Para.Alpha0 - Para.FaiS;
            }
            else
            {
                Para.AlphaS = Para.Alpha0 + Para.FaiS;
            }
            //计算最大极限安装力矩
            switch (Para.LoadType)
            {
                // LoadType 3 gives no installation stress, 2 gives 0.625·Rm and 1 gives 0.8·Rm.
                // Any other value leaves the previous SigmaJ in place.
                case 3:
                    Para.SigmaJ = 0;
                    break;
                case 2:
                    Para.SigmaJ = 0.625 * Para.Rm;
                    break;
                case 1:
                    Para.SigmaJ = 0.8 * Para.Rm;
                    break;
            }
            // With LoadType 3, Tj and FaiJ are 0 and AlphaJ equals Alpha0.
            Para.Tj = Math.PI * Math.Pow(Para.d, 3) * Para.SigmaJ / (32 * Para.K);
            Para.FaiJ = Para.Tj / Para.Tp;
            if (Para.TD)
            {
                Para.AlphaJ = Para.Alpha0 - Para.FaiJ;
            }
            else
            {
                Para.AlphaJ = Para.Alpha0 + Para.FaiJ;
            }
            //储存能量
            Para.W2 = Para.T2 * (Para.Fai2 * Math.PI / 180) / 2;
            //计算弹簧筒簧展开丝料重量：L为弹簧展开长度，S为弹簧丝截面积，V为展开丝料体积，Rou为材料密度，m为弹簧丝料重量
            Para.S = (Math.PI * Math.Pow(Para.d, 2)) / 4;
            Para.V = Para.S * Para.L;
            // Weight is V·Rou/1000.
            Para.m = Para.V * Para.Rou / 1000;
            //展开毛坯尺寸
            if (Para.TD)
            {
                // Set only when TD is on; it stays unchanged otherwise.
                Para.Dg = Math.Round(0.9 * (Para.D1 - Para.FaiS * Para.D / (360 * Para.n)), 2);
            }
            //弹簧膨胀量
            Para.Dn = Para.D * Para.n / (Para.n + Para.Fai2 / 360) - Para.d;
            //强度、寿命及稳定性核算
            Strength_Check();
            // CalcLife reads the Gama values from Strength_Check, and Stability_Check reads
            // AlphaJ; Check still sees the halved n for Head 3.
            CalcLife();
            Stability_Check();
            Check();
            //平列
            if (3 == Para.Head)
            {
                // Restores the Head 3 totals. H0, L and the limit values were already computed
                // from the halved n and rate.
                Para.n = Para.n * 2;
                Para.T1 = Para.T1 * 2;
                Para.T2 = Para.T2 * 2;
                Para.Tp = Para.Tp * 2;
            }
            return true;
        }
        /// <summary>
        /// Returns early with no stress, ratio or Sj output when both loads are 0. Gama1 and Gama
        /// are set only when T1&gt;0.
        /// </summary>
        private void Strength_Check()
        {
            if (0 == Para.T2 && 0 == Para.T1)
            {
                return;
            }
            //计算剪应力
            Para.Sigma2 = (32 * Para.K * Para.T2) / (Math.PI * Math.Pow(Para.d, 3));
            if (Para.T1 > 0)
            {
                Para.Sigma1 = (32 * Para.K * Para.T1) / (Math.PI * Math.Pow(Para.d, 3));
            }
            //计算应力比
            Para.Gama2 = Para.Sigma2 / Para.Rm;
            if (Para.T1 > 0)
            {
                Para.Gama1 = Para.Sigma1 / Para.Rm;
                Para.Gama = Para.Sigma1 / Para.Sigma2;
            }
            //计算静安全系数
            double s = Para.SigmaS / Para.Sigma2;
            if (s >= 1.1)
            {
                Para.Sj = string.Format("满足:{0:F2}>(1.1～1.3)", s);
            }
            else
            {
                Para.Sj = string.Format("不满足:{0:F2}<(1.1～1.3)", s);
                Para.INFO += "静安全系数不满足！" + Environment.NewLine;
            }
        }
        /// <summary>
        /// Moves from b at Gama1=0 to 1 at Gama1=1; b=0.48 and Gama1=0.2 give 0.52·0.2+0.48=0.584.
        /// </summary>
        protected override double CalcB(double b, double Gama1)
        {
            return (1 - b) * Gama1 + b;
        }
        /// <summary>
        /// The local Gama0..Gama7 are thresholds that rise with b, not Para.Gama1 or Para.Gama2.
        /// The stress ratio Para.Gama2 is placed in a band and life is interpolated linearly inside
        /// it.
        /// </summary>
        protected void CalcLife()
        {
            double Gama0 = CalcB(0.48, Para.Gama1);
            double Gama1 = CalcB(0.51125, Para.Gama1);
            double Gama2 = CalcB(0.53625, Para.Gama1);
            double Gama3 = CalcB(0.5625, Para.Gama1);
            double Gama4 = CalcB(0.59, Para.Gama1);
            double Gama5 = CalcB(0.619, Para.Gama1);
            double Gama6 = CalcB(0.658, Para.Gama1);
            double Gama7 = CalcB(0.7, Para.Gama1);
            if (Para.Gama2 > Gama7)
            {
                Para.Life = "<1E4(耐疲劳钢丝)";
                return;
            }
            else if (Para.Gama2 < Gama0)
            {
                Para.Life = ">1E7(耐疲劳钢丝)";
                return;
            }
            if (Para.Gama2 <= Gama1)
            {
                // Runs from 1 at Gama1 to 10 at Gama0, times 1E6; 10 is shown as 1E7.
                double life = Math.Round(9 * (Gama1 - Para.Gama2) / (Gama1 - Gama0) + 1, 2);
                if (life < 10)
                {
                    Para.Life = life.ToString() + "E6(耐疲劳钢丝)";
                }
                else
                {
                    Para.Life = Math.Round(life / 10, 2).ToString() + "E7(耐疲劳钢丝)";
                }
            }
            else if (Para.Gama2 <= Gama2)
            {
                double life = Math.Round(9 * (Gama2 - Para.Gama2) / (Gama2 - Gama1) + 1, 2);
                if (life < 10)
                {
                    Para.Life = life.ToString() + "E5(耐疲劳钢丝)";
                }
                else
                {
                    Para.Life = Math.Round(life / 10, 2).ToString() + "E6(耐疲劳钢丝)";
                }
            }
            else if (Para.Gama2 <= Gama3)
            {
                // Runs from 5 to 10 times 1E4, so the top of the band prints as 1E5.
                double life = Math.Round(5 * (Gama3 - Para.Gama2) / (Gama3 - Gama2) + 5, 2);
                if (life < 10)
                {
                    Para.Life = life.ToString() + "E4(耐疲劳钢丝)";
                }
                else
                {
                    Para.Life = Math.Round(life / 10, 2).ToString() + "E5(耐疲劳钢丝)";
                }
            }
            else if (Para.Gama2 <= Gama4)
            {
                // The bands from Gama3 to Gama7 each cover one unit, from 4E4 down to 1E4.
                double life = Math.Round((Gama4 - Para.Gama2) / (Gama4 - Gama3) + 4, 2);
                Para.Life = life.ToString() + "E4(耐疲劳钢丝)";
            }
            else if (Para.Gama2 <= Gama5)
            {
                double life = Math.Round((Gama5 - Para.Gama2) / (Gama5 - Gama4) + 3, 2);
                Para.Life = life.ToString() + "E4(耐疲劳钢丝)";
            }
            else if (Para.Gama2 <= Gama6)
            {
                double life = Math.Round((Gama6 - Para.Gama2) / (Gama6 - Gama5) + 2, 2);
                Para.Life = life.ToString() + "E4(耐疲劳钢丝)";
            }
            else if (Para.Gama2 <= Gama7)
            {
                double life = Math.Round((Gama7 - Para.Gama2) / (Gama7 - Gama6) + 1, 2);
                Para.Life = life.ToString() + "E4(耐疲劳钢丝)";
            }
            else
            {
                Para.Life = "<1E4(耐疲劳钢丝)";
            }
        }
        /// <summary>
        /// AlphaJ under 123° passes. Otherwise the minimum coil count is (AlphaJ/123.1)^4;
        /// AlphaJ=246.2 gives 2^4=16.
        /// </summary>
        private void Stability_Check()
        {
            if (Para.AlphaJ < 123)
            {
                Para.St = "合格:Fj<123°";
            }
            else
            {
                double Nmin = Math.Pow(Para.AlphaJ / 123.1, 4);
                if (Nmin < Para.n)
                {
                    Para.St = string.Format("合格:Nmin={0:F2}<n={1:F2}", Nmin, Para.n);
                }
                else
                {
                    Para.St = string.Format("不合格:Nmin={0:F2}>n={1:F2}", Nmin, Para.n);
                    Para.INFO += "稳定性不合格！" + Environment.NewLine;
                }
            }
        }
        private void Check()
        {
            //平列弹簧中每组有效圈数两边应各不少于3圈
            if (3 == Para.Head)
            {
                // For Head 3, n here is still the per-side value, so the three-coil minimum
                // applies to each side.
                if (Para.n < 3)
                {
                    Para.INFO += "平列双扭弹簧两边有效圈数应各不少于3圈！" + Environment.NewLine;
                }
            }
            else
            {
                if (Para.n < 3)
                {
                    Para.INFO += "弹簧有效圈数一般不少于3圈！" + Environment.NewLine;
                }
            }
            //应力范围检查
            if (Para.T2 > 0)
            {
                // Working torques as fractions of Ts, rounded to two places with halves away from
                // zero. With T1 given, only T1's lower bound and T2's upper bound are tested.
                double x1 = Math.Round(Para.T1 / Para.Ts, 2, MidpointRounding.AwayFromZero);
                double x2 = Math.Round(Para.T2 / Para.Ts, 2, MidpointRounding.AwayFromZero);
                Para.Rw = string.Format("{0:F2}～{1:F2}", x1, x2);
                if (Para.T1 > 0)
                {
                    if (x1 < 0.2 || x2 > 0.8)
                    {
                        Para.INFO += "弹簧工作时不在稳定范围：0.2Ts<T1,T2<0.8Ts！" + Environment.NewLine;
                    }
                }
                else
                {
                    if (x2 < 0.2 || x2 > 0.8)
                    {
                        Para.INFO += "弹簧工作时不在稳定范围：0.2Ts<T1,T2<0.8Ts！" + Environment.NewLine;
                    }
                }
            }
            //C值范围检查
            string x = Check_C(Para.d, Para.C);
            // An empty string from Check_C means the spring index raised no warning.
            if (x.Length > 0)
            {
                Para.INFO += x + Environment.NewLine;
            }
        }
    }
}
