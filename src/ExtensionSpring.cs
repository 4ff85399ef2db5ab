/*
 * Sizes a helical spring that is pulled to length, then derives its free length, wire length,
 * initial load F0, working points, stresses and safety factors. All inputs and results live in the
 * shared ES_Parameters object Para, which every method reads and overwrites in place. Calculation
 * runs the steps in a fixed order: Check_Para validates the inputs and sets a target stiffness Fp,
 * TryCalc iterates d, D and n, and then the geometry and load results are built from those final
 * sizes. Strength_Check and Check run last. Problems are appended as text lines to Para.INFO, and
 * only some of them stop the calculation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace 弹簧设计
{
    public class ExtensionSpring : HelicalSpring
    {
        /// <summary>
        /// Holds both the inputs and the outputs. The methods below change its fields in place, so
        /// the caller sees every derived value after Calculation.
        /// </summary>
        public ES_Parameters Para;
		/// <summary>
		/// Holds the F0 that Clc_Fp last used: either the given Para.F0 or an estimate from the
		/// current d and D.
		/// </summary>
		private double F0_Temp;
        public ExtensionSpring(ES_Parameters para)
        {
            Para = para;
        }
        /// <summary>
        /// Returns false after appending a message when the inputs cannot be used. On the path
        /// where d, D and n are not all given, it also leaves a target stiffness in Para.Fp for
        /// TryCalc.
        /// </summary>
        private bool Check_Para()
        {
            // Sorting the pairs first keeps F1 ≤ F2 and H1 ≤ H2, so the stroke H2 − H1 below is
            // never negative.
            if (Para.F1 > Para.F2)
                Const.Swap(ref Para.F1, ref Para.F2);
            if (Para.H1 > Para.H2)
                Const.Swap(ref Para.H1, ref Para.H2);
            if (Para.h > 0 )
            {
                // When a stroke and both working lengths are given, they must agree within 0.001
                // mm.
                if ( Para.H1 > 0 && Para.H2 > 0 && Math.Abs(Para.h - (Para.H2 - Para.H1)) > 0.001)
                {
                    Para.INFO += "输入工作行程与由工作载荷长度计算的行程不一致！" + Environment.NewLine;
                    return false;
                }
            }
            else
            {
                // With one length only, the swap above has moved it into H2 and H1 is 0. For
                // example, H1 = 50 alone becomes H2 = 50, so h = 50.
                if (Para.H1 > 0 || Para.H2 > 0) Para.h = Para.H2 - Para.H1;
            }
            // Head types 7 and 8 use the end coil count and De later in the free-length and
            // wire-length formulas, so both must be present.
            if ( (Para.Head_L == 7 || Para.Head_L == 8))
            {
                if (Para.nl == 0)
                {
                    Para.INFO += "请输入弹簧左端部无效圈数！" + Environment.NewLine;
                    return false;
                }

                if (Para.De == 0)
                {
                    Para.INFO += "请输入弹簧末端中径！" + Environment.NewLine;
                    return false;
                }
            }
            if ((Para.Head_R == 7||Para.Head_R == 8))
            {
                
                if (Para.nr == 0)
                {
                    Para.INFO += "请输入弹簧右端部无效圈数！" + Environment.NewLine;
                    return false;
                }
                if (Para.De == 0)
                {
                    Para.INFO += "请输入弹簧末端中径！" + Environment.NewLine;
                    return false;
                }
            }

            // Checked only when both values are given. Otherwise the sizes are solved later in
            // TryCalc.
            if (Para.d > 0 && Para.D > 0 && Para.D <= Para.d)
            {
                Para.INFO += "弹簧中径D应大于钢丝直径d！" + Environment.NewLine;
                return false;
            }
            // With d, D and n all given, no load or stroke is needed, and the method returns
            // before Fp is set. TryCalc then sets Fp through Clc_Fp.
            if (Para.d > 0 && Para.D > 0 && Para.n > 0) 
                return true;
            if (Para.F2 == 0 && Para.F1 ==0)
            {
                Para.INFO += "请输入工作载荷！" + Environment.NewLine;
                return false;
            }
            // The F0 ordering checks run only for a given, positive F0. An F0 left at zero is
            // estimated later.
            if (Para.isF0 && Para.F0 > 0)
            {
                if (Para.F1 > 0 && Para.F0 > Para.F1)
                {
                    Para.INFO += "最小工作载荷F1不能小于初始载荷F0！" + Environment.NewLine;
                    return false;
                }
                if (Para.F2 > 0 && Para.F0 > Para.F2) 
                {
                    Para.INFO += "最大工作载荷F2不能小于初始载荷F0！" + Environment.NewLine;
                    return false;
                }
            }
               
            // Target stiffness is load change over stroke. For example, F1 = 20, F2 = 50 and h =
            // 15 give Fp = 2 N/mm. Without F1, the span starts at F0 instead.
            if(Para.h>0)
            {
                if(Para.F1>0)
                    Para.Fp = (Para.F2 - Para.F1) / Para.h;
                else
                    Para.Fp = (Para.F2 - Para.F0) / Para.h;
                return true;
            }
            // Reached only when h is still not positive, so no stiffness can be formed.
            Para.INFO += "请输入工作行程！" + Environment.NewLine;
            return false;
        }

		/// <summary>
		/// With rounding on, counts above the last entry of 弹簧参数.Series_n_ES go to the nearest
		/// whole number, and smaller counts are snapped by Const.Nearest against that series. With
		/// rounding off, the count is kept to two decimals, so 12.3456 becomes 12.35.
		/// </summary>
		public static void Spring_n_Round(ref double n,int Head_L,int Head_R,bool isRound)
		{
			if (isRound && n > 0)
			{
                if (n > 弹簧参数.Series_n_ES.Last())
                    n = Math.Round(n);
                else
                    Const.Nearest(ref n, ref 弹簧参数.Series_n_ES);
            }
            else
				n = Math.Round(n, 2);
		}

      
        /// <summary>
        ///  size(mm)
        /// </summary>
        public void Clc_Fp(double d,double D)
        {
            // F0 is estimated as π·d⁴·G / (8·ESP0K·D²) only when isF0 is set, F0 is zero and both
            // sizes are known. Because that estimate moves with d and D, TryCalc calls this again
            // after each size change. Fp then uses F2 − F1 when F1 is given, or else F2 − F0_Temp,
            // always over the stroke h from Check_Para.
            if(Para.isF0&&Para.F0==0&&d>0&&D>0)
                F0_Temp = Math.PI * Math.Pow(d, 4) * Para.G / (8 * 材料数据.ESP0K * Math.Pow(D, 2));
            else
                F0_Temp =Para.F0;
                
            if (Para.F1 > 0)
                Para.Fp = (Para.F2 - Para.F1) / Para.h;
            else
                Para.Fp = (Para.F2 - F0_Temp) / Para.h;
        }
        /// <summary>
        /// Turns an active coil count into the total count used by the stiffness formulas by adding
        /// the 弹簧参数.nH entries for both end types. For example, if both entries were 0.5, 10 would
        /// become 11. A zero count passes through, so an unset n stays 0.
        /// </summary>
        public double Add_Head_n(double n)
        {
            if (Para.isHead && n > 0)
                return n + 弹簧参数.nH[Para.Head_L] + 弹簧参数.nH[Para.Head_R];
            else
                return n;
        }

        /// <summary>
        /// Inverse of Add_Head_n. TryCalc uses the pair around Spring_n_Round so that rounding
        /// applies to the active count, not to the count that includes the end coils.
        /// </summary>
        public double Sub_Head_n(double n)
        {
            if (Para.isHead && n > 0)
                return n - 弹簧参数.nH[Para.Head_L] - 弹簧参数.nH[Para.Head_R];
            else
                return n;
        }
        
        /// <summary>
        /// Fixed-point loop over d, D and n. Each pass re-reads strength for the current d, then
        /// solves whichever sizes were not given in Para, using the stiffness formula n = G·d⁴ /
        /// (8·Fp·D³) and the stress formula τ = 8·K·F·D / (π·d³). It stops once d, D and n each
        /// move less than 0.01 between passes. Inside the loop n counts end coils. On success the
        /// rounded sizes and the active n are written back to Para.
        /// </summary>
        private bool TryCalc(double F)
        {
            // Scales the moduli on Para itself, so every later formula in Calculation also sees
            // the scaled G and E.
            Para.G = Para.G * Para.Kt;
            Para.E = Para.E * Para.Kt;
            int i = 0;
            double D_Old = 0;
            double d_Old = 0;
            double n_Old = 0;
            double d =Para.d;
            double D =Para.D;
            double n = Add_Head_n(Para.n);
            do
            {
                // Tensile strength depends on wire diameter, so it and the allowable stress TaoP
                // are refreshed whenever d changes.
                Para.Rm = 材料数据.FindRm(Para.Material, Para.Hard, d) * Para.Ks;
                Para.TaoP = Para.Rm * 材料数据.FindTaoP("ES", Para.LoadType, Para.Material);
                double C = 参数设置.C0; //旋绕比
                // Each pass restarts from the spring index 参数设置.C0 and its factor K. Only the
                // inner loops refine C.
                double K = Calc_K(C);
                // The branches test Para's given values, not the working d and D. A given size is
                // rounded but kept, and only missing sizes are solved.
                if (Para.D > 0)
                {
                    HelicalSpring.Spring_D_Round(ref D, Para.Round_D, Para.Round_D_Y);
                    if (Para.d > 0)
                    {
                        HelicalSpring.Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                        if (Para.n > 0)
                        {
							// All three sizes given: round them, set Fp, and leave after one pass.
							// i stays 0, so the failure check after the loop is not triggered.
							Spring_n_Round(ref Para.n,Para.Head_L,Para.Head_R, Para.Round_n);
                            n = Add_Head_n(Para.n);
                            Clc_Fp(d, D);
                            break;
                        }
                        else
                        {
                            Clc_Fp(d, D);
                            // Coil count from stiffness. For example, G = 79000, d = 2, D = 16 and
                            // Fp = 1 give 79000·16 / (8·4096) ≈ 38.57 total coils before rounding.
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
                            var n1 = Sub_Head_n(n);
							Spring_n_Round(ref n1,Para.Head_L,Para.Head_R, Para.Round_n);
							n = Add_Head_n(n1);
                        }
                    }
                    else
                    {
                        if (Para.n > 0)
                        {
							Spring_n_Round(ref Para.n,Para.Head_L,Para.Head_R, Para.Round_n);
                            n = Add_Head_n(Para.n);
                            double d_new = 0;
                            // Solves d = (8·D³·n·Fp / G)^(1/4) repeatedly, because Fp shifts with
                            // d whenever F0 is being estimated. It stops when d changes by less
                            // than 0.01 mm.
                            while (true)
                            {
                                Clc_Fp(d, D);
                                d = Math.Pow(8 * Math.Pow(D, 3) * n * Para.Fp / Para.G, 1.0 / 4);
                                if (Math.Abs(d - d_new) < 0.01)
                                    break;
                                else
                                    d_new = d;
                            }
                            HelicalSpring.Spring_d_Round(ref d,Para.Round_d,Para.Round_d_Y);

                            Para.C =D / d;
                            Para.K = Calc_K(Para.C);
                            Clc_Fp(d, D);
							// The minimum diameter for stress is d_L = (8·K·F·D / (π·TaoP))^(1/3).
							// If the stiffness-based d is thinner, d is raised and Fp is
							// refreshed. In either case n is recomputed from d below, so the
							// returned n can differ from the one given.
							double d_L = Math.Pow(8 * Para.K * F * D / (Math.PI * Para.TaoP) , 1.0 / 3);
							if (d_L > d)
							{
								d = d_L;
                                HelicalSpring.Spring_d_Round(ref d, Para.Round_d, Para.Round_d_Y);
                                Para.C = D / d;
                                Para.K = Calc_K(Para.C);
                                Clc_Fp(d, D);
							}
							n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
							var n1 = Sub_Head_n(n);
							Spring_n_Round(ref n1,Para.Head_L,Para.Head_R, Para.Round_n);
							n = Add_Head_n(n1);
                        }
                        else
                        {
                            // Only D given: d comes from the stress formula and Set_C updates C
                            // from the rounded d. The loop repeats with the new K until Set_C
                            // leaves C unchanged.
                            double C_old = C;
                            while (true)
                            {
                                d = Math.Pow(8 * K * F * D / (Math.PI * Para.TaoP), 1.0 / 3);
                                HelicalSpring.Spring_d_Round(ref d,Para.Round_d,Para.Round_d_Y);
                                Set_C(ref C, d);
                                if (C == C_old)
                                    break;
                                C_old = C;
                                K = Calc_K(C);
                            }
                            Clc_Fp(d, D);
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
                            var n1 = Sub_Head_n(n);
							Spring_n_Round(ref n1,Para.Head_L,Para.Head_R, Para.Round_n);
							n = Add_Head_n(n1);
                        }
                    }
                }
                else
                {
                    if (Para.d > 0)
                    {
                        HelicalSpring.Spring_d_Round(ref d,Para.Round_d,Para.Round_d_Y);
                        if (Para.n > 0)
                        {
							Spring_n_Round(ref Para.n,Para.Head_L,Para.Head_R, Para.Round_n);
							n = Add_Head_n(Para.n);
                            double D_new = 0;
                            while (true)
                            {
                                Clc_Fp(d, D);
                                // D from stiffness, D = (G·d⁴ / (8·Fp·n))^(1/3). It repeats
                                // because Fp changes with D when F0 is estimated.
                                D = Math.Pow(Para.G * Math.Pow(d, 4) / (8 * Para.Fp * n), 1.0 / 3);
                                if (Math.Abs(D - D_new) < 0.01)
                                    break;
                                else
                                    D_new = D;
                            }
                            HelicalSpring.Spring_D_Round(ref D,Para.Round_D,Para.Round_D_Y);
                            Clc_Fp(d, D);
                        }
                        else
                        {
                            double C_old = C;
                            while (true)
                            {
                                // D from stress with d fixed, D = π·d³·TaoP / (8·K·F), followed by
                                // the same C convergence as above.
                                D = Math.Pow(d, 3) * Math.PI * Para.TaoP / (8 * K * F);
                                HelicalSpring.Spring_D_Round(ref D,Para.Round_D,Para.Round_D_Y);
                                Set_C(ref C, d);
                                if (C == C_old)
                                    break;
                                C_old = C;
                                K = Calc_K(C);
                            }
                            Clc_Fp(d, D);
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
							var n1 = Sub_Head_n(n);
							Spring_n_Round(ref n1,Para.Head_L,Para.Head_R, Para.Round_n);
							n = Add_Head_n(n1);
                        }
                    }
                    else
                    {
                        //初次计算设非标准旋绕比为C0

                        double C_old = C;
                        while (true)
                        {
                            // With no size given, substituting D = C·d into the stress formula
                            // gives d² = 8·K·C·F / (π·TaoP), so d can be found from C alone.
                            d = Math.Sqrt(8 * K * C * F / (Math.PI * Para.TaoP));
                            HelicalSpring.Spring_d_Round(ref d,Para.Round_d,Para.Round_d_Y);
                            Set_C(ref C, d);
                            if (C == C_old)
                                break;
                            C_old = C;
                            K = Calc_K(C);
                        }
                        // Once d is settled, D comes from the stiffness formula if n was given,
                        // and from stress otherwise.
                        if (Para.n > 0)
                        {
							Spring_n_Round(ref Para.n,Para.Head_L,Para.Head_R, Para.Round_n);
							n = Add_Head_n(Para.n);
                            double D_new = 0;
                            while (true)
                            {
                                Clc_Fp(d, D);
                                D = Math.Pow(Para.G * Math.Pow(d, 4) / (8 * Para.Fp * n), 1.0 / 3);
                                if (Math.Abs(D - D_new) < 0.01)
                                    break;
                                else
                                    D_new = D;
                            }
                            HelicalSpring.Spring_D_Round(ref D,Para.Round_D,Para.Round_D_Y);
                            Clc_Fp(d, D);
                        }
                        else
                        {

                            // C_old carries over from the d loop, so this loop ends as soon as
                            // Set_C returns the C already reached.
                            while (true)
                            {
                                D = Math.Pow(d, 3) * Math.PI * Para.TaoP / (8 * K * F);
                                HelicalSpring.Spring_D_Round(ref D,Para.Round_D,Para.Round_D_Y);
                                Set_C(ref C, d);
                                if (C == C_old)
                                    break;
                                C_old = C;
                                K = Calc_K(C);
                            }
                            Clc_Fp(d, D);
                            n = Para.G * Math.Pow(d, 4) / (8 * Para.Fp * Math.Pow(D, 3));
							var n1 = Sub_Head_n(n);
							Spring_n_Round(ref n1,Para.Head_L,Para.Head_R, Para.Round_n);
							n = Add_Head_n(n1);
                        }
                    }
                }
                // The first pass has no previous values to compare against, so convergence is
                // tested only from the second pass on.
                if (i > 0)
                {
                    if (Math.Abs(D_Old - D) < 0.01 && Math.Abs(d_Old - d) < 0.01 && Math.Abs(n_Old - n) < 0.01)
                        break;
                }
                D_Old = D;
                d_Old = d;
                n_Old = n;
                i++;
            } while (i != 1000);      
            // After 1000 passes without convergence, a message box is shown and Para's d, D and n
            // are not written. G, E, Rm and TaoP have already been changed.
            if (i == 1000)
            {
                MessageBox.Show("迭代达到最大次数1000，计算失败！！！", "警告");
                return false;
            }
            // Rounding is applied again on the stored sizes, and n is turned back into an active
            // count before it is stored.
            Para.D = D;
            Para.d = d;
			HelicalSpring.Spring_D_Round(ref Para.D,Para.Round_D,Para.Round_D_Y);
			HelicalSpring.Spring_d_Round(ref Para.d,Para.Round_d,Para.Round_d_Y);
			var n2 = Sub_Head_n(n);
			Spring_n_Round(ref n2,Para.Head_L,Para.Head_R, Para.Round_n);
			Para.n = n2;
            return true;
        }

        /// <summary>
        /// Order matters: the inputs are checked, sizes are solved for the scaled maximum load F,
        /// and every later value is derived from the final rounded d, D and n. Returns false only
        /// when Check_Para or TryCalc fails. Later problems are reported in INFO only.
        /// </summary>
        public bool Calculation()
        {
            if (Check_Para() == false) //参数不符合要求
                return false;
            
            double F = Para.F2 * 参数设置.lamda1;//最大工作载荷乘以增加系数
            if (TryCalc(F) == false)           //计算并设置参数
                return false;

            Para.C = Para.D / Para.d;    //旋绕比
            Para.K = Calc_K(Para.C);
            Para.D1 = Para.D - Para.d;   //弹簧内径
            Para.D2 = Para.D + Para.d;   //弹簧外径
            Para.t = Para.d + Para.Delta;   //螺距
            // Helix angle in degrees from pitch over mean circumference. For example, t = 2 and D
            // = 16 give atan(2 / 50.27) ≈ 2.28°.
            Para.Alpha = Math.Atan(Para.t / (Math.PI * Para.D)) * 180 / Math.PI;//螺旋角
            double n = Add_Head_n(Para.n);
            // The target stiffness is replaced by the real stiffness of the final rounded sizes,
            // using the total count with end coils. Multiplying by n cancels it, so Fdp is the
            // stiffness of a single coil.
            Para.Fp = Para.G * Math.Pow(Para.d, 4) / (8 * Math.Pow(Para.D, 3) * n);
            //计算钩环弹簧
            Para.Fdp = Para.Fp * n;

			// These two checks only add warnings, and the calculation continues.
			if ((Para.Head_L == 7 || Para.Head_L == 8 || Para.Head_R == 7 || Para.Head_R == 8)	)
			{
				if (Para.De >= Para.D)
					Para.INFO += "弹簧末端中径应小于弹簧中径！" + Environment.NewLine;
			}
			if ((Para.Head_L == 7 || Para.Head_L == 8 || Para.Head_R == 7 || Para.Head_R == 8))
			{
				// A case-7 end needs nl·d (nr·d on the right) ≥ (D−De)/2, otherwise the square root
				// in its free-length term is NaN.
				if ((Para.Head_L == 7 || Para.Head_L == 8) && Para.nl * Para.d < (Para.D - Para.De) / 2 || (Para.Head_R == 7 || Para.Head_R == 8) && Para.nr * Para.d < (Para.D - Para.De) / 2)
					Para.INFO += "弹簧末端中径和无效圈数与弹簧中径不匹配！" + Environment.NewLine;
			}
            // An end diameter left at 0 defaults to D, which the type 8 length terms use.
            if (Para.Head_L == 7 || Para.Head_L == 8)
            {
    			if(Para.Dl == 0)
    				Para.Dl = Para.D;
            }
            if (Para.Head_R == 7 || Para.Head_R == 8)
            {
    			if(Para.Dr == 0)
    				Para.Dr = Para.D;
            }
            // H0 gets a left-end term here and a right-end term added in the next switch. With
            // type 0 at both ends, H0 = (n+1)·d + D1, so n = 10, d = 2 and D1 = 14 give 36. An end
            // type outside 0–8 contributes nothing.
            switch (Para.Head_L)
            {
                case 0:
                    Para.n1 = Para.n;
                    Para.H0 = (Para.n + 0.5) * Para.d + Para.D1 / 2;
                    break;
                case 1:
                    Para.n1 = Para.n;
                    Para.H0 = (Para.n + 0.5) * Para.d + Para.D1 / 2 + Para.Ll;
                    break;
                case 2:
                    Para.n1 = Para.n;
                    Para.H0 = (Para.n + 0.5) * Para.d + Para.D1;
                    break;
                case 3:
                    Para.n1 = Para.n;
                    Para.H0 = (Para.n + 0.75) * Para.d + Para.D1 / 2 + Para.Ll;
                    break;
                case 4:
                    Para.n1 = Para.n;
                    Para.H0 = (Para.n + 0.75) * Para.d + Para.D1;
                    break;
                case 5:
                    Para.n1 = Para.n;
                    Para.H0 = (Para.n + 0.75) * Para.d + Para.D1;
                    break;
                case 6:
                    // For types 6 and 7, the end coils nl count toward n1, the coil total used for
                    // wire length. Other types keep n1 = n.
                    Para.n1 = Para.n + Para.nl;
                    Para.H0 = (Para.n1) * Para.d;
                    break;
                case 7:
                    Para.n1 = Para.n + Para.nl;
                    Para.H0 = (Para.n + 0.5) * Para.d + 
                              Math.Sqrt(Math.Pow(Para.nl * Para.d, 2) - Math.Pow((Para.D - Para.De) / 2, 2));
                    break;
                case 8:
                    Para.n1 = Para.n;
                    Para.H0 = (Para.n + 0.5) * Para.d + Para.Ll + Para.Dl;
                    break;
            }
            switch (Para.Head_R)
            {
                case 0:
					Para.H0 += 0.5 * Para.d + Para.D1 / 2;
					break;
				case 1:
					Para.H0 += 0.5 * Para.d + Para.D1 / 2 + Para.Lr;
					break;
				case 2:
					Para.H0 += 0.5 * Para.d + Para.D1;
					break;
				case 3:
					Para.H0 += 0.75 * Para.d + Para.D1 / 2 + Para.Lr;
					break;
				case 4:
					Para.H0 += 0.75 * Para.d + Para.D1;
					break;
				case 5:
					Para.H0 += 0.75 * Para.d + Para.D1 ;
					break;
				case 6:
					// The right end coils nr join n1 here. That is why the wire length switch
					// below adds no extra term for a right end of type 6.
					Para.n1 += Para.nr;
					Para.H0 += Para.nr * Para.d;
					break;
				case 7:
					Para.n1 += Para.nr;
					Para.H0 += 0.5 * Para.d + Math.Sqrt(Math.Pow(Para.nr * Para.d, 2) - 
						Math.Pow((Para.D - Para.De) / 2, 2));
					break;
				case 8:
					Para.H0 +=  0.5 * Para.d + Para.Lr + Para.Dr;
					break;					
            }			
			// H0 is rounded only when F0 is not being derived, because with isF0 set F0 is worked
			// out from H0 below.
			if (!Para.isF0) HelicalSpring.Spring_H0_Round(ref Para.H0, Para.Round_H0);
			//sum of coil length
			switch(Para.Head_L)
			{
				// Wire length L is the helix length π·D·n1 / cos(Alpha) plus a length for the left
				// end type. For example, D = 16, n1 = 10 and Alpha ≈ 2.28° give about 503.1, and
				// type 0 adds π·16/2 ≈ 25.1.
				case 0:
					Para.L = Math.PI * Para.D * Para.n1 / Math.Cos(Para.Alpha * Math.PI / 180)
						+ Math.PI * Para.D / 2;
					break;
				case 1:
					Para.L = Math.PI * Para.D * Para.n1 / Math.Cos(Para.Alpha * Math.PI / 180) 
						+ Math.PI * Para.D / 2 +Para.Ll;
					break;
				case 2:
					Para.L = Math.PI * Para.D * Para.n1 / Math.Cos(Para.Alpha * Math.PI / 180) 
						+ Math.PI * Para.D;
					break;
				case 3:
					Para.L = Math.PI * Para.D * (Para.n1 + 0.25) / Math.Cos(Para.Alpha * Math.PI / 180) 
						+ Math.PI * Para.D / 2 + Para.Ll;
					break;
				case 4:
					Para.L = Math.PI * Para.D * (Para.n1 + 0.25) / Math.Cos(Para.Alpha * Math.PI / 180) 
						+ Math.PI * Para.D;
					break;
				case 5:
					Para.L = Math.PI * Para.D * Para.n1 / Math.Cos(Para.Alpha * Math.PI / 180)
						+ Math.PI * Para.D;
					break;
				case 6:
					Para.L = Math.PI * Para.D * Para.n1 / Math.Cos(Para.Alpha * Math.PI / 180);
					break;
             	case 7:
					Para.L = Math.PI * Para.D * Para.n1 / Math.Cos(Para.Alpha * Math.PI / 180)
						+ (Para.nl * Para.De + Para.De - Para.D);
					break;
             	case 8:
					Para.L = Math.PI * Para.D * Para.n1 / Math.Cos(Para.Alpha * Math.PI / 180)
						+ Para.Ll + Math.PI * Para.Dl;
					break;					
			}
			switch(Para.Head_R)
            {
                case 0:
					Para.L +=  Math.PI * Para.D / 2;
					break;
				case 1:
					Para.L += Math.PI * Para.D / 2 + Para.Lr;
					break;
				case 2:
					Para.L += Math.PI * Para.D;
					break;
                case 3:
					Para.L += Math.PI * Para.D * 0.25 / Math.Cos(Para.Alpha * Math.PI / 180) 
						+ Math.PI * Para.D / 2 + Para.Lr;
					break;
				case 4:
					Para.L += Math.PI * Para.D * 0.25 / Math.Cos(Para.Alpha * Math.PI / 180) 
						+ Math.PI * Para.D;
					break;
				case 5:
					Para.L += Math.PI * Para.D;
					break;
             	case 7:
					Para.L += Para.nr * Para.De + Para.De - Para.D;
					break;
             	case 8:
					Para.L += Para.Lr + Math.PI * Para.Dr;
					break;					
			}            

            // F0 is preferably back-solved from a working point that lies beyond the free length.
            // For example, F1 = 30, Fp = 2, H1 = 46 and H0 = 36 give F0 = 10. Failing that, F2
            // with H2 is tried, then F2 − Fp·h. If F0 is still zero, it is estimated with the same
            // formula as in Clc_Fp, since D·C = D²/d.
            if (Para.isF0)
            {
                if (Para.F1 > 0)
                {
                    if (Para.H1 > Para.H0)
                        Para.F0 = Para.F1 - Para.Fp * (Para.H1 - Para.H0);
                    else
                    {
                        if (Para.F2 > 0)
                        {
                            if (Para.H2 > Para.H0)
                                Para.F0 = Para.F2 - Para.Fp * (Para.H2 - Para.H0);
                            else
                            {
                                if (Para.F0 == 0)
                                    Para.F0 = Math.Round(Math.PI * Math.Pow(Para.d, 3) * Para.G / (8 * 材料数据.ESP0K * Para.D * Para.C), 2);
                            }
                        }
                        else
                        {
                            if (Para.F0 == 0)
                                Para.F0 = Math.Round(Math.PI * Math.Pow(Para.d, 3) * Para.G / (8 * 材料数据.ESP0K * Para.D * Para.C), 2);
                        }
                    }

                }
                else
                {
                    if (Para.F2 > 0)
                    {
                        if (Para.H2 > Para.H0)
                            Para.F0 = Para.F2 - Para.Fp * (Para.H2 - Para.H0);
                        else
                        {
                            if (Para.h > 0)
                                Para.F0 = Para.F2 - Para.Fp * Para.h;
                            else
                            {
                                if (Para.F0 == 0)
                                    Para.F0 = Math.Round(Math.PI * Math.Pow(Para.d, 3) * Para.G / (8 * 材料数据.ESP0K * Para.D * Para.C), 2);
                            }
                        }
                    }
                    else
                    {
                        if (Para.F0 == 0)
                            Para.F0 = Math.Round(Math.PI * Math.Pow(Para.d, 3) * Para.G / (8 * 材料数据.ESP0K * Para.D * Para.C), 2);
                    }

                }
            }
            // A given H2 beyond the free length overrides any given F2, which is recomputed from
            // it. Otherwise H2 is derived from F2. If neither works, only warnings are added and
            // S2 keeps its previous value.
            if (Para.H2 > Para.H0)
            {
                Para.S2 = Para.H2 - Para.H0;
                Para.F2 = Para.F0 + Para.S2 * Para.Fp;
            }
            else
            {
                if (Para.F2 > Para.F0)
                {
                    Para.S2 = (Para.F2 - Para.F0) / Para.Fp;
                    Para.H2 = Para.H0 + Para.S2;
                }
                else
                {
                    if (Para.H2 > 0)
                        Para.INFO += "最大工作载荷长度应大于自由长度！" + Environment.NewLine;
                    if (Para.F2 > 0)
                        Para.INFO += "最大工作载荷应大于初拉力！" + Environment.NewLine;
                }
                
            }
            // Uses ≥, so H1 equal to H0 gives S1 = 0 and F1 = F0.
            if (Para.H1 >= Para.H0)
            {
                Para.S1 = Para.H1 - Para.H0;
                Para.F1 = Para.F0 + Para.S1 * Para.Fp;
            }
            else
            {
                if (Para.F1 >= Para.F0)
                {
                    Para.S1 = (Para.F1 - Para.F0) / Para.Fp;
                    Para.H1 = Para.H0 + Para.S1;
                }
                else
                {
                    if (Para.H1 > 0)
                        Para.INFO += "最小工作载荷长度应大于自由长度！" + Environment.NewLine;
                    if (Para.F1 > 0)
                        Para.INFO += "最小工作载荷应大于初拉力！" + Environment.NewLine;
                }
                
            }
            // The stroke is recomputed from the final deflections, so it reflects any loads or
            // lengths overwritten above.
            Para.h = Para.S2 - Para.S1;
            //弹簧形成初拉力时的最大应力值
            if (Para.isF0)
                Para.Tao0 = 8 * Para.K * Para.D * Para.F0 / (Math.PI * Math.Pow(Para.d, 3));               

            //   静载时弹簧最大许用扭转切应力
            Para.TaoS = 材料数据.FindTaoS("ES",Para.Material, Para.d) * Para.Rm;

            //   静载时弹簧许用最大载荷
            Para.Fs = Math.PI * Para.TaoS * Math.Pow(Para.d, 3) / (8 * Para.K * Para.D);

            //   静载时弹簧许用最大变形量
            Para.Ss = (Para.Fs - Para.F0) / Para.Fp;

            //   静载时弹簧许用最大高度  
            Para.Hs = Para.H0 + Para.Ss;

            //   压并时弹簧扭转切应力
            switch (Para.LoadType)
            {
                // Each load class sets the stress limit as a multiple of TaoP, together with the
                // test load Fj. A LoadType outside 1–3 leaves both fields unchanged.
                case 3: //Ⅰ类载荷
                    Para.TaoJ = 1.67 * Para.TaoP;
                    Para.Fj = 0;
                    break;
                case 2://Ⅱ类载荷
                    Para.TaoJ = 1.25 * Para.TaoP;
                    Para.Fj = 1.25 * Para.F2;
                    break;
                case 1://Ⅲ类载荷
                    Para.TaoJ = 1.12 * Para.TaoP;
                    Para.Fj = Para.F2;
                    break;
            }
            // For load class 3, Fj is 0, so the test deflection and length are reported as 0
            // instead of being computed.
            if (Para.Fj > 0)
            {
                Para.Sj = (Para.Fj - Para.F0) / Para.Fp;
                Para.Hj = Para.H0 + Para.Sj;
            }
            else
            {
                Para.Sj=0;
                Para.Hj = 0;
            }
            

            //形成初拉力所需功
            Para.W2 = (Para.F2 + Para.F0) * Para.S2 / 2;

            //弹簧钢丝横截面积 mm2
            Para.S = Math.PI * Math.Pow(Para.d, 2) / 4;
            //弹簧钢丝体积 mm3
            Para.V = Para.S * Para.L;
            //质量
            Para.m = Para.V * Para.Rou / 1000;

            //强度核算
            Strength_Check();
            //参数核查
            Check();
            return true;
        }

        /// <summary>
        /// Does nothing when neither working load is set. The fatigue factor is worked out only
        /// when F1 is given, while the static factor is worked out whenever this method gets past
        /// the first check.
        /// </summary>
        private void Strength_Check()
        {
            if (Para.F2 == 0 && Para.F1 == 0)
                return;
            Para.Tao2 = 8 * Para.K * Para.D * Para.F2 / (Math.PI * Math.Pow(Para.d, 3));
            Para.Gama2 = Para.Tao2 / Para.Rm;
            if (Para.F1 > 0)
            {
                double Tao_Lim=0;                
                // The fatigue limit is a fraction of Rm chosen by Cycle. For Cycle 0, the fraction
                // is lower when the material type name contains either listed substring. Any other
                // Cycle leaves the limit at 0.
                switch (Para.Cycle)
                {
                    case 0:   //无限
                        if (材料数据.MaterialType[Para.Material].IndexOf("不锈")!=-1 || 材料数据.MaterialType[Para.Material].IndexOf("硅青铜")!=-1)
                            Tao_Lim = 0.35 * Para.Rm;
                        else
                            Tao_Lim = 0.45 * Para.Rm;
                        break;
                    case 1:
                        Tao_Lim = 0.35 * Para.Rm;
                        break;
                    case 2:
                        Tao_Lim = 0.32 * Para.Rm;
                        break;
                    case 3:
                        Tao_Lim = 0.3 * Para.Rm;
                        break;
                }
                Para.Tao1 = 8 * Para.K * Para.D * Para.F1 / (Math.PI * Math.Pow(Para.d, 3));
                Para.Gama1 = Para.Tao1 / Para.Rm;
                Para.Life = CalcLife(Para.Gama1, Para.Gama2);
                //计算交变系数
                Para.Gama = Para.Tao1 / Para.Tao2;
                //计算疲劳强度安全系数
                double Sp = (Tao_Lim+0.75*Para.Tao1)/Para.Tao2;
                if (Sp >= 1.1)
                    Para.Sp = string.Format("满足:{0:F2}>(1.1～1.3)",Sp);
                else
                {
                    Para.Sp = string.Format("不满足:{0:F2}<(1.1～1.3)", Sp);
                    Para.INFO += "疲劳安全系数不满足" + Environment.NewLine;
                }
            }
            //计算静强度安全系数
            double Tao_LimJ;
            // The static limit is 0.51·Rm when the material type name contains the listed
            // substring, and 0.42·Rm otherwise. It is divided by the stress at F2, or by the
            // stress at F1 when F2 is zero.
            if (材料数据.MaterialType[Para.Material].IndexOf("硅锰") != -1)
                Tao_LimJ = 0.51 * Para.Rm;
            else
                Tao_LimJ = 0.42 * Para.Rm;
            double Sj;
            if (Para.F2 > 0)
                Sj = Tao_LimJ / Para.Tao2;
            else
                Sj = Tao_LimJ / Para.Tao1;

            if (Sj >= 1.1)
                Para.Sj1 = string.Format("满足:{0:F2}>(1.1～1.3)", Sj);
            else
            {
                Para.Sj1 = string.Format("不满足:{0:F2}<(1.1～1.3)", Sj);
                Para.INFO += "静安全系数不满足！" + Environment.NewLine;
            }

            // Both extra factors are formed only when all four of R1–R4 are positive. They are
            // reported as text, and no pass or fail check is applied.
            if (Para.R1 > 0 && Para.R2 > 0 && Para.R3 > 0 && Para.R4 > 0)
            {
                double Sg = 16 * Para.F2 * Para.D * Para.R1 / (Math.PI * Math.Pow(Para.d, 3) * Para.R2) / (0.5 * Para.Rm);
                double St = 8 * Para.F2 * Para.D * Para.R3 / (Math.PI * Math.Pow(Para.d, 3) * Para.R4) / Para.TaoP;
                Para.Sg = string.Format("Sσ={0:F2},Sτ={1:F2}", Sg, St);
            }
        }

        /// <summary>
        /// Only appends warnings. It neither changes the design nor returns a result.
        /// </summary>
        private void Check()
        {
            if (Para.n < 3)
                Para.INFO += "弹簧有效圈数一般不少于3圈，最少不少于2圈！" + Environment.NewLine;

            if (Para.F2 > 0)
            {
                // Loads are expressed as fractions of the static allowable load Fs, rounded half
                // away from zero. For example, F1 = 40, F2 = 160 and Fs = 200 give 0.20 and 0.80,
                // both accepted because the limits are tested strictly.
                double a = Math.Round(Para.F1 / Para.Fs, 2, MidpointRounding.AwayFromZero);
                double b = Math.Round(Para.F2 / Para.Fs, 2, MidpointRounding.AwayFromZero);
                Para.Rw = string.Format("{0:F2}～{1:F2}", a, b);
                if (Para.F1 > 0)
                {
                    if (a < 0.2 || b > 0.8)
                        Para.INFO += "弹簧工作时不在稳定范围：0.2Fs<F1,F2<0.8Fs！" + Environment.NewLine;
                }
                else
                {
                    // Without F1, only the F2 ratio is checked against both bounds.
                    if (b < 0.2 || b > 0.8)
                        Para.INFO += "弹簧工作时不在稳定范围：0.2Fs<F1,F2<0.8Fs！" + Environment.NewLine;
                }
            }
            // Check_C's text is appended only when it is non-empty.
            string strC = Check_C(Para.d, Para.C);
            if (strC.Length > 0)
                Para.INFO += strC + Environment.NewLine;
        }
        }
}
