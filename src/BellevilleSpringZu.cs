/*
 * Sizes and evaluates a stack of disc springs made of n discs nested in parallel per group and i
 * groups set in series. Calculation first normalizes the working loads F1/F2 and deflections
 * S1/S2. It then either searches standard size tables through one of the AutoSize methods, or
 * computes the given disc and derives n and i from F2 and S2 when both are zero. CalcPara scales
 * the single-disc results by n, i and the friction factors to give height, flattening load, work,
 * life, stresses and curve data. CalcK must rerun after Para.BS_Para changes, and Friction after
 * Para.n changes, because the force, deflection and stress helpers read the cached K1–K4, temp1,
 * temp2, fl and ful.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace 弹簧设计
{
    /// <summary>
    /// Works on one BSZ_Parameters object in place: every result, including error text in
    /// Para.INFO, is written back into Para rather than returned.
    /// </summary>
    public class BellevilleSpringZu
    {
        /// <summary>
        /// Input and output record; the caller's object is changed by Calculation, and the AutoSize
        /// methods overwrite its size, n and i while searching.
        /// </summary>
        public BSZ_Parameters Para;
        /// <summary>
        /// Coefficients set by CalcK; K1 to K3 depend only on Para.BS_Para.C, and K4 also on tp, t
        /// and H0.
        /// </summary>
        private double K1;
        private double K2;
        private double K3;
        /// <summary>
        /// Equals 1 unless Para.BS_Para.Head is set, so plain discs drop it out of every formula.
        /// </summary>
        private double K4;
        /// <summary>
        /// Force factor 4·E·tp³·K4² computed by CalcK; it is stale if read before CalcK runs for
        /// the current disc.
        /// </summary>
        private double temp1;
        /// <summary>
        /// Shared denominator (1−Nu²)·K1·D² used by force, stress and work formulas.
        /// </summary>
        private double temp2;
        /// <summary>
        /// Buffer for the five stresses from CalcSigma: index 0 is σOM and 1–4 are σⅠ–σⅣ. Each call
        /// overwrites it, so values must be copied out before the next call.
        /// </summary>
        private double[] Sigma = new double[5];
        /// <summary>
        /// Only stores the reference; nothing is computed until Calculation.
        /// </summary>
        public BellevilleSpringZu(BSZ_Parameters para)
        {
            Para = para;
        }
        #region     计算前的准备

        /// <summary>
        /// 进行工作参数的检查，看是否输入了某个变形或载荷的下限，并将正确的输入赋给上限
        /// </summary>
        private void Check_Para()
        {
            // When no upper value is given, a lower one is promoted: F1=500, F2=0, S1=0, S2=0
            // becomes F2=500, F1=0. Later code treats F2 and S2 as the governing working point.
            if(0==Para.F2 && 0==Para.S2)
            {
                if(Para.F1>0)
                {
                    Para.F2=Para.F1;
                    Para.F1=0;
                }
                if(Para.S1>0)
                {
                    Para.S2=Para.S1;
                    Para.S1=0;
                }
            }
            // When both loads are positive and out of order, the pair goes through Const.Swap so
            // that F1 is the smaller one, for example F1=800, F2=300.
            if (Para.F1 > 0 && Para.F2 > 0 && Para.F1 > Para.F2)
            {
                Const.Swap(ref Para.F1, ref Para.F2);
            }
            if (Para.S1 > 0 && Para.S2 > 0 && Para.S1 > Para.S2)
            {
                Const.Swap(ref Para.S1, ref Para.S2);
            }
        }
        /// <summary>
        /// 判断计算出的精度是否合格
        /// </summary>
        /// <param name="Precision"></param>
        /// <returns>true为合格，false为不合格</returns>
        private bool PrecisionQualified(double Precision=0.03)
        {
            // Relative error between the stack load recomputed at S2 and the requested F2. For
            // example, F2=1000 and a computed 1025 give 0.025, which passes the default 0.03.
            // Para.n, Para.i, fl and CalcK must already match the candidate disc.
            if(Math.Abs(CalcF_By_S(Para.S2, true)-Para.F2)/Para.F2<= Precision) 
                return true;
            else 
                return false;
        }
        #endregion

        #region     两个自动计算碟簧Para.BS_Para尺寸的方法

        #region Para.method=False
        /// <summary>
        /// 不使用叠合片数Para.n和对合数Para.i进行寻找碟簧尺寸
        /// <para>作为参数传进来的数组是动态申请出来的，如果有结果，建议有赋值的数组一直保存下来，供下次使用</para>
        /// </summary>
        /// <param name="D">外径D</param>
        /// <param name="d">内径d</param>
        /// <param name="t">厚度t</param>
        /// <param name="tp">厚度tp</param>
        /// <param name="H0">高度H0</param>
        /// <param name="DMax">最大外径</param>
        /// <param name="dMax">最大内径</param>
        /// <param name="n">叠合片数</param>
        /// <param name="m">对合数</param>
        /// <returns></returns>
        private bool AutoSize1(double[] D, double[] d, double[] t, double[] tp, double[] H0, double DMax, double dMax,int n,int m)
        {
            // Set either when a candidate is accepted or when the search is abandoned; it lets one
            // flag leave all three loops.
            bool Break = false;//跳出两层for循环，分别用两个bool变量也行，不过为了方便就用的这个这
            bool AutoSizeSuccess = false;
            // Count is the number of sizes; t, tp and H0 hold three thickness variants per size,
            // so entry p of size j is at j*3+p.
            int Count = D.Length;
            // Each entry of 参数设置.BSZ_Precision is tried in array order as the tolerance for
            // PrecisionQualified, and the whole table is rescanned for each one.
            for (int Pre = 0; Pre < 参数设置.BSZ_Precision.Length; Pre++)
            {
                for (int i = 0; i < Count; i++)
                {
                    // j runs from the last table entry down to the first.
                    int j=Count - i - 1;//从大碟簧开始算
                    //从大到小取值
                    Para.BS_Para.D = D[j];
                    Para.BS_Para.d = d[j];
                    // The limits are double.MaxValue when the user gave no D or d, so only
                    // user-supplied bounds filter here.
                    if (Para.BS_Para.D > DMax || Para.BS_Para.d > dMax) continue;

                    for (int p = 0; p <3; p++)
                    {
                        Para.BS_Para.t = t[j * 3 + p];//每个类型通常是对应三个厚度
                        Para.BS_Para.tp = tp[j * 3 + p];
                        // When Head is required and this variant has no tp: for a later variant
                        // only the rest of this size is skipped, but for the first variant Break
                        // is set, which ends the whole search with AutoSizeSuccess still false.
                        if (Para.Head && tp[j * 3 + p] <= 0)//开了锥坯,如果还搜不到，就换个系列吧
                        {
                            //开了锥坯，却搜到不厚度相等的碟簧，肯定不行啊
                            if (0 != p) break;
                            else
                            {
                                Break = true;
                                break;
                            }
                        }

                        // The Head flag follows the table: a positive tp marks the variant as
                        // having a tp value.
                        if (Para.BS_Para.tp > 0) Para.BS_Para.Head = true;
                        else Para.BS_Para.Head = false;
                        Para.BS_Para.H0 = H0[j * 3 + p];

                        //这样方法的先进行预计算
                        BellevilleSpring BS_Temp = new BellevilleSpring(Para.BS_Para);
                        // The candidate is only considered when the single-disc BellevilleSpring
                        // calculation returns true; its Para then supplies F75, h, hp and Fc.
                        if (BS_Temp.Calculation())
                        {
                            // Parallel count from the required load. F2=12000 and F75=4000 give
                            // 12000/(4000·1.15)=2.61, so n=3.
                            Para.n = (int)Math.Ceiling(Para.F2 / (BS_Temp.Para.F75 * 1.15));
                            // fl and ful depend on n, so they are refreshed before CalcS_By_F
                            // divides by n·fl.
                            Friction();
                            if (Para.n <= n)//叠合数可以的前提下
                            {
                                // The candidate is copied into Para before CalcK because CalcK and
                                // the force formulas read Para.BS_Para.
                                Para.BS_Para=BS_Temp.Para;
                                CalcK();
                                // CalcS_By_F with SingleBellevilleSpring=true returns one group's
                                // deflection at F2, so S2=6 with 1.4 per group gives
                                // i=ceil(4.29)=5.
                                Para.i = (int)Math.Ceiling(Para.S2 / CalcS_By_F(Para.F2, true, true));
                                if (Para.i <= m)//对合数可以的前提下
                                {
                                    //对合数和叠合数都可以的话，再判断有铲平还是有余量
                                    double res=Para.S2 / (Para.BS_Para.h * Para.i);
                                    // res is the total deflection as a fraction of i·h. S2=6, h=2,
                                    // i=5 give 0.6, which lies inside the accepted 0.4–0.75 band.
                                    if (res >= 0.4 && res <= 0.75 && PrecisionQualified(参数设置.BSZ_Precision[Pre]))
                                    {
                                        // The first candidate that fits is kept. Para already
                                        // holds its BS_Para, n, i, fl and K values, so nothing is
                                        // recomputed.
                                        AutoSizeSuccess = true;
                                        Break = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (Break) break;                    
                }
                if (Break) break;
            }
            // On false, Para still carries whatever the last tried candidate wrote into BS_Para,
            // n, i, fl and ful.
            return AutoSizeSuccess;
        }
        /// <summary>
        /// 串联系列，自定义弹簧由于难度大，不执行这个方法
        /// <para>联系列的n通常从3开始</para>
        /// </summary>
        /// <param name="DMax"></param>
        /// <param name="dMax"></param>
        /// <returns></returns>
        private bool AutoSize2(double[] D, double[] d, double[] t, double[] tp, double[] H0, double DMax, double dMax, int n, int m)
        {
            // Same first-fit search as AutoSize1, but each size has a single thickness, so t, tp
            // and H0 are indexed by j directly.
            bool Break = false;
            bool AutoSizeSuccess = false;
            int Count = D.Length;
            for (int Pre = 0; Pre < 参数设置.BSZ_Precision.Length; Pre++)
            {
                for (int i = 0; i < Count; i++)
                {
                    int j = Count - i - 1;//从大碟簧开始算
                                          //从大到小取值
                    Para.BS_Para.D = D[j];
                    Para.BS_Para.d = d[j];
                    if (Para.BS_Para.D > DMax || Para.BS_Para.d > dMax) continue;
                    Para.BS_Para.t = t[j ];
                    Para.BS_Para.tp = tp[j];
                    // This break leaves the size loop only; Break is not set, so the next
                    // tolerance entry restarts the scan from the largest size.
                    if (Para.Head && tp[j] <= 0)//开了锥坯,但是那样的碟簧没有厚度相等的
                    {
                        break;
                    }

                    if (Para.BS_Para.tp > 0) Para.BS_Para.Head = true;
                    else Para.BS_Para.Head = false;
                    Para.BS_Para.H0 = H0[j ];
                    BellevilleSpring BS_Temp = new BellevilleSpring(Para.BS_Para);
                    if (BS_Temp.Calculation())
                    {
                        Para.n = (int)Math.Ceiling(Para.F2 / (BS_Temp.Para.F75 * 1.15));
                        Friction();
                        if (Para.n <= n)//叠合数可以的前提下
                        {
                            //串联系列这个值更大
                            Para.BS_Para = BS_Temp.Para;
                            CalcK();
                            Para.i = (int)Math.Ceiling(Para.S2 / CalcS_By_F(Para.F2, true, true));
                            if (Para.i <= m)//对合数可以的前提下
                            {
                                //对合数和叠合数都可以的话，再判断有铲平还是有余量
                                double res = Para.S2 / (Para.BS_Para.h * Para.i);
                                if (res >= 0.4 && res <= 0.75 && PrecisionQualified(参数设置.BSZ_Precision[Pre]))
                                {
                                    AutoSizeSuccess = true;
                                    Break = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Break is set only on success here, so this check stops the tolerance loop after
                // a hit.
                if (Break) break;
            }
            return AutoSizeSuccess;
        }
        #endregion

        #region Para.Method=True
        /// <summary>
        /// 使用叠合片数n和对合数i进行寻找碟簧尺寸
        /// </summary>
        /// <param name="D">外径D</param>
        /// <param name="d">内径d</param>
        /// <param name="t">厚度t</param>
        /// <param name="tp">厚度tp</param>
        /// <param name="H0">高度H0</param>
        /// <param name="DMax">最大外径</param>
        /// <param name="dMax">最大内径</param>
        /// <param name="n">叠合片数</param>
        /// <param name="m">对合数</param>
        /// <returns></returns>
        private bool AutoSize11(double[] D, double[] d, double[] t, double[] tp, double[] H0, double DMax, double dMax, int n, int m)
        {
            // Unlike AutoSize1, every qualifying candidate of the current tolerance pass is
            // collected, and the one with the largest res is kept.
            bool BreakFor = false;//跳出两层for循环，分别用两个bool变量也行，不过为了方便就用的这个这
            int Count = D.Length;
            // Parallel lists: ParaS[k] is the candidate disc and ress[k] its deflection ratio.
            List<BS_Parameters> ParaS = new List<BS_Parameters>();
            List<double> ress = new List<double>();
            bool AutoSizeSuccess = false;
            for (int Pre = 0; Pre < 参数设置.BSZ_Precision.Length; Pre++)
            {
                for (int i = 0; i < Count; i++)
                {
                    int j = Count - i - 1;//从大碟簧开始算
                                          //从大到小取值
                    Para.BS_Para.D = D[j];
                    Para.BS_Para.d = d[j];
                    if (Para.BS_Para.D > DMax || Para.BS_Para.d > dMax) continue;

                    for (int p = 0; p < 3; p++)
                    {
                        Para.BS_Para.t = t[j * 3 + p];//每个类型通常是对应三个厚度
                        Para.BS_Para.tp = tp[j * 3 + p];
                        if (Para.Head && tp[j * 3 + p] <= 0)//开了锥坯，如果还搜不到，就换个系列吧
                        {
                            if (0 != p) break;//开了锥坯，却搜不到碟簧，肯定不行啊
                            else
                            {
                                BreakFor = true;
                                break;
                            }
                        }

                        if (Para.BS_Para.tp > 0) Para.BS_Para.Head = true;
                        else Para.BS_Para.Head = false;
                        Para.BS_Para.H0 = H0[j * 3 + p];

                        //这样方法的先进行预计算
                        BellevilleSpring BS_Temp = new BellevilleSpring(Para.BS_Para);
                        if (BS_Temp.Calculation())
                        {
                            Para.n = (int)Math.Ceiling(Para.F2 / (BS_Temp.Para.F75 * 1.15));
                            Friction();
                            if (Para.n <= n)//叠合数可以的前提下
                            {
                                Para.BS_Para=BS_Temp.Para;
                                CalcK();
                                Para.i = (int)Math.Ceiling(Para.S2 / CalcS_By_F(Para.F2, true, true));
                                if (Para.i <= m)//对合数可以的前提下
                                {
                                    //对合数和叠合数都可以的话，再判断有铲平还是有余量
                                    double res=Para.S2 / (Para.BS_Para.h * Para.i);
                                    if (res >= 0.4 && res <= 0.75 && PrecisionQualified(参数设置.BSZ_Precision[Pre]))
                                    {
                                        // The candidate is recorded and the scan continues; Para
                                        // is overwritten by later candidates, which is why the
                                        // winner is recomputed after the loops.
                                        ParaS.Add(BS_Temp.Para);
                                        ress.Add(res);
                                    }
                                }
                            }
                        }
                    }
                    if (BreakFor) break;
                }
                // Looser tolerance entries are tried only when the current pass found nothing.
                if (ParaS.Count > 0)
                    break;
            }
            if (ress.Count > 0)
            {
                // big starts at 0 and every stored res is at least 0.4, so some entry is always
                // chosen. Ties keep the earlier, larger size: ress {0.5, 0.7, 0.7} selects index
                // 1.
                double big = 0;
                int jf = 0;
                for (int i = 0; i < ress.Count; i++)
                {
                    if (ress[i] > big)
                    {
                        big = ress[i];
                        jf = i;
                    }
                }
                // Para holds the values of the last candidate scanned, so n, fl, ful, the K values
                // and i are rebuilt in the same order as during the search.
                Para.BS_Para = ParaS[jf];
                Para.n = (int)Math.Ceiling(Para.F2 / (Para.BS_Para.F75 * 1.15));
                Friction();
                CalcK();
                Para.i = (int)Math.Ceiling(Para.S2 / CalcS_By_F(Para.F2, true, true));
                AutoSizeSuccess = true;
            }
            return AutoSizeSuccess;
        }
        /// <summary>
        /// 串联系列，自定义弹簧由于难度大，不执行这个方法
        /// <para>联系列的n通常从3开始</para>
        /// </summary>
        /// <param name="DMax"></param>
        /// <param name="dMax"></param>
        /// <returns></returns>
        private bool AutoSize21(double[] D, double[] d, double[] t, double[] tp, double[] H0, double DMax, double dMax, int n, int m)
        {
            // Collect-and-pick-best variant for single-thickness tables; it follows AutoSize11
            // with the indexing of AutoSize2.
            int Count = D.Length;
            List<BS_Parameters> ParaS=new List<BS_Parameters>();
            List<double> ress=new List<double>();
            bool AutoSizeSuccess = false;
            for (int Pre = 0; Pre < 参数设置.BSZ_Precision.Length; Pre++)
            {
                for (int i = 0; i < Count; i++)
                {
                    int j = Count - i - 1;//从大碟簧开始算
                                          //从大到小取值
                    Para.BS_Para.D = D[j];
                    Para.BS_Para.d = d[j];
                    if (Para.BS_Para.D > DMax || Para.BS_Para.d > dMax) continue;
                    Para.BS_Para.t = t[j];
                    Para.BS_Para.tp = tp[j];
                    // Leaves the size loop for this tolerance pass only; the next pass starts
                    // again from the largest size.
                    if (Para.Head && tp[j] <= 0)//开了锥坯,但是那样的碟簧没有厚度相等的
                    {
                        break;
                    }

                    if (Para.BS_Para.tp > 0) Para.BS_Para.Head = true;
                    else Para.BS_Para.Head = false;
                    Para.BS_Para.H0 = H0[j];

                    //这样方法的先进行预计算
                    BellevilleSpring BS_Temp = new BellevilleSpring(Para.BS_Para);
                    if (BS_Temp.Calculation())
                    {
                        Para.n = (int)Math.Ceiling(Para.F2 / (BS_Temp.Para.F75 * 1.15));
                        Friction();
                        if (Para.n <= n)//叠合数可以的前提下
                        {
                            //串联系列这个值更大
                            Para.BS_Para = BS_Temp.Para; 
                            CalcK();
                            Para.i = (int)Math.Ceiling(Para.S2 / CalcS_By_F(Para.F2, true, true));
                            if (Para.i <= m)//对合数可以的前提下
                            {
                                //对合数和叠合数都可以的话，再判断有铲平还是有余量
                                double res=Para.S2 / (Para.BS_Para.h * Para.i);
                                if (res >= 0.4 && res <= 0.75 && PrecisionQualified(参数设置.BSZ_Precision[Pre]))
                                {
                                    ParaS.Add(BS_Temp.Para);
                                    ress.Add(res);
                                }
                            }
                        }
                    }
                }
                if (ParaS.Count > 0 ) break;
            }
            // Same selection as in AutoSize11: the largest res wins, and n, fl, K and i are
            // recomputed for it.
            if(ress.Count>0)
            {
                double big = 0;
                int jf = 0;
                for(int i=0;i<ress.Count;i++)
                {
                    if(ress[i]>big)
                    {
                        big = ress[i];
                        jf = i;
                    }
                }
                Para.BS_Para = ParaS[jf];
                Para.n = (int)Math.Ceiling(Para.F2 / (Para.BS_Para.F75 * 1.15));
                Friction();
                CalcK();
                Para.i = (int)Math.Ceiling(Para.S2 / CalcS_By_F(Para.F2, true, true));
                AutoSizeSuccess = true;
            }
            return AutoSizeSuccess;
        }
        #endregion

        #endregion

        /// <summary>
        /// 设置计算过程
        /// </summary>
        /// <returns></returns>
        public bool Calculation()
        {
            // The order matters: loads are normalized first, then fl and ful are set from the
            // incoming n; with n at 0 both become 1.
            Check_Para();
            Friction();
            if (Para.AutoSize)
            {
                // Automatic sizing needs both the load and the deflection, since n comes from F2
                // and i from S2.
                if (0 == Para.F2 || 0 == Para.S2)
                {
                    Para.INFO += "缺少工作参数！" + Environment.NewLine;
                    return false;
                }
                // The disc D and d already in Para act as upper bounds for the search; zero or
                // negative means no bound.
                double DMax= Para.BS_Para.D, dMax= Para.BS_Para.d;
                if (DMax <= 0) DMax = double.MaxValue;
                if (dMax <= 0) dMax = double.MaxValue;
                // Any n and i given by the user become the largest allowed counts N and M;
                // otherwise 10 and 20 are used, matching the message text.
                int M = 20;
                if (Para.i > 0) M = Para.i;
                int N = 10;
                if (Para.n > 0) N = Para.n;
                // Method chooses the best-ratio searches (AutoSize11/21) instead of the first-fit
                // ones (AutoSize1/2).
                if (Para.Method)
                {
                    // Series 0 and 1 use three-thickness tables; 3, 4 and 5 use single-thickness
                    // tables; every other value, including 2, is rejected.
                    if (0 == Para.Series)//选的组合C型
                    {
                        if (false == AutoSize11(弹簧参数.BS_SeriesABC_D, 弹簧参数.BS_SeriesABC_d, 弹簧参数.BS_SeriesABC_t, 弹簧参数.BS_SeriesABC_tp, 弹簧参数.BS_SeriesABC_H0, DMax, dMax,N,M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else if (1 == Para.Series)//选的组合F型
                    {
                        if (false == AutoSize11(弹簧参数.BS_SeriesF_D, 弹簧参数.BS_SeriesF_d, 弹簧参数.BS_SeriesF_t, 弹簧参数.BS_SeriesF_tp, 弹簧参数.BS_SeriesF_H0, DMax, dMax,N,M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else if (3 == Para.Series)//选了串联的A型
                    {
                        // Series 3, 4 and 5 share the BS_SeriesABC_D and BS_SeriesABC_d diameters
                        // and differ only in their t, tp and H0 arrays.
                        if (false == AutoSize21(弹簧参数.BS_SeriesABC_D, 弹簧参数.BS_SeriesABC_d, 弹簧参数.BS_SeriesA_t, 弹簧参数.BS_SeriesA_tp, 弹簧参数.BS_SeriesA_H0, DMax, dMax, N, M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else if (4 == Para.Series)//选了串联的B型
                    {
                        if (false == AutoSize21(弹簧参数.BS_SeriesABC_D, 弹簧参数.BS_SeriesABC_d, 弹簧参数.BS_SeriesB_t, 弹簧参数.BS_SeriesB_tp, 弹簧参数.BS_SeriesB_H0, DMax, dMax, N, M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else if (5 == Para.Series)//选了串联的C型
                    {
                        if (false == AutoSize21(弹簧参数.BS_SeriesABC_D, 弹簧参数.BS_SeriesABC_d, 弹簧参数.BS_SeriesC_t, 弹簧参数.BS_SeriesC_tp, 弹簧参数.BS_SeriesC_H0, DMax, dMax, N, M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else//自定义碟簧由于系列太多，没有办法使用这个方法
                    {
                        Para.INFO += "自定义碟簧系列不能执行自动计算碟簧尺寸！" + Environment.NewLine;
                        return false;
                    }
                }
                else
                {
                    if (0 == Para.Series)//选的组合C型
                    {
                        if (false == AutoSize1(弹簧参数.BS_SeriesABC_D, 弹簧参数.BS_SeriesABC_d, 弹簧参数.BS_SeriesABC_t, 弹簧参数.BS_SeriesABC_tp, 弹簧参数.BS_SeriesABC_H0, DMax, dMax, N, M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }

                    }
                    else if (1 == Para.Series)//选的组合F型
                    {
                        if (false == AutoSize1(弹簧参数.BS_SeriesF_D, 弹簧参数.BS_SeriesF_d, 弹簧参数.BS_SeriesF_t, 弹簧参数.BS_SeriesF_tp, 弹簧参数.BS_SeriesF_H0, DMax, dMax, N, M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else if (3 == Para.Series)//选了串联的A型
                    {
                        if (false == AutoSize2(弹簧参数.BS_SeriesABC_D, 弹簧参数.BS_SeriesABC_d, 弹簧参数.BS_SeriesA_t, 弹簧参数.BS_SeriesA_tp, 弹簧参数.BS_SeriesA_H0, DMax, dMax, N, M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else if (4 == Para.Series)//选了串联的B型
                    {
                        if (false == AutoSize2(弹簧参数.BS_SeriesABC_D, 弹簧参数.BS_SeriesABC_d, 弹簧参数.BS_SeriesB_t, 弹簧参数.BS_SeriesB_tp, 弹簧参数.BS_SeriesB_H0, DMax, dMax, N, M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else if (5 == Para.Series)//选了串联的C型
                    {
                        if (false == AutoSize2(弹簧参数.BS_SeriesABC_D, 弹簧参数.BS_SeriesABC_d, 弹簧参数.BS_SeriesC_t, 弹簧参数.BS_SeriesC_tp, 弹簧参数.BS_SeriesC_H0, DMax, dMax, N, M))
                        {
                            Para.INFO += "没有找到合适的碟簧！" + Environment.NewLine + "请尝试更改最大叠合数n（默认10）和对合数i（默认20）。" + Environment.NewLine;
                            return false;
                        }
                    }
                    else//自定义碟簧由于系列太多，没有办法使用这个方法
                    {
                        Para.INFO += "自定义碟簧系列不能执行自动计算碟簧尺寸！" + Environment.NewLine;
                        return false;
                    }
                }
            }
            else
            {
                // The disc entered by the user is computed directly; a failure returns false
                // without adding text to INFO here.
                BellevilleSpring BS = new BellevilleSpring(Para.BS_Para);
                if (BS.Calculation())
                {
                    Para.BS_Para = BS.Para;
                    CalcK();
                }
                else return false;
                // n and i are derived only when both are zero, with the same formulas as the
                // search; if one of them is given, both are used as entered.
                if(0==Para.n && 0==Para.i)
                {
                    if (0 == Para.F2 || 0 == Para.S2)
                    {
                        Para.INFO += "缺少工作参数！" + Environment.NewLine;
                        return false;
                    }
                    Para.n = (int)Math.Ceiling(Para.F2 / (Para.BS_Para.F75 * 1.15));
                    Friction();
                    CalcK();
                    Para.i = (int)Math.Ceiling(Para.S2 / CalcS_By_F(Para.F2, true, true));
                }

            }
            // Every successful path ends here, so CalcPara always sees a fixed disc, n and i.
            return CalcPara();
        }

        /// <summary>
        /// 通用计算部分
        /// </summary>
        /// <returns></returns>
        private bool CalcPara()
        {
            // Stack totals: num discs in all, and free height Hz from i groups, each H0 plus
            // (n−1)·t. For n=3, i=4, H0=3.5, t=2, Hz = 4·(3.5+4) = 30.
            Para.num = Para.n * Para.i;
            Para.Hz = Para.i * (Para.BS_Para.H0 + (Para.n - 1) * Para.BS_Para.t);
            Para.hp = Para.BS_Para.hp * Para.i;
            // K values and friction factors are refreshed because n or the disc may have changed
            // since they were last set.
            CalcK();
            Friction();
            // Stack flattening load: single-disc Fc scaled by n parallel discs and the loading
            // factor fl.
            Para.Fc = Para.BS_Para.Fc * Para.n * Para.fl;
            /*检查输入的Para的F和S，并且换算工作变形和载荷，均分载荷n倍和变形i倍
             * 不用担心这里被赋值了检测，因为检测还没有计算完成*/
            if (Para.S2 > 0)
            {
                // Rounding both sides to 参数设置.DoublePrecision digits keeps floating noise from
                // rejecting a deflection equal to hp. When S2 is given, F2 is always recomputed
                // from it, so S2 takes precedence.
                if (Math.Round(Para.S2, 参数设置.DoublePrecision) > Math.Round(Para.hp, 参数设置.DoublePrecision))
                {
                    Para.INFO += "输入最大变形超过了压平变形！" + Environment.NewLine;
                    Para.S2 = 0;
                    Para.F2 = 0;
                }
                else
                {
                    Para.F2 = CalcF_By_S(Para.S2, true);
                }
            }
            else if (Para.F2 > 0)
            {
                // Reached only when S2 is zero; the load is checked against the stack flattening
                // load, then converted to a total deflection.
                if (Math.Round(Para.F2, 参数设置.DoublePrecision) > Math.Round(Para.Fc, 参数设置.DoublePrecision))
                {
                    Para.INFO += "输入最大载荷超过了压平载荷！" + Environment.NewLine;
                    Para.S2 = 0;
                    Para.F2 = 0;
                }
                else
                {
                    //两个S需要合起来
                    Para.S2 = CalcS_By_F(Para.F2, true);
                }
            }
            // The lower working point follows the same rules as the upper one: S1 takes precedence
            // over F1, and a value past flattening clears both.
            if (Para.S1 > 0)
            {
                if (Math.Round(Para.S1, 参数设置.DoublePrecision) > Math.Round(Para.hp, 参数设置.DoublePrecision))
                {
                    Para.INFO += "输入最小变形超过了压平变形！" + Environment.NewLine;
                    Para.S1 = 0;
                    Para.F1 = 0;
                }
                else
                {
                    Para.F1 = CalcF_By_S(Para.S1, true);
                }
            }
            else if (Para.F1 > 0)
            {
                if (Math.Round(Para.F1, 参数设置.DoublePrecision) > Math.Round(Para.Fc, 参数设置.DoublePrecision))
                {
                    Para.INFO += "输入最小载荷超过了压平载荷！" + Environment.NewLine;
                    Para.S1 = 0;
                    Para.F1 = 0;
                }
                else
                {
                    //两个S需要合起来
                    Para.S1 = CalcS_By_F(Para.F1, true);
                }
            }
            // Loaded heights, left at 0 when there is no deflection at that point.
            Para.H1 = Para.S1 > 0 ? Para.Hz - Para.S1 : 0;
            Para.H2 = Para.S2 > 0 ? Para.Hz - Para.S2 : 0;
            //根据得出的数据确定工作状态的线位移f和弹簧刚度Fp
            if (Para.S2 > 0)
            {
                //"工作线位移f和弹簧刚度Fp和工作状态"
                Para.h = Para.S2 - Para.S1;
                // Deflection per disc as a fraction of h, rounded half away from zero. S1=2, S2=6,
                // h=2, i=5 give v1=0.2 and v2=0.6, so Rw becomes "0.20～0.60".
                double v1 = Math.Round(Para.S1 / (Para.BS_Para.h * Para.i), 2, MidpointRounding.AwayFromZero);
                double v2 = Math.Round(Para.S2 / (Para.BS_Para.h * Para.i), 2, MidpointRounding.AwayFromZero);
                Para.Rw= string.Format("{0:F2}～{1:F2}", v1, v2);//四舍五入两位小数
                //工况范围判断
                if(Para.S1 > 0)
                {
                    // Without S1 only v2 is checked against the 0.15–0.75 band.
                    if(v1 < 0.15 || v2 > 0.75)
                        Para.INFO += "弹簧工作时不在稳定范围：0.15h//<S1,S2<0.75h//！" + Environment.NewLine;
                }
                else
                {
                    if (v2 < 0.15 || v2 > 0.75)
                        Para.INFO += "弹簧工作时不在稳定范围：0.15h//<S1,S2<0.75h//！" + Environment.NewLine;
                }

            }
            if (Para.S2 > 0)
            {
                //切换回单个碟簧计算
                Para.Fp = Para.F2 / Para.S2;
                Para.BS_Para.S = Para.S2 / Para.i;
            }
            // Work of one disc at BS_Para.S with the same K4, tp and hp terms as the force
            // formula, divided by 1000. If S2 is zero, BS_Para.S keeps its earlier value.
            Para.W2 = 2 * Para.BS_Para.E * Math.Pow(Para.BS_Para.tp, 5) * Math.Pow(K4, 2) *
                Math.Pow(Para.BS_Para.S / Para.BS_Para.tp, 2) * 
                (Math.Pow(K4, 2) * Math.Pow(Para.BS_Para.hp / Para.BS_Para.tp - Para.BS_Para.S / (2 * Para.BS_Para.tp), 2) + 1)
                / (temp2 * 1000);
            // Scaled to the whole stack by the disc count and the loading friction factor.
            Para.W2 *= Para.num * Para.fl;

            // CalcLife reuses Sigma for S1 and S2, so CalcSigma(S2) runs afterwards to make sure
            // Sigma holds the upper working point before it is copied out.
            CalcLife();
            CalcSigma(Para.S2);
            Para.SigmaOM = Sigma[0];
            Para.Sigma1 = Sigma[1];
            Para.Sigma2 = Sigma[2];
            Para.Sigma3 = Sigma[3];
            Para.Sigma4 = Sigma[4];
            // Volume and mass scale with the total number of discs.
            Para.V = Para.num * Para.BS_Para.V;
            Para.m = Para.num * Para.BS_Para.m;

            // The first bound in 弹簧参数.BS_Delta_FenDuan that is at least d selects the recommended
            // clearance from 弹簧参数.BS_Delta; d above 250 gets none.
            if (Para.BS_Para.d <= 250)
            {
                for (int i = 0; i <= 弹簧参数.BS_Delta_FenDuan.Length; i++)
                {
                    if (Para.BS_Para.d <= 弹簧参数.BS_Delta_FenDuan[i])
                    {
                        Para.Delta = "内:" + 弹簧参数.BS_Delta[i].ToString();
                        break;
                    }
                }
            }
            else Para.Delta = "内:无推荐值";
            if (Para.BS_Para.D <= 250)
            {
                for (int i = 0; i <= 弹簧参数.BS_Delta_FenDuan.Length; i++)
                {
                    if (Para.BS_Para.D <= 弹簧参数.BS_Delta_FenDuan[i])
                    {
                        Para.Delta += "；外:" + 弹簧参数.BS_Delta[i].ToString();
                        break;
                    }
                }
            }
            else Para.Delta += "；外:无推荐值";


            //根据碟片间最大变形给出曲线
            double step = Para.hp / 参数设置.data_num;
            // The curve is sampled at data_num+1 points from 0 to hp. hp=8 with data_num=100 gives
            // step 0.08 and 101 points; x is clamped so rounding never goes past hp.
            int num = 参数设置.data_num + 1;
            // Row 0 is the loading force, row 1 the unloading force using ful, and rows 2–6 are
            // Sigma[0] to Sigma[4] at each x.
            Para.Data = new PointF[7, num];
            for (int i = 0; i < num; i++)
            {
                float x = (float)Math.Round(i * step, 参数设置.precision);
                if (x > Para.hp) x = (float)Para.hp;
                Para.Data[0, i] = new PointF(x, (float)Math.Round(CalcF_By_S(x, true), 参数设置.precision));
                Para.Data[1, i] = new PointF(x, (float)Math.Round(CalcF_By_S(x, false), 参数设置.precision));
                // Overwrites Sigma on each sample, which is why the working-point stresses were
                // copied into Para first.
                CalcSigma(x);
                Para.Data[2, i] = new PointF(x, (float)Math.Round(Sigma[0], 参数设置.precision));
                Para.Data[3, i] = new PointF(x, (float)Math.Round(Sigma[1], 参数设置.precision));
                Para.Data[4, i] = new PointF(x, (float)Math.Round(Sigma[2], 参数设置.precision));
                Para.Data[5, i] = new PointF(x, (float)Math.Round(Sigma[3], 参数设置.precision));
                Para.Data[6, i] = new PointF(x, (float)Math.Round(Sigma[4], 参数设置.precision));
            }
            return true;
        }
        /// <summary>
        /// 计算K1、K2、K3、K4  temp1、temp2  先计算
        /// </summary>
        private void CalcK()
        {
            // K1, K2 and K3 depend only on C; at C equal to 1 both C−1 and Log(C) are zero, so
            // these terms have no finite value.
            K1 = Math.Pow((Para.BS_Para.C - 1) / Para.BS_Para.C, 2) / (Math.PI * ((Para.BS_Para.C + 1) / (Para.BS_Para.C - 1) - 2 / Math.Log(Para.BS_Para.C)));
            K2 = 6 * ((Para.BS_Para.C - 1) / Math.Log(Para.BS_Para.C) - 1) / (Math.PI * Math.Log(Para.BS_Para.C));
            K3 = 3 * (Para.BS_Para.C - 1) / (Math.PI * Math.Log(Para.BS_Para.C));
            // With Head, K4 comes from w=tp/t and H0/t; without it, K4 is 1 and tp is used as it
            // stands in temp1.
            if (Para.BS_Para.Head)
            {
                double w = Para.BS_Para.tp / Para.BS_Para.t;
                double Temp3 = Math.Pow(w, 2) / ((Para.BS_Para.H0 / 4 / Para.BS_Para.t - w + 0.75) * (5 * Para.BS_Para.H0 / 8 / Para.BS_Para.t - w + 0.375));
                double Temp2 = Temp3 * (5 * Math.Pow(Para.BS_Para.H0 / Para.BS_Para.t - 1, 2) / 32 + 1) / Math.Pow(w, 3);
                K4 = Math.Sqrt(Math.Sqrt(Math.Pow(Temp3 / 2, 2) + Temp2) - Temp3 / 2);
            }
            else
            {
                K4 = 1;
            }
            // Both cached values are shared by CalcF_By_S, CalcS_By_F, CalcSigma and the work
            // formula, so they must be refreshed whenever Para.BS_Para changes.
            temp1 = 4 * Para.BS_Para.E * Math.Pow(Para.BS_Para.tp, 3) * Math.Pow(K4, 2);
            temp2 = (1 - Math.Pow(Para.BS_Para.Nu, 2)) * K1 * Math.Pow(Para.BS_Para.D, 2);//碟簧外径为D
        }

        /// <summary>
        /// 计算σOM  σⅠmax  σⅡmax  σⅢmax  σⅣmax
        /// </summary>
        /// <param name="S"></param>
        /// <returns></returns>
        private void CalcSigma(double S)
        {
            // S is the total stack deflection; zero or negative returns all-zero stresses without
            // touching the formulas.
            if (S <= 0)
            {
                Sigma[0] = 0;
                Sigma[1] = 0;
                Sigma[2] = 0;
                Sigma[3] = 0;
                Sigma[4] = 0;
                return;
            }
            // Deflection of one group: stacked groups share the deflection equally, so with i=4 a
            // total of 6 becomes 1.5.
            S /= Para.i;
            // Common negative factor: positive deflections yield negative σOM, while the sign of
            // each σⅠ–σⅣ also depends on its bracket term.
            double Temp = -4 * Para.BS_Para.E * Para.BS_Para.tp * K4 * S;
            double Temp2 = Para.BS_Para.hp / Para.BS_Para.tp - S / (2 * Para.BS_Para.tp);
            Sigma[0] = 3 * Temp / (temp2 * Math.PI);
            Sigma[1] = Temp * (K4 * K2 * Temp2 + K3) / (temp2);
            Sigma[2] = Temp * (K4 * K2 * Temp2 - K3) / (temp2);
            // σⅢ and σⅣ are additionally divided by C, unlike σⅠ and σⅡ.
            Sigma[3] = Temp * (K4 * (K2 - 2 * K3) * Temp2 - K3) / (temp2 * Para.BS_Para.C);
            Sigma[4] = Temp * (K4 * (K2 - 2 * K3) * Temp2 + K3) / (temp2 * Para.BS_Para.C);
        }
        /// <summary>
        /// 根据S计算F   直接计算单个碟簧的
        /// </summary>
        /// <param name="S"></param>
        private double CalcF_By_S(double S, bool Direct = true)
        {
            // Beyond the stack flattening deflection hp·i, the force is capped at the flattening
            // load instead of following the curve.
            if (S <= 0) return 0;
            if (Math.Round(S, 参数设置.DoublePrecision) >= Math.Round(Para.BS_Para.hp * Para.i, 参数设置.DoublePrecision)) return Para.BS_Para.Fc * Para.n * Para.fl;
            // The per-disc force formula is evaluated at one group's deflection, then multiplied
            // by n and by fl for loading or ful for unloading.
            S /= Para.i;
            double _F= temp1 * S * (Math.Pow(K4, 2) * (Para.BS_Para.hp / Para.BS_Para.tp - S / Para.BS_Para.tp) * (Para.BS_Para.hp / Para.BS_Para.tp - S / (2 * Para.BS_Para.tp)) + 1) / temp2;
            if (Direct) return _F * Para.n * Para.fl;
            else return _F * Para.n * Para.ful;
        }
        /// <summary>
        /// 根据F计算S   输入的S是总的S所以计算碟簧的时候需要除以对合数Para.i
        /// </summary>
        /// <param name="F"></param>
        /// <param name="Direct">是否排布</param>
        /// <param name="SingleBellevilleSpring">计算“单碟”还是“多碟”</param>
        /// <returns></returns>
        private double CalcS_By_F(double F, bool Direct = true, bool SingleBellevilleSpring = false)
        {
            // Inverts the force formula by stepping. With SingleBellevilleSpring the result is one
            // group's deflection; otherwise it is multiplied by i.
            double S = 0;
            if (F <= 0) return 0;
            // Loads at or above the stack flattening load map straight to flattening; this
            // comparison always uses fl, whatever Direct is.
            if (Math.Round(F, 参数设置.DoublePrecision) >= Math.Round(Para.BS_Para.Fc * Para.n * Para.fl, 参数设置.DoublePrecision))
            {
                if (SingleBellevilleSpring) return Para.BS_Para.hp;
                else return Para.BS_Para.hp * Para.i;
            }
            // Converts the stack load to the load on one disc, matching what the formula below
            // returns.
            if (Direct) F /= (Para.n * Para.fl);
            else F /= (Para.n * Para.ful);
            //用逼近法求S
            double T;
            double XC = double.MaxValue;
            // S starts at 0 and moves by 参数设置.st_len while the error keeps falling. With errors 5,
            // 3, 1, 2 at S=0, 0.01, 0.02, 0.03, the loop breaks at 0.03 and steps back to 0.02.
            // The result is the first local minimum, accurate only to st_len.
            while (S <= Para.BS_Para.hp)
            {
                T = Math.Abs(F - (temp1 * S * (Math.Pow(K4, 2) * (Para.BS_Para.hp / Para.BS_Para.tp - S / Para.BS_Para.tp) * (Para.BS_Para.hp / Para.BS_Para.tp - S / (2 * Para.BS_Para.tp)) + 1) / temp2));
                if (!(T < XC)) break;
                XC = T;
                S += 参数设置.st_len;
            }
            // Steps back to the last S whose error was still decreasing; when the loop ends by
            // passing hp, this is the last S tried.
            S -= 参数设置.st_len;
            if (SingleBellevilleSpring) return S;
            else return S * Para.i;
        }

        /// <summary>
        /// 计算 F'  fl  ful
        /// </summary>
        private void Friction()
        {
            // Without a parallel count, both factors are 1, so the force helpers scale by nothing.
            if (Para.n <= 0)
            {
                Para.fl = 1;
                Para.ful = 1;
                return;
            }
            // fl raises and ful lowers the force for loading and unloading. With fM=0.02, fR=0.03
            // and n=3: fl = 1/0.93 ≈ 1.075 and ful = 1/1.07 ≈ 0.935.
            Para.fl = 1.0 / (1 - Para.fM * (Para.n - 1) - Para.fR);
            Para.ful = 1.0 / (1 + Para.fM * (Para.n - 1) + Para.fR);
        }
        /// <summary>
        /// 根据两点确定直线求任意点
        /// </summary>
        /// <param name="k"></param>
        /// <param name="b"></param>
        /// <param name="SigmaMin"></param>
        /// <returns></returns>
        private double CalcB(double k, double b, double SigmaMin)
        {
            // Point on the line y = k·x + b; CalcLife passes a minimum stress as x and gets a
            // maximum-stress limit.
            return k * SigmaMin + b;
        }
        /// <summary>
        /// 计算 寿命系数L、得到寿命范围
        /// </summary>
        /// <returns></returns>
        private void CalcLife()
        {

            // Life is assessed only when both working points exist. The σⅡ and σⅢ stresses at S1
            // serve as minimum stresses, and those at S2 as maximum stresses.
            if (Para.S2 > 0)
            {
                // Sj is copied from the single disc whenever S2 is positive, even without S1.
                Para.Sj = Para.BS_Para.Sj;
                if (Para.S1 > 0)
                {

                    // Each CalcSigma call overwrites Sigma, so the S1 values are saved before the
                    // S2 call.
                    CalcSigma(Para.S1);
                    double min1 = Sigma[2];//Ⅱ min应力
                    double min2 = Sigma[3];//Ⅲ min应力
                    CalcSigma(Para.S2);
                    double max1 = Sigma[2];//Ⅱ max应力
                    double max2 = Sigma[3];//Ⅲ max应力

                    double w1 = 0;//1E6处的左应力
                    double z1 = 0;//1E6处的中应力
                    double y1 = 0;//1E6处的右应力
                    double w2 = 0;//1E5处的左应力
                    double z2 = 0;//1E5处的中应力
                    double y2 = 0;//1E5处的右应力
                    double R = 0;//截距
                    // Thickness selects an intercept R and three line coefficient sets; the same
                    // three lines are applied once to min1 and once to min2.
                    if (Para.BS_Para.t < 1.25)
                    {
                        R = 131;
                        w1 = CalcB((R - 75.44) / 110.5, 754.4, min1);
                        z1 = CalcB((R - 85) / 89, 850, min1);
                        y1 = CalcB((R - 98.3) / 65, 983, min1);
                        w2 = CalcB((R - 75.44) / 110.5, 754.4, min2);
                        z2 = CalcB((R - 85) / 89, 850, min2);
                        y2 = CalcB((R - 98.3) / 65, 983, min2);
                    }
                    else if (Para.BS_Para.t >= 1.25 && Para.BS_Para.t <= 6)
                    {
                        R = 124;
                        w1 = CalcB((R - 71.86) / 107.7, 718.6, min1);
                        z1 = CalcB((R - 82.3) / 84.6, 823, min1);
                        y1 = CalcB((R - 96) / 60.2, 960, min1);
                        w2 = CalcB((R - 71.86) / 107.7, 718.6, min2);
                        z2 = CalcB((R - 82.3) / 84.6, 823, min2);
                        y2 = CalcB((R - 96) / 60.2, 960, min2);
                    }
                    else if (Para.BS_Para.t > 6 && Para.BS_Para.t <= 16)
                    {
                        R = 122.6;
                        w1 = CalcB((R - 71.5) / 105.5, 715, min1);
                        z1 = CalcB((R - 78.4) / 94, 784, min1);
                        y1 = CalcB((R - 82.1) / 83.2, 821, min1);
                        w2 = CalcB((R - 71.5) / 105.5, 715, min2);
                        z2 = CalcB((R - 78.4) / 94, 784, min2);
                        y2 = CalcB((R - 82.1) / 83.2, 821, min2);
                    }
                    // R is scaled by 10 and then serves as the upper limit for the maximum
                    // stresses.
                    R *= 10;
                    double L1, L2;
                    // Above t=16 no life number is produced, and only the minimum stresses are
                    // appended to Lf.
                    if (Para.BS_Para.t <= 16)
                    {
                        // Above R or past y gives 1e4, below w gives 1e7; between w and z the life
                        // runs from 2e6 down to 5e5, and between z and y from 5e5 to 1e5. For
                        // example, w1=800, z1=900, max1=850 gives (50/100)·15+5=12.5, so
                        // L1=1.25e6.
                        if (max1 > R) L1 = (10000);
                        else if (max1 < w1) L1 = (10000000);
                        else if (max1 <= z1) L1 = (Math.Round((z1 - max1) / (z1 - w1) * 15 + 5, 2) * 100000);
                        else if (max1 <= y1) L1 = (Math.Round((y1 - max1) / (y1 - z1) * 4 + 1, 2) * 100000);
                        else L1 = (10000);

                        if (max2 > R) L2 = (10000);
                        else if (max2 < w2) L2 = (10000000);
                        else if (max2 <= z2) L2 = (Math.Round((z2 - max2) / (z2 - w2) * 15 + 5, 2) * 100000);
                        else if (max2 <= y2) L2 = (Math.Round((y2 - max2) / (y2 - z2) * 4 + 1, 2) * 100000);
                        else L2 = (10000);

                        // The shorter of the two lives governs: 1e4 is shown as "<1E5,", 1e7 as
                        // ">2E6,", and other values as mantissa and exponent, so 1.25e6 becomes
                        // "1.25E6,".
                        if (L1 <= L2)
                        {
                            if (L1 < 1e4 + 1) Para.Lf += "<1E5,";
                            else if (L1 > 1e7 - 1) Para.Lf += ">2E6,";
                            else if (L1 < 1e6) Para.Lf = Math.Round(L1 / 100000, 2) + "E5,";
                            else Para.Lf = Math.Round(L1 / 1000000, 2) + "E6,";
                        }
                        else
                        {
                            if (L2 < 1e4 + 1) Para.Lf += "<1E5,";
                            else if (L2 > 1e7 - 1) Para.Lf += ">2E6,";
                            else if (L2 < 1e6) Para.Lf = Math.Round(L2 / 100000, 2) + "E5,";
                            else Para.Lf = Math.Round(L2 / 1000000, 2) + "E6,";
                        }
                    }
                    // The minimum stresses are appended for every thickness band, rounded to one
                    // decimal.
                    Para.Lf += "σⅡmin:" + Math.Round(min1, 1) + ",σⅢmin:" + Math.Round(min2, 1);
                }
            }



        }

    }
}
