/*
 * Solves one unknown spring quantity from the others in Para, then fills in the derived results.
 * These are a stress Sigma, a load Fc at which Sigma would equal SigmaP, the deflection at Fc, a
 * volume, a mass and a pass/fail ratio string. Calculation runs Check_Para first; it reads
 * Para.Type and Para.Section, finds which field is missing and stores a code in CalType. A
 * Type-specific Cal method then solves for that field and computes the derived fields. Calculation
 * finishes with the SigmaP/Sigma ratio and the mass. In every Cal method the branch with Section
 * false is the Section formula with b·h³ replaced by 3π·h⁴/16 (for example 4 becomes 64/(3π)).
 */
using System;

namespace 弹簧设计
{
    /// <summary>
    /// Works on a single LS_Parameters value: inputs are read from Para and every result is written
    /// back into Para. Call Calculation rather than the private methods, because the Cal methods
    /// depend on CalType having been set by Check_Para.
    /// </summary>
    public class LeafSpring
    {
        /// <summary>
        /// Holds both the inputs and the outputs. A field that is zero or negative counts as
        /// unknown, and after Calculation it holds the solved value.
        /// </summary>
        public LS_Parameters Para;
        /// <summary>
        /// Code for which quantity is solved, set only by Check_Para. The codes are 0 for n, 1 for
        /// L, 2 for R, 3 for b, 4 for h, 5 for F and 6 for the deflection Sy or Sx. It keeps its
        /// old value when Check_Para fails, but Calculation returns before any Cal method can read
        /// it.
        /// </summary>
        private int CalType;
        /// <summary>
        /// Only stores the parameters; nothing is checked or computed until Calculation is called.
        /// </summary>
        public LeafSpring(LS_Parameters para)
        {
            Para = para;
        }
        /// <summary>
        /// Tests the known/unknown patterns for the given Type in a fixed order, and the first
        /// pattern whose fields are all positive wins. That pattern sets CalType and returns true.
        /// It does not check that the remaining field is actually unknown: if every field is
        /// positive, the first pattern matches and its target is recomputed. For a known Type with
        /// no matching pattern, INFO is overwritten with the message and false is returned.
        /// </summary>
        private bool Check_Para()
        {
            // Types 0 and 1 share the same patterns and differ only in which Cal method
            // Calculation calls later.
            if (Para.Type == 0 || Para.Type == 1)
            {
                // With Section true, b is one of the inputs. In the other branch b is never
                // checked, so CalType 3 cannot be chosen there.
                if (Para.Section)
                {
                    // Example: b=10, h=2, F=100, Sy=5 with L=0 fails no test here, so CalType
                    // becomes 1 and Cal1 solves for L.
                    if (Para.b > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 1; return true; }
                    else if (Para.L > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 3; return true; }
                    else if (Para.L > 0 && Para.b > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 4; return true; }
                    else if (Para.L > 0 && Para.b > 0 && Para.h > 0 && Para.Sy > 0) { CalType = 5; return true; }
                    else if (Para.L > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    // Reached when no single-unknown pattern matched, which means two or more of
                    // the required fields are zero or negative. The message says only one
                    // parameter may be unknown.
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
                else
                {
                    // Without b the only candidates are L, h, F and Sy, so CalTypes 1, 4, 5 and 6
                    // are the only ones possible.
                    if (Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 1; return true; }
                    else if (Para.L > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 4; return true; }
                    else if (Para.L > 0 && Para.h > 0 && Para.Sy > 0) { CalType = 5; return true; }
                    else if (Para.L > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
            }
            // Type 2 adds n to every pattern. The pattern with n missing yields CalType 0, which
            // only Cal3 handles.
            if (Para.Type == 2)
            {
                if (Para.Section)
                {
                    if (Para.b > 0 && Para.h > 0 && Para.n > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 1; return true; }
                    else if (Para.L > 0 && Para.h > 0 && Para.n > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 3; return true; }
                    else if (Para.L > 0 && Para.b > 0 && Para.n > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 4; return true; }
                    else if (Para.L > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 0; return true; }
                    else if (Para.L > 0 && Para.b > 0 && Para.h > 0 && Para.n > 0 && Para.Sy > 0) { CalType = 5; return true; }
                    else if (Para.L > 0 && Para.b > 0 && Para.h > 0 && Para.n > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
                else
                {
                    // Same order as the Section branch, without b.
                    if (Para.h > 0 && Para.n > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 1; return true; }
                    else if (Para.L > 0 && Para.n > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 4; return true; }
                    else if (Para.L > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 0; return true; }
                    else if (Para.L > 0 && Para.h > 0 && Para.n > 0 && Para.Sy > 0) { CalType = 5; return true; }
                    else if (Para.L > 0 && Para.h > 0 && Para.n > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
            }
            // Type 3 accepts either Sy or Sx as the known deflection. Cal4 derives the other one
            // through a fixed ratio.
            if (Para.Type == 3)
            {
                if (Para.Section)
                {
                    // The deflection test is nested. When the geometry and load are known but
                    // neither Sy nor Sx is positive, control falls through to the next pattern
                    // instead of returning false.
                    if (Para.b > 0 && Para.h > 0 && Para.F > 0) { if (Para.Sy > 0 || Para.Sx > 0) { CalType = 2; return true; } }
                    if (Para.R > 0 && Para.h > 0 && Para.F > 0) { if (Para.Sy > 0 || Para.Sx > 0) { CalType = 3; return true; } }
                    if (Para.R > 0 && Para.b > 0 && Para.F > 0) { if (Para.Sy > 0 || Para.Sx > 0) { CalType = 4; return true; } }
                    if (Para.R > 0 && Para.b > 0 && Para.h > 0) { if (Para.Sy > 0 || Para.Sx > 0) { CalType = 5; return true; } }
                    // Only reached when neither Sy nor Sx is positive. If either were positive,
                    // the first pattern above would already have matched these same R, b, h and F
                    // values.
                    if (Para.R > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
                else
                {
                    // Non-Section variant; b is not part of any pattern.
                    if (Para.h > 0 && Para.F > 0) { if (Para.Sy > 0 || Para.Sx > 0) { CalType = 2; return true; } }
                    if (Para.R > 0 && Para.F > 0) { if (Para.Sy > 0 || Para.Sx > 0) { CalType = 4; return true; } }
                    if (Para.R > 0 && Para.h > 0) { if (Para.Sy > 0 || Para.Sx > 0) { CalType = 5; return true; } }
                    if (Para.R > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
            }
            // Types 4, 6 and 9 use R and require Sx as the deflection; Sy is not consulted here.
            if (Para.Type == 4 || Para.Type == 6 || Para.Type == 9)
            {
                if (Para.Section)
                {
                    // CalType 2 here means R is solved. The L-based types use 1 for the length
                    // instead.
                    if (Para.b > 0 && Para.h > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 2; return true; }
                    if (Para.R > 0 && Para.h > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 3; return true; }
                    if (Para.R > 0 && Para.b > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 4; return true; }
                    if (Para.R > 0 && Para.b > 0 && Para.h > 0 && Para.Sx > 0) { CalType = 5; return true; }
                    if (Para.R > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
                else
                {
                    // Same as the Section branch with b dropped, so CalType 3 is not reachable.
                    if (Para.h > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 2; return true; }
                    if (Para.R > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 4; return true; }
                    if (Para.R > 0 && Para.h > 0 && Para.Sx > 0) { CalType = 5; return true; }
                    if (Para.R > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
            }
            // Types 5 and 8 use R with Sy as the deflection. Both are later solved by Cal6.
            if(Para.Type == 5 || Para.Type == 8)
            {
                if (Para.Section)
                {
                    // Same order as the Sx types above, but the deflection field tested is Sy.
                    if (Para.b > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 2; return true; }
                    if (Para.R > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 3; return true; }
                    if (Para.R > 0 && Para.b > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 4; return true; }
                    if (Para.R > 0 && Para.b > 0 && Para.h > 0 && Para.Sy > 0) { CalType = 5; return true; }
                    if (Para.R > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
                else
                {
                    // Non-Section variant without b.
                    if (Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 2; return true; }
                    if (Para.R > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 4; return true; }
                    if (Para.R > 0 && Para.h > 0 && Para.Sy > 0) { CalType = 5; return true; }
                    if (Para.R > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
            }
            // Type 7 uses L as the length with Sx as the deflection, so it is solved by Cal8.
            if(Para.Type == 7)
            {

                if (Para.Section)
                {
                    // CalType 1 solves L from b, h, F and Sx.
                    if (Para.b > 0 && Para.h > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 1; return true; }
                    if (Para.L > 0 && Para.h > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 3; return true; }
                    if (Para.L > 0 && Para.b > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 4; return true; }
                    if (Para.L > 0 && Para.b > 0 && Para.h > 0 && Para.Sx > 0) { CalType = 5; return true; }
                    if (Para.L > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
                else
                {
                    // Non-Section variant without b.
                    if (Para.h > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 1; return true; }
                    if (Para.L > 0 && Para.F > 0 && Para.Sx > 0) { CalType = 4; return true; }
                    if (Para.L > 0 && Para.h > 0 && Para.Sx > 0) { CalType = 5; return true; }
                    if (Para.L > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
            }
            // Type 10 needs both L and R. Either can be the unknown: CalType 1 for L, 2 for R.
            if(Para.Type == 10)
            {
                if (Para.Section)
                {
                    // L is the unknown in this first pattern, so if every field is positive, L is
                    // re-solved by a search in Cal11.
                    if (Para.R > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 1; return true; }
                    if (Para.L > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 2; return true; }
                    if (Para.L > 0 && Para.R > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 3; return true; }
                    if (Para.L > 0 && Para.R > 0 && Para.b > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 4; return true; }
                    if (Para.L > 0 && Para.R > 0 && Para.b > 0 && Para.h > 0 && Para.Sy > 0) { CalType = 5; return true; }
                    if (Para.L > 0 && Para.R > 0 && Para.b > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
                else
                {
                    // Non-Section variant without b. CalType 3 is not reachable here either.
                    if (Para.R > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 1; return true; }
                    if (Para.L > 0 && Para.h > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 2; return true; }
                    if (Para.L > 0 && Para.R > 0 && Para.F > 0 && Para.Sy > 0) { CalType = 4; return true; }
                    if (Para.L > 0 && Para.R > 0 && Para.h > 0 && Para.Sy > 0) { CalType = 5; return true; }
                    if (Para.L > 0 && Para.R > 0 && Para.h > 0 && Para.F > 0) { CalType = 6; return true; }
                    Para.INFO = "只能有一个未知参数！";
                    return false;
                }
            }
            // Type values outside the listed ones return false without touching INFO.
            return false;
        }
        /// <summary>
        /// Returns false only when Check_Para rejects the input. Otherwise it returns true, even
        /// when the stress ratio below fails, so callers must read Sj and INFO to know whether the
        /// design passes.
        /// </summary>
        public bool Calculation()
        {
            if (!Check_Para()) return false;
            // Type 8 reuses Cal6, and Type 9 goes to Cal10. No Type reaches the end of the switch
            // unhandled, because Check_Para has already returned false for any unlisted value.
            switch (Para.Type)
            {
                case 0:Cal1(); break;//纵向平底梯形
                case 1:Cal2(); break;//纵向半圆平底
                case 2:Cal3(); break;//多片等厚平底
                case 3:Cal4(); break;//多片等寿命平底
                case 4:Cal5(); break;//多片等厚扭转
                case 5:Cal6(); break;//多片等寿命扭转
                case 6:Cal7(); break;//单片等厚扭转
                case 7:Cal8(); break;//横置平底
                case 8:Cal6(); break;
                case 9:Cal10(); break;//单片等厚扭转
                case 10:Cal11();break;//纵置半圆平底
            }
            // Ratio of SigmaP to the computed stress, which equals Fc/F in every Cal method.
            // Example: SigmaP=1200 and Sigma=800 give 1.50. If Sigma is 0 the ratio is positive
            // infinity and counts as passing; if it is NaN the comparison fails and the else
            // branch runs.
            double SJ = Para.SigmaP / Para.Sigma;
            // F2 rounds the shown value to two places, so 0.996 prints as 1.00 yet still takes the
            // failing branch.
            if(SJ >= 1) Para.Sj = string.Format("满足：{0:F2} >= 1", SJ);
            else
            {
                Para.Sj = string.Format("不满足：{0:F2} < 1", SJ);
                // Appends to INFO rather than replacing it, followed by a newline. Check_Para only
                // writes INFO on failure, so text from earlier calls is kept.
                Para.INFO += "静安全系数不满足！" + Environment.NewLine;
            }
            // Mass from the volume set by the Cal method. Example: V=1000 and Rou=7.85 give
            // m=7.85.
            Para.m = Para.V * Para.Rou / 1000;
            return true;
        }
        /// <summary>
        /// Each case rearranges the single relation Sy = 4·L³·F/(E·b·h³) (Section) or Sy =
        /// 64·L³·F/(3π·E·h⁴) for the one missing field. The stress, Fc and volume block after the
        /// switch then uses the completed values.
        /// </summary>
        private void Cal1()//纵向平底梯形
        {
            switch (CalType)
            {
                case 1://计算L
                    // Example: E=200000, b=10, h=2, Sy=5, F=100 gives 200000·10·8·5/4/100 =
                    // 200000, and its cube root makes L about 58.48.
                    if (Para.Section) Para.L = Math.Pow(Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / 4 / Para.F, 1 / 3.0);
                    else Para.L = Math.Pow((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (64 * Para.F), 1 / 3.0);
                    break;
                case 3://计算b
                    // No non-Section branch is needed, because Check_Para never sets CalType 3
                    // when Section is false.
                    if (Para.Section) Para.b = 4 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.Sy * Math.Pow(Para.h, 3));
                    break;
                case 4://计算h
                    // Cube root for the b·h³ form and fourth root for the h⁴ form, so that h is
                    // isolated in each.
                    if (Para.Section) Para.h = Math.Pow(4 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Para.Sy), 1 / 3.0);
                    else Para.h = Math.Pow(64 * Math.Pow(Para.L, 3) * Para.F / (3 * Math.PI * Para.E * Para.Sy), 1 / 4.0); 
                    break;
                case 5://计算F
                    if (Para.Section) Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (4 * Math.Pow(Para.L, 3));
                    else Para.F = (3 * Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (64 * Math.Pow(Para.L, 3));
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        // Only Sy is used by this model, so Sx is zeroed to avoid keeping a value
                        // from an earlier call.
                        Para.Sy = 4 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sx = 0;
                    }
                    else
                    {
                        Para.Sy = 64 * Math.Pow(Para.L, 3) * Para.F / (3 * Math.PI * Para.E * Math.Pow(Para.h, 4));
                        Para.Sx = 0;
                    }
                    break;
            }
            // Runs after the switch so that whichever field was just solved feeds the stress and
            // volume formulas.
            if (Para.Section)
            {
                // Fc is the same bending formula solved for load at stress SigmaP. Fc/F therefore
                // equals SigmaP/Sigma, the ratio Calculation reports.
                Para.Sigma = 6 * Para.F * Para.L / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (6 * Para.L);
                // Deflection under Fc, using the same coefficient as the Sy formula with F
                // replaced by Fc.
                Para.Scy = 4 * Para.Fc * Math.Pow(Para.L, 3) / (Para.E * Para.b * Math.Pow(Para.h, 3));
                Para.V = Para.L * Para.b * Para.h;
            }
            else
            {
                // Non-Section stress uses 0.1·h³ in place of b·h²/6.
                Para.Sigma = Para.F * Para.L / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / Para.L;
                Para.Scy = 64 * Para.Fc * Math.Pow(Para.L, 3) / (3 * Math.PI * Para.E * Math.Pow(Para.h, 4));
                // Non-Section volume uses π·h²/4 where the Section branch uses b·h.
                Para.V = 0.25 * Math.PI * Para.L * Para.h * Para.h;
            }
            Para.Scx = 0;
            // Fp is load per unit deflection. W is F·Sy/2, the triangular area under a straight
            // line from zero to (Sy, F).
            Para.Fp = Para.F / Para.Sy;
            Para.W = Para.F * Para.Sy / 2;
        }
        /// <summary>
        /// Same structure as Cal1, with coefficient 6 in the Section relation and 32/π in the
        /// other. The stress and volume formulas match Cal1.
        /// </summary>
        private void Cal2()//纵向半圆平底
        {
            switch (CalType)
            {
                case 1://计算L
                    // Example: with the Cal1 numbers (E=200000, b=10, h=2, Sy=5, F=100) the
                    // divisor 6 gives 133333.3, so L is about 51.1.
                    if (Para.Section) Para.L = Math.Pow(Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (6.0 * Para.F), 1 / 3.0);
                    else Para.L = Math.Pow((Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (32 * Para.F), 1 / 3.0);
                    break;
                case 3://计算b
                    // Section only, for the same reason as in Cal1.
                    if (Para.Section) Para.b = 6 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.Sy * Math.Pow(Para.h, 3));
                    break;
                case 4://计算h
                    if (Para.Section) Para.h = Math.Pow(6 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Para.Sy), 1 / 3.0);
                    else Para.h = Math.Pow(32 * Math.Pow(Para.L, 3) * Para.F / (Math.PI * Para.E * Para.Sy), 1 / 4.0); 
                    break;
                case 5://计算F
                    if (Para.Section) Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (6 * Math.Pow(Para.L, 3));
                    else Para.F = (Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (32 * Math.Pow(Para.L, 3));
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        Para.Sy = 6 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sx = 0;
                    }
                    else
                    {
                        Para.Sy = 32 * Math.Pow(Para.L, 3) * Para.F / ((Math.PI) * Para.E * Math.Pow(Para.h, 4));
                        Para.Sx = 0;
                    }
                    break;
            }
            if (Para.Section)
            {
                Para.Sigma = 6 * Para.F * Para.L / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (6 * Para.L);
                // Deflection at Fc with the same coefficient 6 as the Sy relation.
                Para.Scy = 6 * Para.Fc * Math.Pow(Para.L, 3) / (Para.E * Para.b * Math.Pow(Para.h, 3));
                Para.V = Para.L * Para.b * Para.h;
            }
            else
            {
                Para.Sigma = Para.F * Para.L / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / Para.L;
                Para.Scy = 32 * Para.Fc * Math.Pow(Para.L, 3) / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                // Same volume as Cal1's non-Section branch, written as π·L·h²/4.
                Para.V = Math.PI * Para.L * Para.h * Para.h / 4;
            }
            Para.Scx = 0;
            Para.Fp = Para.F / Para.Sy;
            Para.W = Para.F * Para.Sy / 2;
        }
        /// <summary>
        /// Like Cal2, but n multiplies the stiffness and the section in every formula. n is a
        /// double and is never rounded, so a solved n can be fractional.
        /// </summary>
        private void Cal3()//多片等厚平底
        {
            switch (CalType)
            {
                case 0://计算片数n
                    // Example: L=100, F=500, E=200000, b=50, h=5, Sy=0.8 gives 3e9/1e9, so n =
                    // 3.0.
                    if (Para.Section) Para.n = 6 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy);
                    else Para.n = 32 * Math.Pow(Para.L, 3) * Para.F / (Math.PI * Para.E * Math.Pow(Para.h, 4) * Para.Sy);
                    break;
                case 1://计算L
                    // n sits in the numerator with E, so doubling n raises L by a factor of the
                    // cube root of 2, about 1.26.
                    if (Para.Section) Para.L = Math.Pow(Para.E * Para.b * Math.Pow(Para.h, 3) * Para.n * Para.Sy / (6.0 * Para.F), 1 / 3.0);
                    else Para.L = Math.Pow((Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.n * Para.Sy / (32 * Para.F), 1 / 3.0);
                    break;
                case 3://计算b
                    if (Para.Section) Para.b = 6 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.n * Para.Sy * Math.Pow(Para.h, 3));
                    break;
                case 4://计算h
                    if (Para.Section) Para.h = Math.Pow(6 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Para.n * Para.Sy), 1 / 3.0);
                    else Para.h = Math.Pow(32 * Math.Pow(Para.L, 3) * Para.F / (Math.PI * Para.E * Para.n * Para.Sy), 1 / 4.0);
                    break;
                case 5://计算F
                    if (Para.Section) Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.n * Para.Sy / (6 * Math.Pow(Para.L, 3));
                    else Para.F = (Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.n * Para.Sy / (32 * Math.Pow(Para.L, 3));
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        Para.Sy = 6 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Para.n * Math.Pow(Para.h, 3));
                        Para.Sx = 0;
                    }
                    else
                    {
                        Para.Sy = 32 * Math.Pow(Para.L, 3) * Para.F / ((Math.PI) * Para.E * Para.n * Math.Pow(Para.h, 4));
                        Para.Sx = 0;
                    }
                    break;
            }
            if (Para.Section)
            {
                // Stress is divided by n, so at the same F each added piece lowers Sigma
                // proportionally.
                Para.Sigma = 6 * Para.F * Para.L / (Para.b * Para.h * Para.h * Para.n);
                Para.Fc = Para.b * Para.h * Para.h * Para.n * Para.SigmaP / (6 * Para.L);
                Para.Scy = 6 * Para.Fc * Math.Pow(Para.L, 3) / (Para.E * Para.b * Math.Pow(Para.h, 3) * Para.n);
                // Volume counts all n pieces.
                Para.V = Para.L * Para.b * Para.h * Para.n;
            }
            else
            {
                Para.Sigma = Para.F * Para.L / (0.1 * Math.Pow(Para.h, 3) * Para.n);
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.n * Para.SigmaP / Para.L ;
                Para.Scy = 32 * Para.Fc * Math.Pow(Para.L, 3) / (Math.PI * Para.E * Math.Pow(Para.h, 4) * Para.n);
                Para.V = Math.PI * Para.L * Para.h * Para.h * Para.n / 4;
            }
            Para.Scx = 0;
            Para.Fp = Para.F / Para.Sy;
            Para.W = Para.F * Para.Sy / 2;
        }
        /// <summary>
        /// Uses R as the length and tracks two deflections, Sy and Sx. Whichever one is given
        /// drives the solve, and the other is derived from it. When both are positive, Sy is used.
        /// </summary>
        private void Cal4()//多片等寿命平底
        {
            switch (CalType)
            {
                case 2://计算R
                    if (Para.Section)
                    {
                        if (Para.Sy > 0)
                        {
                            // In the Section branch Sy/Sx equals (47/5)/6 = 47/30. For example,
                            // Sy=47 yields Sx=30 for the same R, F and geometry.
                            Para.R = Math.Pow(5 * Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (47 * Para.F), 1 / 3.0);
                            Para.Sx = 6 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        }
                        else
                        {
                            // Sx-driven variant: R comes from Sx and then Sy is derived, keeping
                            // the same 47/30 ratio.
                            Para.R = Math.Pow(Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (6 * Para.F), 1 / 3.0);
                            Para.Sy = 47 * Math.Pow(Para.R, 3) * Para.F / (5 * Para.E * Para.b * Math.Pow(Para.h, 3));
                        }
                    }
                    else
                    {
                        if (Para.Sy > 0)
                        {
                            // The non-Section coefficients 752/(15π) and 32/π give the same ratio:
                            // 752/480 = 47/30.
                            Para.R = Math.Pow(Math.PI * 15 * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (752 * Para.F), 1 / 3.0);
                            Para.Sx = 32 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                        }
                        else
                        {
                            Para.R = Math.Pow(Math.PI * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (32 * Para.F), 1 / 3.0);
                            Para.Sy = 752 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * 15 * Para.E * Math.Pow(Para.h, 4));
                        }
                    }
                    break;
                case 3://计算b
                    if (Para.Section)
                    {
                        if (Para.Sy > 0)
                        {
                            // Section only: Check_Para sets CalType 3 only when Section is true.
                            Para.b = 47 * Math.Pow(Para.R, 3) * Para.F / (5 * Para.E * Para.Sy * Math.Pow(Para.h, 3));
                            Para.Sx = 6 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        }
                        else
                        {
                            Para.b = 6 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.Sx * Math.Pow(Para.h, 3));
                            Para.Sy = 47 * Math.Pow(Para.R, 3) * Para.F / (5 * Para.E * Para.b * Math.Pow(Para.h, 3));
                        }
                    }
                    break;
                case 4://计算h
                    if (Para.Section)
                    {
                        if (Para.Sy > 0)
                        {
                            // h from Sy, then Sx is recomputed from the new h so that both
                            // deflections agree.
                            Para.h = Math.Pow(47 * Math.Pow(Para.R, 3) * Para.F / (5 * Para.E * Para.b * Para.Sy), 1 / 3.0);
                            Para.Sx = 6 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        }
                        else
                        {
                            Para.h = Math.Pow(6 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Para.Sx), 1 / 3.0);
                            Para.Sy = 47 * Math.Pow(Para.R, 3) * Para.F / (5 * Para.E * Para.b * Math.Pow(Para.h, 3));
                        }
                    }
                    else
                    {
                        if (Para.Sy > 0)
                        {
                            Para.h = Math.Pow(752 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * 15 * Para.E * Para.Sy), 1 / 4.0);
                            Para.Sx = 32 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                        }
                        else
                        {
                            Para.h = Math.Pow(32 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * Para.E * Para.Sx), 1 / 4.0);
                            Para.Sy = 752 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * 15 * Para.E * Math.Pow(Para.h, 4));
                        }
                    }
                    break;
                case 5://计算F
                    if (Para.Section)
                    {
                        if (Para.Sy > 0)
                        {
                            // F from Sy, then Sx follows from that F.
                            Para.F = 5 * Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (47 * Math.Pow(Para.R, 3));
                            Para.Sx = 6 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        }
                        else
                        {
                            Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (6 * Math.Pow(Para.R, 3));
                            Para.Sy = 47 * Math.Pow(Para.R, 3) * Para.F / (5 * Para.E * Para.b * Math.Pow(Para.h, 3));
                        }
                    }
                    else
                    {
                        if (Para.Sy > 0)
                        {
                            Para.F = Math.PI * 15 * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (752 * Math.Pow(Para.R, 3));
                            Para.Sx = 32 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                        }
                        else
                        {
                            Para.F = Math.PI * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (32 * Math.Pow(Para.R, 3));
                            Para.Sy = 752 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * 15 * Para.E * Math.Pow(Para.h, 4));
                        }
                    }
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        // With all geometry and F known, both deflections are computed directly.
                        Para.Sy = 47 * Math.Pow(Para.R, 3) * Para.F / (5 * Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sx = 6 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                    }
                    else
                    {
                        Para.Sy = 752 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * 15 * Para.E * Math.Pow(Para.h, 4));
                        Para.Sx = 32 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                    }
                    break;
            }
            if (Para.Section)
            {
                // R takes the place of L in the stress and load formulas.
                Para.Sigma = 6 * Para.F * Para.R / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (6 * Para.R);
                Para.Scy = 47 * Para.Fc * Math.Pow(Para.R, 3) / (5 * Para.E * Para.b * Math.Pow(Para.h, 3));
                // Both deflections at Fc are filled, unlike the single-deflection methods, which
                // zero one of them.
                Para.Scx = 6 * Para.Fc * Math.Pow(Para.R, 3) / (Para.E * Para.b * Math.Pow(Para.h, 3));
                // Section volume π·R·b·h/2. The non-Section volume below replaces b·h with π·h²/4.
                Para.V = Math.PI * Para.R * Para.b * Para.h / 2;
            }
            else
            {
                Para.Sigma = Para.F * Para.R / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / Para.R;
                Para.Scy = 752 * Para.Fc * Math.Pow(Para.R, 3) / (Math.PI * 15 * Para.E * Math.Pow(Para.h, 4));
                Para.Scx = 32 * Para.Fc * Math.Pow(Para.R, 3) / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                Para.V = Math.PI * Math.PI * Para.R * Para.h * Para.h / 8;
            }
            // Fp and W are based on Sy even when the input was Sx.
            Para.Fp = Para.F / Para.Sy;
            Para.W = Para.F * Para.Sy / 2;
        }
        /// <summary>
        /// Uses R with the deflection Sx only, and the coefficient 4.27 in the Section relation.
        /// </summary>
        private void Cal5()//单片等寿命扭转
        {
            switch (CalType)
            {
                case 2://计算R
                    // The non-Section coefficient 68.32 is 16 × 4.27, which matches the 16/(3π)
                    // replacement used throughout.
                    if (Para.Section) Para.R = Math.Pow(Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (4.27 * Para.F), 1 / 3.0);
                    else Para.R = Math.Pow((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (68.32 * Para.F), 1 / 3.0);
                    break;
                case 3://计算b
                    if (Para.Section) Para.b = 4.27 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.Sx * Math.Pow(Para.h, 3));
                    break;
                case 4://计算h
                    if (Para.Section) Para.h = Math.Pow(4.27 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Para.Sx), 1 / 3.0);
                    else Para.h = Math.Pow(68.32 * Math.Pow(Para.R, 3) * Para.F / ((3 * Math.PI) * Para.E * Para.Sx), 1 / 4.0);
                    break;
                case 5://计算F
                    if (Para.Section) Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (4.27 * Math.Pow(Para.R, 3));
                    else Para.F = (3 * Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (68.32 * Math.Pow(Para.R, 3));
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        // Sy is zeroed because this model reports only Sx.
                        Para.Sx = 4.27 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sy = 0;
                    }
                    else
                    {
                        Para.Sx = 68.32 * Math.Pow(Para.R, 3) * Para.F / ((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4));
                        Para.Sy = 0;
                    }
                    break;
            }
            if (Para.Section)
            {
                Para.Sigma = 6 * Para.F * Para.R / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (6 * Para.R);
                // Deflection at Fc, stored in Scx; Scy is set to 0 after the branch.
                Para.Scx = 4.27 * Para.Fc * Math.Pow(Para.R, 3) / (Para.E * Para.b * Math.Pow(Para.h, 3));
                Para.V = Math.PI * Para.R * Para.b * Para.h / 2;
            }
            else
            {
                Para.Sigma = Para.F * Para.R / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / Para.R;
                Para.Scx = 68.32 * Para.Fc * Math.Pow(Para.R, 3) / ((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4));
                Para.V = Math.PI * Math.PI * Para.R * Para.h * Para.h / 8;
            }
            Para.Scy = 0;
            // Fp and W use Sx here, because Sy was zeroed or never used.
            Para.Fp = Para.F / Para.Sx;
            Para.W = Para.F * Para.Sx / 2;
        }
        /// <summary>
        /// Used for Types 5 and 8. It uses R with Sy, coefficient 113/2, and a stress factor of 12
        /// instead of 6.
        /// </summary>
        private void Cal6()//单片等厚扭转
        {
            switch (CalType)
            {
                case 2://计算R
                    if (Para.Section)
                    {
                        // The non-Section divisor 904 equals 113 × 8, consistent with 113/2 scaled
                        // by 16/(3π).
                        Para.R = Math.Pow(2 * Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (113 * Para.F), 1 / 3.0);
                    }
                    else
                    {
                        Para.R = Math.Pow(Math.PI * 3 * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (904 * Para.F), 1 / 3.0);
                    }
                    break;
                case 3://计算b
                    if (Para.Section)
                    {
                        Para.b = 113 * Math.Pow(Para.R, 3) * Para.F / (2 * Para.E * Para.Sy * Math.Pow(Para.h, 3));
                    }
                    break;
                case 4://计算h
                    if (Para.Section)
                    {
                        Para.h = Math.Pow(113 * Math.Pow(Para.R, 3) * Para.F / (2 * Para.E * Para.b * Para.Sy), 1 / 3.0);
                    }
                    else
                    {
                        Para.h = Math.Pow(904 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * 3 * Para.E * Para.Sy), 1 / 4.0);
                    }
                    break;
                case 5://计算F
                    if (Para.Section)
                    {
                        Para.F = 2 * Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (113 * Math.Pow(Para.R, 3));
                    }
                    else
                    {
                        Para.F = Math.PI * 3 * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (904 * Math.Pow(Para.R, 3));
                    }
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        Para.Sy = 113 * Math.Pow(Para.R, 3) * Para.F / (2 * Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sx = 0;
                    }
                    else
                    {
                        Para.Sy = 904 * Math.Pow(Para.R, 3) * Para.F / (Math.PI * 3 * Para.E * Math.Pow(Para.h, 4));
                        Para.Sx = 0;
                    }
                    break;
            }
            if (Para.Section)
            {
                // Factor 12 doubles the stress of the 6-based methods at the same F, R, b and h.
                // Fc halves accordingly.
                Para.Sigma = 12 * Para.F * Para.R / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (12 * Para.R);
                Para.Scy = 113 * Para.Fc * Math.Pow(Para.R, 3) / (2 * Para.E * Para.b * Math.Pow(Para.h, 3));
                // Volume π·R·b·h, twice that of Cal4 for the same R.
                Para.V = Math.PI * Para.R * Para.b * Para.h;
            }
            else
            {
                // The factor 2 in the non-Section stress corresponds to the factor 12 in the
                // Section stress.
                Para.Sigma = 2 * Para.F * Para.R / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / (2 * Para.R);
                Para.Scy = 904 * Para.Fc * Math.Pow(Para.R, 3) / (Math.PI * 3 * Para.E * Math.Pow(Para.h, 4));
                Para.V = Math.PI * Math.PI * Para.R * Para.h * Para.h / 4;
            }
            Para.Scx = 0;
            Para.Fp = Para.F / Para.Sy;
            Para.W = Para.F * Para.Sy / 2;
        }
        /// <summary>
        /// Used for Type 6. It uses R with Sx and coefficient 18.8; the non-Section value 300.8 is
        /// 16 × 18.8.
        /// </summary>
        private void Cal7()//单片等厚扭转
        {
            switch (CalType)
            {
                case 2://计算R
                    // Example: E=200000, b=10, h=2, Sx=5, F=100 gives 80000000/1880, about 42553,
                    // so R is about 34.9.
                    if (Para.Section) Para.R = Math.Pow(Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (18.8 * Para.F), 1 / 3.0);
                    else Para.R = Math.Pow((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (300.8 * Para.F), 1 / 3.0);
                    break;
                case 3://计算b
                    if (Para.Section) Para.b = 18.8 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.Sx * Math.Pow(Para.h, 3));
                    break;
                case 4://计算h
                    if (Para.Section) Para.h = Math.Pow(18.8 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Para.Sx), 1 / 3.0);
                    else  Para.h = Math.Pow(300.8 * Math.Pow(Para.R, 3) * Para.F / ((3 * Math.PI) * Para.E * Para.Sx), 1 / 4.0);
                    break;
                case 5://计算F
                    if (Para.Section) Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (18.8 * Math.Pow(Para.R, 3));
                    else Para.F = (3 * Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (300.8 * Math.Pow(Para.R, 3));
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        // Only Sx is produced; Sy is cleared.
                        Para.Sx = 18.8 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sy = 0;
                    }
                    else
                    {
                        Para.Sx = 300.8 * Math.Pow(Para.R, 3) * Para.F / ((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4));
                        Para.Sy = 0;
                    }
                    break;
            }
            if (Para.Section)
            {
                Para.Sigma = 6 * Para.F * Para.R / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (6 * Para.R);
                // Deflection at Fc, using the same 18.8 coefficient.
                Para.Scx = 18.8 * Para.Fc * Math.Pow(Para.R, 3) / (Para.E * Para.b * Math.Pow(Para.h, 3));
                Para.V = Math.PI * Para.R * Para.b * Para.h;
            }
            else
            {
                Para.Sigma = Para.F * Para.R / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / Para.R;
                Para.Scx = 300.8 * Para.Fc * Math.Pow(Para.R, 3) / (( 3 * Math.PI) * Para.E * Math.Pow(Para.h, 4));
                // Non-Section volume π²·R·h²/4, the Section volume π·R·b·h with b·h replaced by
                // π·h²/4.
                Para.V = Math.PI * Math.PI * Para.R * Para.h * Para.h / 4;
            }
            Para.Scy = 0;
            Para.Fp = Para.F / Para.Sx;
            Para.W = Para.F * Para.Sx / 2;
        }
        /// <summary>
        /// Used for Type 7. It uses L with Sx and coefficient 18; the non-Section value 96/π equals
        /// 18 × 16/(3π).
        /// </summary>
        private void Cal8()//横置平底
        {
            switch (CalType)
            {
                case 1://计算L
                    // Cube root of E·b·h³·Sx/(18·F). Doubling Sx raises L by about 1.26.
                    if (Para.Section) Para.L = Math.Pow(Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (18 * Para.F), 1 / 3.0);
                    else Para.L = Math.Pow((Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (96 * Para.F), 1 / 3.0);
                    break;
                case 3://计算b
                    if (Para.Section) Para.b = 18 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.Sx * Math.Pow(Para.h, 3));
                    break;
                case 4://计算h
                    if (Para.Section) Para.h = Math.Pow(18 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Para.Sx), 1 / 3.0);
                    else Para.h = Math.Pow(96 * Math.Pow(Para.L, 3) * Para.F / (Math.PI * Para.E * Para.Sx), 1 / 4.0);
                    break;
                case 5://计算F
                    if (Para.Section) Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (18 * Math.Pow(Para.L, 3));
                    else Para.F = (Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (96 * Math.Pow(Para.L, 3));
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        // Only Sx is produced; Sy is cleared.
                        Para.Sx = 18 * Math.Pow(Para.L, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sy = 0;
                    }
                    else
                    {
                        Para.Sx = 96 * Math.Pow(Para.L, 3) * Para.F / ((Math.PI) * Para.E * Math.Pow(Para.h, 4));
                        Para.Sy = 0;
                    }
                    break;
            }
            if (Para.Section)
            {
                // Same stress, Fc and volume formulas as Cal1; only the deflection coefficient
                // differs.
                Para.Sigma = 6 * Para.F * Para.L / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (6 * Para.L);
                Para.Scx = 18 * Para.Fc * Math.Pow(Para.L, 3) / (Para.E * Para.b * Math.Pow(Para.h, 3));
                Para.V = Para.L * Para.b * Para.h;
            }
            else
            {
                Para.Sigma = Para.F * Para.L / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / Para.L;
                Para.Scx = 96 * Para.Fc * Math.Pow(Para.L, 3) / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                Para.V = 0.25 * Math.PI * Para.L * Para.h * Para.h;
            }
            Para.Scy = 0;
            // Uses Sx because this model clears Sy.
            Para.Fp = Para.F / Para.Sx;
            Para.W = Para.F * Para.Sx / 2;
        }
        /// <summary>
        /// Used for Type 9. It uses R with Sx and coefficient 113 (1808 = 16 × 113 for the
        /// non-Section branch), and a stress factor of 12.
        /// </summary>
        private void Cal10()//单片等厚半扭转
        {
            switch (CalType)
            {
                case 2://计算R
                    // Example: E=200000, b=10, h=2, Sx=5, F=100 gives 80000000/11300, about 7080,
                    // so R is about 19.2.
                    if (Para.Section) Para.R = Math.Pow(Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (113 * Para.F), 1 / 3.0);
                    else Para.R = Math.Pow((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (1808 * Para.F), 1 / 3.0);
                    break;
                case 3://计算b
                    if (Para.Section) Para.b = 113 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.Sx * Math.Pow(Para.h, 3));
                    break;
                case 4://计算h
                    if (Para.Section) Para.h = Math.Pow(113 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Para.Sx), 1 / 3.0);
                    else Para.h = Math.Pow(1808 * Math.Pow(Para.R, 3) * Para.F / ((3 * Math.PI) * Para.E * Para.Sx), 1 / 4.0);
                    break;
                case 5://计算F
                    if (Para.Section) Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sx / (113 * Math.Pow(Para.R, 3));
                    else Para.F = (3 * Math.PI) * Para.E * Math.Pow(Para.h, 4) * Para.Sx / (1808 * Math.Pow(Para.R, 3));
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        // Only Sx is produced; Sy is cleared.
                        Para.Sx = 113 * Math.Pow(Para.R, 3) * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sy = 0;
                    }
                    else
                    {
                        Para.Sx = 1808 * Math.Pow(Para.R, 3) * Para.F / ((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4));
                        Para.Sy = 0;
                    }
                    break;
            }
            if (Para.Section)
            {
                // Factor 12 as in Cal6, so Fc is b·h²·SigmaP/(12·R).
                Para.Sigma = 12 * Para.F * Para.R / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (12 * Para.R);
                Para.Scx = 113 * Para.Fc * Math.Pow(Para.R, 3) / (Para.E * Para.b * Math.Pow(Para.h, 3));
                // Volume 2π·R·b·h, twice that of Cal6.
                Para.V = Math.PI * 2 * Para.R * Para.b * Para.h;
            }
            else
            {
                Para.Sigma = 2 * Para.F * Para.R / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / (2 * Para.R);
                Para.Scx = 1808 * Para.Fc * Math.Pow(Para.R, 3) / ((3 * Math.PI) * Para.E * Math.Pow(Para.h, 4));
                // Non-Section volume π²·R·h²/2, the Section volume with b·h replaced by π·h²/4.
                Para.V = Math.PI * Math.PI * Para.R * Para.h * Para.h / 2;
            }
            Para.Scy = 0;
            // Fp and W use Sx.
            Para.Fp = Para.F / Para.Sx;
            Para.W = Para.F * Para.Sx / 2;
        }
        /// <summary>
        /// Used for Type 10. L and R both enter through Shape, a cubic in each. L and R are found
        /// by a stepping search, while b, h, F and Sy have closed forms. The stress arm is L + R.
        /// </summary>
        private void Cal11()//纵置半圆平底
        {
            // Local helper that reads the current L and R from Para each time it is called.
            // Example: L=10, R=5 gives 333.33 + 5·(157.08 + 19.63 + 100), about 1716.9.
            double Shape()
            {
                return Math.Pow(Para.L, 3) / 3 + Para.R * (Math.PI * Math.Pow(Para.L, 2) / 2 + Math.PI * Math.Pow(Para.R, 2) / 4 + 2 * Para.L * Para.R);
            }
            // Searches for L by stepping, with R fixed, until the load from the Sy relation is as
            // close to the given F as the 0.001 grid allows.
            void Clc_L()
            {
                // f1 is the load the current L would give; f2 is its distance from F.
                double f1, f2;
                // Starting at MaxValue lets the first finite difference always count as an
                // improvement.
                double min = double.MaxValue;
                // Overwrites any previous L. The search always starts from 0.001 and only moves
                // upward.
                Para.L = 0.001;
                while (true)
                {
                    // Same load formula as the CalType 5 case below, evaluated at the trial L.
                    if (Para.Section) f1 = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (8 * 3 * Shape());
                    else f1 = Math.PI * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (32 * 4 * Shape());
                    f2 = Math.Abs(Para.F - f1);
                    // Stops the first time the difference fails to shrink, so the loop ends just
                    // past the closest grid point. A NaN difference also stops it at once, because
                    // every comparison with NaN is false.
                    if (!(f2 < min)) break;
                    else
                    {
                        min = f2;
                        // Each step costs one Shape evaluation. A result near L=50 takes about
                        // 50,000 iterations.
                        Para.L += 0.001;
                    }
                }
                // Steps back to the last L that improved the difference. If the very first trial
                // stopped the loop, L ends at 0.
                Para.L -= 0.001;
            }
            // Same search as Clc_L, but it steps R with L held fixed.
            void Clc_R()
            {
                double f1, f2;
                double min = double.MaxValue;
                // Overwrites any previous R and starts from 0.001.
                Para.R = 0.001;
                while (true)
                {
                    if (Para.Section) f1 = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (8 * 3 * Shape());
                    else f1 = Math.PI * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (32 * 4 * Shape());
                    f2 = Math.Abs(Para.F - f1);
                    // Same stopping rule: the first non-improving or NaN difference ends the loop.
                    if (!(f2 < min)) break;
                    else
                    {
                        min = f2;
                        Para.R += 0.001;
                    }
                }
                // Returns to the best R found, or to 0 if the first trial already stopped the
                // search.
                Para.R -= 0.001;
            }
            // All cases below call Shape, so L and R must already be set, either as inputs or by
            // the search above.
            switch (CalType)
            {
                case 1://计算L
                    {
                        Clc_L();
                    }
                    break;
                case 2://计算R
                    {
                        Clc_R();
                    }
                    break;
                case 3://计算b
                    // Section only; Check_Para never selects CalType 3 for Type 10 without
                    // Section.
                    if (Para.Section) Para.b = 8 * 3 * Shape() * Para.F / (Para.E * Para.Sy * Math.Pow(Para.h, 3));
                    break;
                case 4://计算h
                    // The non-Section constant 128 is 32·4, written the same way as in the Sy
                    // formula.
                    if (Para.Section) Para.h = Math.Pow(8 * 3 * Shape() * Para.F / (Para.E * Para.b * Para.Sy), 1 / 3.0);
                    else Para.h = Math.Pow(128 * Shape() * Para.F / (Math.PI * Para.E * Para.Sy), 1 / 4.0);
                    break;
                case 5://计算F
                    if (Para.Section) Para.F = Para.E * Para.b * Math.Pow(Para.h, 3) * Para.Sy / (8 * 3 * Shape());
                    else Para.F = Math.PI * Para.E * Math.Pow(Para.h, 4) * Para.Sy / (32 * 4 * Shape());
                    break;
                case 6://计算y
                    if (Para.Section)
                    {
                        // Same coefficients as the F case, rearranged for Sy; Sx is cleared.
                        Para.Sy = 8 * 3 * Shape() * Para.F / (Para.E * Para.b * Math.Pow(Para.h, 3));
                        Para.Sx = 0;
                    }
                    else
                    {
                        Para.Sy = 32 * 4 * Shape() * Para.F / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                        Para.Sx = 0;
                    }
                    break;
            }
            if (Para.Section)
            {
                // The stress arm is L + R rather than a single length.
                Para.Sigma = 6 * Para.F * (Para.L + Para.R) / (Para.b * Para.h * Para.h);
                Para.Fc = Para.b * Para.h * Para.h * Para.SigmaP / (6 * (Para.L + Para.R));
                // Deflection at Fc, using the same 8·3·Shape() term as the Sy relation.
                Para.Scy = 8 * 3 * Para.Fc * Shape() / (Para.E * Para.b * Math.Pow(Para.h, 3));
                // Volume uses the length 2·L + π·R times b·h. The non-Section version replaces b·h
                // with π·h²/4.
                Para.V = (Math.PI * Para.R + 2 * Para.L) * Para.b * Para.h;
            }
            else
            {
                Para.Sigma = Para.F * (Para.L + Para.R) / (0.1 * Math.Pow(Para.h, 3));
                Para.Fc = 0.1 * Math.Pow(Para.h, 3) * Para.SigmaP / (Para.L + Para.R);
                Para.Scy = 32 * 4 * Para.Fc * Shape() / (Math.PI * Para.E * Math.Pow(Para.h, 4));
                Para.V = (Math.PI * Para.R + 2 * Para.L) * Math.PI * Para.h * Para.h / 4;
            }
            Para.Scx = 0;
            // Fp and W use Sy, which is the deflection this model fills.
            Para.Fp = Para.F / Para.Sy;
            Para.W = Para.F * Para.Sy / 2;
        }
    }
}
