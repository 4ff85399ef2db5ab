/*
 * Holds static material tables and turns their text entries into single numbers for design
 * calculations. MaterialType gives each material an index. FindRm routes that index, plus a
 * hardness or temper number and a wire diameter, to one of several diameter-keyed Rm tables.
 * FindTaoP and FindTaoS read the Tao tables by the same index. Entries written as "min～max" are
 * reduced to one value by Min_Middle_Max, steered by the shared flags Rm_LMH, TaoP_LMH, BS_LMH and
 * LS_LMH, so set those flags before a lookup. Smaller lookups do the same for the BS_, AS_ and LS_
 * lists at the end.
 */
using System;

namespace 弹簧设计
{
    /// <summary>
    /// All members are static, so the tables and the LMH flags are one shared set for the whole
    /// program. Changing a flag changes every later lookup that reads it.
    /// </summary>
    class 材料数据
    {
		/// <summary>
		/// Each flag is passed as the flag argument of Min_Middle_Max: -1 picks the lower bound, 0
		/// the midpoint and 1 the upper bound, and any other value makes range lookups return 0.0.
		/// Rm_LMH serves the Rm tables, TaoP_LMH the Tao tables, BS_LMH FindBS_SigmaS and LS_LMH
		/// both LS_ lookups. They start at 0, so every range resolves to its midpoint until a
		/// caller changes them. Single-value entries ignore these flags.
		/// </summary>
		public static int Rm_LMH = 0, TaoP_LMH = 0, BS_LMH = 0, LS_LMH = 0;
		/// <summary>
		/// Selects the list FindLS_SigmaP reads: true means LS_Material_SigmaP_Static, and false,
		/// the starting value, means LS_Material_SigmaP_Dynamic.
		/// </summary>
		public static bool LS_SigmaP_Load = false;
		
        /// <summary>
        /// Reduces a range to one number. With min 1720 and max 1970, flag -1 gives 1720, flag 0
        /// gives (1720 + 1970) / 2 = 1845 and flag 1 gives 1970. The bounds are used as given, with
        /// no check that min is below max.
        /// </summary>
        public static double Min_Middle_Max(double min, double max, int flag)
        {
            if (-1 == flag)
            {
                return min;
            }
            else if (0 == flag)
            {
                return (min + max) / 2.0;
            }
            else if (1 == flag)
            {
                return max;
            }
            else
            {
                // Any flag outside -1, 0 and 1 lands here, so a mistyped flag shows up as a zero
                // value rather than an exception.
                return 0.0;
            }
        }

		/// <summary>
		/// Finds the entry for wire diameter d in row Index of a diameter-keyed table and turns it
		/// into a number. Material_Rm_d holds ascending diameters, and column i of Material_Rm
		/// belongs to diameter i, so the two must stay the same width. The ref parameters are only
		/// read. The chosen cell is the first non-blank one at a listed diameter not below d, or
		/// the last non-blank one when d reaches past every listed diameter.
		/// </summary>
		private static double FindRmA(ref double[] Material_Rm_d, ref string[,] Material_Rm, int Index, double d)
		{
			string mystr;
            int i, i2, i3 = Material_Rm_d.Length-1;

            // A diameter at or beyond the last listed one takes the last column directly. The
            // walk-back below then moves to the last column that holds a value.
            if (d >= Material_Rm_d[i3])
            {
                i = i3;
            }
            else
            {
                // Scans for the first diameter not below d whose cell in this row is non-blank.
                // Blank cells are skipped, so a d below the row's first value takes that first
                // value. In Material_Rm1 row 0 the first 35 columns are blank, so d = 0.05 lands
                // on column 35, diameter 1. If no column qualifies, the loop leaves i at i3 + 1.
                for (i = 0; i <= i3; i++)
                {
                    if(Material_Rm_d[i] >= d)
                    {
                        mystr = Material_Rm[Index, i];
                        if (!string.IsNullOrWhiteSpace(mystr))
                        {
                            break;
                        }
                    }
                }
            }
            // Pulls i back to the last column when the scan ran off the end without a break.
            i = (i > i3 ? i3 : i);
            // Moves left past blank cells. In Material_Rm1 row 0 the last five columns are blank,
            // so d = 14 starts at column 80 and stops at column 75, the cell for diameter 10. The
            // row needs a filled cell at or left of the start column, otherwise i drops below zero
            // and the array access throws.
            while(string.IsNullOrWhiteSpace(Material_Rm[Index, i]))
            {
                i--;
            }

			mystr = Material_Rm[Index, i];
			// Cells hold either one number or two numbers joined by the full-width "～". A range
			// written with any other separator is not split, and Double.Parse throws on it.
			i2 = mystr.IndexOf("～");
			if(-1 == i2)
			{
				// A single number such as "1970" is returned as it is, whatever Rm_LMH holds.
				return Double.Parse(mystr);
			}
			else
			{
				double min, max;
				// The text left of the separator is the lower bound and the text right of it is
				// the upper bound. "1720～1970" gives 1720 and 1970, which Rm_LMH = 0 turns into
				// 1845.
				min = Double.Parse(mystr.Substring(0, i2));
				max = Double.Parse(mystr.Substring(i2+1, mystr.Length-i2-1));
				return Min_Middle_Max(min, max, 材料数据.Rm_LMH);
			}
		}

		/// <summary>
		/// Runs the same search as FindRmA, but the row is chosen by Hardness instead of a material
		/// index. This serves the tables whose rows are tempers and whose columns are diameters.
		/// Only the order of the range and single-number branches differs, so a given cell yields
		/// the same result.
		/// </summary>
		private static double FindRmB(ref double[] Material_Rm_d, ref string[,] Material_Rm, int Hardness, double d)
		{
			string mystr;
            int i, i2, i3 = Material_Rm_d.Length-1;

            // Caps Hardness at 4, the last row of the five-row tables Material_Rm6 and
            // Material_Rm7, so larger values reuse row 4. Negative values are left as they are.
            Hardness = (Hardness > 4 ? 4 : Hardness);

            if (d >= Material_Rm_d[i3])
            {
                i = i3;
            }
            else
            {
                // Example with Material_Rm6, Hardness 0 and d = 3. The first diameter not below 3
                // is 4.0, but row 0 is blank there and beyond, so the loop ends with i = 5. That
                // is clamped to 4 and walked back to column 0, giving "350", which is returned as
                // 350.
                for (i = 0; i <= i3; i++)
                {
                    if(Material_Rm_d[i] >= d)
                    {
                        mystr = Material_Rm[Hardness, i];
                        if (!string.IsNullOrWhiteSpace(mystr))
                        {
                            break;
                        }
                    }
                }
            }
            i = (i > i3 ? i3 : i);
            while(string.IsNullOrWhiteSpace(Material_Rm[Hardness, i]))
            {
                i--;
            }

			mystr = Material_Rm[Hardness, i];
			i2 = mystr.IndexOf("～");
			if(i2 != -1)
			{
				double min, max;
				min = Double.Parse(mystr.Substring(0, i2));
				max = Double.Parse(mystr.Substring(i2+1, mystr.Length-i2-1));
				return Min_Middle_Max(min, max, 材料数据.Rm_LMH);
			}
			else
			{
				return Double.Parse(mystr);
			}
		}

        /// <summary>
        /// Returns a value from the Rm tables for the material at position Index in MaterialType,
        /// wire diameter d and a hardness or temper number. Index ranges map onto the tables in
        /// MaterialType order, with an offset subtracted so each group starts at row 0. A few
        /// materials return fixed values instead. Inserting or removing a MaterialType entry shifts
        /// every boundary below, and this method must be changed to match.
        /// </summary>
        public static double FindRm(int Index, int Hardness, double d)
        {
			// A negative Index, such as an unselected list position, yields 0 instead of an
			// exception.
			if(Index < 0)
			{
				return 0;
			}
			else if(Index < 5)
            {
                // Indices 0–4 are rows 0–4 of Material_Rm1, keyed by Material_Rm_d1.
                return FindRmA(ref Material_Rm_d1, ref Material_Rm1, Index, d);
            }
			else if(Index < 8)
			{
				// Indices 5–7 become rows 0–2 of Material_Rm2, so Index 6 reads row 1.
				return FindRmA(ref Material_Rm_d2, ref Material_Rm2, Index-5, d);
			}
			else if(Index < 13)
			{
				// Indices 8–12 become rows 0–4 of Material_Rm3.
				return FindRmA(ref Material_Rm_d3, ref Material_Rm3, Index-8, d);
			}
			else if(Index < 17)
			{
				// Indices 13–16 become rows 0–3 of Material_Rm4.
				return FindRmA(ref Material_Rm_d4, ref Material_Rm4, Index-13, d);
			}
			else if(Index < 20)
			{
				// Indices 17–19 have no table and return the fixed value 1, ignoring Hardness and
				// d.
				return 1;
			}
			else if(Index < 24)
			{
				// Indices 20–23 use rows 0–3 of Material_Rm5. The exception is Index 22 with
				// Hardness 0, which reads the extra row 4, whose cells are single numbers.
				if(22 == Index && Hardness == 0)
				{
                    return FindRmA(ref Material_Rm_d5, ref Material_Rm5, 4, d);
				}
				else
				{
					return FindRmA(ref Material_Rm_d5, ref Material_Rm5, Index-20, d);
				}
			}
			else if(Index < 30)
			{
				// Indices 24–29 use rows 0–5 of Material_Rm20. Index 26 and Index 27 with Hardness
				// 0 switch to the extra rows 6 and 7, which hold single numbers. With any other
				// Hardness they read rows 2 and 3.
				if(26 == Index && Hardness == 0)
				{
					return FindRmA(ref Material_Rm_d20, ref Material_Rm20, 6, d);
				}
				else if(27 == Index && Hardness == 0)
				{
					return FindRmA(ref Material_Rm_d20, ref Material_Rm20, 7, d);
				}
				else
				{
					return FindRmA(ref Material_Rm_d20, ref Material_Rm20, Index-24, d);
				}
			}
			else if(Index < 32)
			{
				// Indices 30 and 31 share Material_Rm6, with Hardness picking the row.
				return FindRmB(ref Material_Rm_d6, ref Material_Rm6, Hardness, d);
			}
			else if(Index < 33)
			{
				// Index 32 pairs the Material_Rm_d6 diameters with the Material_Rm7 rows.
				return FindRmB(ref Material_Rm_d6, ref Material_Rm7, Hardness, d);
			}
			else if(Index < 34)
			{
				// Index 33 ignores d: Material_Rm8 is indexed by Hardness alone, so Hardness must
				// be 0–9 for its ten entries. Every entry there is a range, so the split is done
				// without checking for a single number. "710～930" with Rm_LMH = 0 gives 820.
				string mystr = Material_Rm8[Hardness];
				int i = mystr.IndexOf("～");
				double min, max;
				min = Double.Parse(mystr.Substring(0, i));
				max = Double.Parse(mystr.Substring(i+1, mystr.Length-i-1));
				return Min_Middle_Max(min, max, 材料数据.Rm_LMH);
			}
			else if(Index == 34)
			{
				// Index 34, the last MaterialType entry, returns the fixed value 1.
				return 1;
			}

			// Any Index above 34 falls through to 0.0.
			return 0.0;
        }

		/// <summary>
		/// Reads the Tao table for SpringType at row subType and column Index, where Index is the
		/// MaterialType position. "CS" and "ES" share Material_CS_Tao, "TS" reads Material_TS_Tao,
		/// and any other type returns -1. Cells are either a bare range such as "710～890" or a
		/// factor marked with "σb". The markers are stripped before parsing, so a factor cell
		/// yields only the factor itself. TaoP_LMH picks within ranges, and "ES" results are scaled
		/// by 0.8.
		/// </summary>
		public static double FindTaoP(string SpringType, int subType, int Index)
		{
			string mystr;
            double midValue;
            int i;

            // A negative Index returns 0.0 before any table access.
            if(Index < 0)
            {
                return 0.0;
            }

            // For "ES", the last MaterialType index bypasses the tables and uses fixed ranges
            // chosen by subType. The check reads MaterialType.Length, so appending a material
            // moves which index is special. These returns skip the 0.8 factor applied at the end.
            // subType 0 with TaoP_LMH = 0 gives (475 + 596) / 2 = 535.5.
            if("ES" == SpringType && (材料数据.MaterialType.Length - 1) == Index)
            {
                switch(subType)
                {
                    case 0:
                        return Min_Middle_Max(475, 596, 材料数据.TaoP_LMH);
                    case 1:
                        return Min_Middle_Max(475, 596, 材料数据.TaoP_LMH);
                    case 2:
                        return Min_Middle_Max(405, 507, 材料数据.TaoP_LMH);
                    case 3:
                        return Min_Middle_Max(356, 447, 材料数据.TaoP_LMH);
                    // Any subType other than 0–3 returns -1 here.
                    default:
                        return -1;
                }
            }

            // Material_CS_Tao and Material_TS_Tao both have four rows and 35 columns. subType must
            // be 0–3 and Index 0–34, or the array access throws.
            switch(SpringType)
            {
				case "CS":
					mystr = 材料数据.Material_CS_Tao[subType, Index];
					break;

				case "ES":
					mystr = 材料数据.Material_CS_Tao[subType, Index];
					break;

                case "TS":
                    mystr = 材料数据.Material_TS_Tao[subType, Index];
                    break;

                default:
                    return -1;
            }

            // Removes "σb" and both ASCII and full-width parentheses, leaving only digits, points
            // and "～". "(0.38～0.45)σb" becomes "0.38～0.45", and "0.5σb" becomes "0.5".
            mystr = mystr.Replace("σb", "");
            mystr = mystr.Replace("(", "");
            mystr = mystr.Replace(")", "");
            mystr = mystr.Replace("（", "");
            mystr = mystr.Replace("）", "");

			// A range is resolved with TaoP_LMH: "0.38～0.45" at flag 0 gives 0.415, and "710～890"
			// gives 800.
			i = mystr.IndexOf("～");
			double min, max;

			if(i != -1)
			{
				min = Double.Parse(mystr.Substring(0, i));
				max = Double.Parse(mystr.Substring(i+1, mystr.Length-i-1));
				midValue = Min_Middle_Max(min, max, 材料数据.TaoP_LMH);
			}
			else
			{
				midValue = Double.Parse(mystr);
			}

            // Only "ES" is scaled, after the range pick: 800 becomes 640 and 0.415 becomes 0.332.
            if(SpringType == "ES")
            {
                midValue *= 0.8;
            }

			return midValue;
		}

        /// <summary>
        /// Takes the subType 0 value from FindTaoP and lowers it by 10 percent for wire thinner
        /// than 1.0. For "CS" with cell "710～890" at the midpoint, d = 0.8 gives 720 and d = 1.0
        /// keeps 800. Error values also pass through the factor, so -1 becomes -0.9.
        /// </summary>
        public static double FindTaoS(string SpringType, int Index, double d)
        {
            double tao_p = FindTaoP(SpringType, 0, Index);

            if(d < 1.0)
            {
                tao_p *= 0.9;
            }

            return tao_p;
        }
		
		/// <summary>
		/// Checks Index against BS_Material_SigmaS and returns 0.0 outside it, then resolves the
		/// entry with BS_LMH. "1400～1600" gives 1400, 1500 or 1600 for flags -1, 0 and 1.
		/// </summary>
		public static double FindBS_SigmaS(int Index)
		{
			if(Index < 0 || Index >= 材料数据.BS_Material_SigmaS.Length)
			{
				return 0.0;
			}
			
			int i;
			i=材料数据.BS_Material_SigmaS[Index].IndexOf("～");
			
			if(i != -1)
			{
				double min, max;
				min = Double.Parse(材料数据.BS_Material_SigmaS[Index].Substring(0, i));
				max = Double.Parse(材料数据.BS_Material_SigmaS[Index].Substring(i+1, 材料数据.BS_Material_SigmaS[Index].Length-i-1));
				return Min_Middle_Max(min, max, 材料数据.BS_LMH);
			}
			else
			{
				return Double.Parse(材料数据.BS_Material_SigmaS[Index]);
			}
		}
		
		/// <summary>
		/// Returns the single number at Index in AS_Material_SigmaS_Outer, or 0.0 when Index lies
		/// outside that array. No range handling is done, so these entries must stay plain numbers.
		/// </summary>
		public static double FindAS_SigmaS_Outer(int Index)
		{
			if(Index < 0 || Index >= AS_Material_SigmaS_Outer.Length)
			{
				return 0.0;
			}
			return Double.Parse(材料数据.AS_Material_SigmaS_Outer[Index]);
		}
		
		/// <summary>
		/// Same steps as FindAS_SigmaS_Outer on AS_Material_SigmaS_Inner, so Index 2 gives 1500.
		/// </summary>
		public static double FindAS_SigmaS_Inner(int Index)
		{
			if(Index < 0 || Index >= AS_Material_SigmaS_Inner.Length)
			{
				return 0.0;
			}
			return Double.Parse(材料数据.AS_Material_SigmaS_Inner[Index]);
		}

		/// <summary>
		/// Checks bounds like FindBS_SigmaS, then resolves with LS_LMH. "249.9～298.9" at flag 0
		/// gives 274.4, while "637" is returned as it is.
		/// </summary>
		public static double FindLS_SigmaP_Static(int Index)
		{
            if (Index < 0 || Index >= 材料数据.LS_Material_SigmaP_Static.Length)
			{
				return 0.0;
			}
			
			int i;
			i=材料数据.LS_Material_SigmaP_Static[Index].IndexOf("～");
			
			if(i != -1)
			{
				double min, max;
				min = Double.Parse(材料数据.LS_Material_SigmaP_Static[Index].Substring(0, i));
				max = Double.Parse(材料数据.LS_Material_SigmaP_Static[Index].Substring(i+1, 材料数据.LS_Material_SigmaP_Static[Index].Length-i-1));
				return Min_Middle_Max(min, max, 材料数据.LS_LMH);
			}
			else
			{
				return Double.Parse(材料数据.LS_Material_SigmaP_Static[Index]);
			}
		}
		
		/// <summary>
		/// Same steps on LS_Material_SigmaP_Dynamic: "166.6～196" at flag 0 gives 181.3.
		/// </summary>
		public static double FindLS_SigmaP_Dynamic(int Index)
		{
            if (Index < 0 || Index >= 材料数据.LS_Material_SigmaP_Dynamic.Length)
			{
				return 0.0;
			}
			
			int i;
			i=材料数据.LS_Material_SigmaP_Dynamic[Index].IndexOf("～");
			
			if(i != -1)
			{
				double min, max;
				min = Double.Parse(材料数据.LS_Material_SigmaP_Dynamic[Index].Substring(0, i));
				max = Double.Parse(材料数据.LS_Material_SigmaP_Dynamic[Index].Substring(i+1, 材料数据.LS_Material_SigmaP_Dynamic[Index].Length-i-1));
				return Min_Middle_Max(min, max, 材料数据.LS_LMH);
			}
			else
			{
				return Double.Parse(材料数据.LS_Material_SigmaP_Dynamic[Index]);
			}
		}

		/// <summary>
		/// Chooses between the two LS_ lists by the shared LS_SigmaP_Load flag, so set that flag
		/// before calling. An out-of-range Index gives 0.0 either way.
		/// </summary>
		public static double FindLS_SigmaP(int Index)
		{
			if(LS_SigmaP_Load)
			{
				return FindLS_SigmaP_Static(Index);
			}
			else
			{
				return FindLS_SigmaP_Dynamic(Index);
			}
		}

		#region 弹簧钢丝成分
        /// <summary>
        /// Each MaterialIntroduction array is a ten-string record with its fields in the same
        /// positions, so code reading them by position depends on that order. Fields with nothing
        /// to say are empty strings. Some fields carry values for several grades in one string,
        /// separated by "；".
        /// </summary>
        public static string[] MaterialIntroduction1 = { "1", "碳素弹簧钢丝", "65Mn,70,72A,72B,82A,82B",
            "强度高，性能好。适用于制造静载荷和动载荷应用的普通机械弹簧，不适用于制造高疲劳强度弹簧（如阀门弹簧）。SL、SM、SH适用于静载荷，DM、DH适用于动载荷。",
            "SL：1～10；SM、SH：0.3～13；DM：0.08～13；DH：0.05～13", "-40～150", "", "78.5","206", "GB/T 4357" };
        public static string[] MaterialIntroduction2 = { "2", "重要用途碳素弹簧钢丝", "65Mn,70,T8MnA,T9A", 
			"强度高，韧性好。适用于制造承受动载荷、阀门等重要用途的碳素弹簧钢丝。弹簧成形后不需进行淬火-回火处理，仅需进行低温去除应力处理。"
			+ "E组主要用于制造承受中等应力的动载荷的弹簧；F组主要用于制造承受较高应力的动载荷的弹簧；G组主要用于制造承受振动载荷的阀门弹簧。",
            "E、F组：0.1～7；G组：1～7", "-40～150", "", "78.5", "206", "YB/T 5311" };
        public static string[] MaterialIntroduction3 = { "3", "油淬火回火弹簧钢丝", "FDC、TDC、VDC、FDCrV(A、B)、TDCrV(A、B)、VDCrV(A、B)、FDSiMn、TDSiMn、FDCrSi、TDCrSi、VDCrSi", 
			"静态级适用于一般用途弹簧钢丝，以FD表示；中疲劳级钢丝适用于离合器弹簧、悬架弹簧等，以TD表示；高疲劳级钢丝适用于剧烈运动的场合，例如用于阀门弹簧，已VD表示。", "FD、TD：0.5～17；VD：0.5～10", 
            "FDC、TDC、VDC：-40～150；FDCrV(A、B)、TDCrV(A、B)、VDCrV(A、B)：-40～210；FDSiMn、TDSiMn、FDCrSi、TDCrSi、VDCrSi：-40～250", 
			"", "78.5","206", "GB/T 18983" };
        public static string[] MaterialIntroduction4 = { "4", "铬钒弹簧钢丝", "50CrVA", "强度高，较高的疲劳性能。适用于制造承受中、高应力的普通机械弹簧。高温时强度性能稳定，用于较高工作温度下的弹簧，如内燃机阀门弹簧等。", "0.5～14", "-40～210", "45～50", "78.5", "206", "YB/T 5318" };
        public static string[] MaterialIntroduction5 = { "5", "铬硅弹簧钢丝", "55CrSiA", "强度高，较高的疲劳性能。适用于制造承受中、高应力的普通机械弹簧。高温时性能稳定，用于较高工作温度下的高应力弹簧。", "0.5～14", "-40～250", "45～50", "78.5", "206", "YB/T 5318" };
        public static string[] MaterialIntroduction6 = { "6", "硅锰弹簧钢丝", "60Si2MnA", "强度高，较高的疲劳性能。适用于制造承受中、高应力的普通机械弹簧。强度高，弹性较好，易脱碳，用于普通机械的较大弹簧。", "0.5～14", "-40～250", "45～50HRC", "78.5", "206", "YB/T 5318" };
        public static string[] MaterialIntroduction7 = { "7", "不锈弹簧钢丝", "A组：1Cr18Ni9、0Cr19Ni10、0Cr17Ni12Mo2；B组：1Cr18Ni9、0Cr18Ni10；C组：0Cr17Ni8A1", 
            "耐腐蚀，耐高、低温，用于腐蚀或高、低温工作条件下的小弹簧。", 
            "0.08～12.0", "-200～290", "", "A组：70；B组、C组：73", "A组：185；B组、C组：195", "YB(T) 11" };
        public static string[] MaterialIntroduction8 = { "8", "硅青铜线", "QSi3-1", "有较高的耐腐蚀和防磁性能，用于机械或仪表等用弹性元件。", 
            "0.1～8.5", "-40～120", "", "40.2", "93.1", "GB/T 21652" };
        public static string[] MaterialIntroduction9 = { "9", "锡青铜线", "QSn6.5-0.1、QSn6.5-0.4、QSn7-0.2、QSn4-3", "有较高的耐磨损、耐腐蚀和防磁性能，用于机械或仪表等用弹性元件。", 
            "0.1～8.5", "-250～120", "90～100HB", "39.2", "93.1", "GB/T 21652" };
        public static string[] MaterialIntroduction10 = { "10", "铍青铜线", "QBe1.7、QBe1.9、QBe2、QBe2.15", "强度、硬度、疲劳强度和耐磨性均高，耐腐蚀、防磁、导电性好，撞击时无火花，用作电表游丝。适用于制造精密弹簧、仪表元件及其他弹性元件用。", 
            "0.03～6.0", "-200～120", "37～40HRC", "42.1", "129.4", "YS/T 571" };
        public static string[] MaterialIntroduction11 = { "11", "弹簧钢", "60Si2Mn、60Si2MnA", 
            "较高的疲劳强度，较高的疲劳性能，广泛应用于各种机械用弹簧。", 
            "12～80", "-40～250", "45～50HRC", "78.5", "206", "GB/T 1222" };
        public static string[] MaterialIntroduction12 = { "12", "弹簧钢", "50CrVA、60CrMnA、60CrMnBA", "强度高，耐高温，用于承受较重负荷的弹簧。", 
            "12～80", "50CrVA：-40～210；其余：-40～250", "45～50HRC", "78.5", "206", "GB/T 1222" };
        public static string[] MaterialIntroduction13 = { "13", "弹簧钢", "55CrSiA、60Si2CrA、60Si2CrVA", 
            "高的疲劳性能，耐高温，用于较高工作温度下的弹簧。", 
            "12～80", "-40～250", "45～50HRC", "78.5", "206", "GB/T 1222" };

		public static double ESP0K = 130.0;

        /// <summary>
        /// Position in this list is the Index used by FindRm, FindTaoP and FindTaoS. It is also the
        /// column in Material_CS_Tao and Material_TS_Tao and the position in Material_G, Material_E
        /// and Material_Rou. All of these hold 35 entries, positions 0–34, and the trailing numbers
        /// in the comments mark those positions.
        /// </summary>
        public static string[] MaterialType = { "碳素弹簧钢丝SL型(静载荷，低强度)",      //0
			"碳素弹簧钢丝SM型(静载荷，中强度)",      //1
			"碳素弹簧钢丝SH型(静载荷，高强度)",      //2
			"碳素弹簧钢丝DM型(动载荷，中强度)",      //3
			"碳素弹簧钢丝DH型(动载荷，高强度)",      //4
			"重要用途碳素弹簧钢丝(E级)(动载荷，中强度)", //5
			"重要用途碳素弹簧钢丝(F级)(动载荷，高强度)", //6
			"重要用途碳素弹簧钢丝(G级)(振动载荷，阀门弹簧)", //7
			"油淬火回火弹簧钢丝FDC、TDC(静态、中疲劳，低强度)", //8
			"油淬火回火弹簧钢丝FDCrV-A、TDCrV-A(静态、中疲劳，中强度)", //9
			"油淬火回火弹簧钢丝FDCrV-B、TDCrV-B(静态、中疲劳，中强度)", //10
			"油淬火回火弹簧钢丝FDSiMn、TDSiMn(静态、中疲劳，中强度)", //11
			"油淬火回火弹簧钢丝FDCrSi、TDCrSi(静态、中疲劳，高强度)", //12
			"油淬火回火弹簧钢丝VDC(高疲劳，低强度)",  //13
			"油淬火回火弹簧钢丝VDCrV-A(高疲劳，中强度)",   //14
			"油淬火回火弹簧钢丝VDCrV-B(高疲劳，中强度)",   //15
			"油淬火回火弹簧钢丝VDCrSi(高疲劳，高强度)", //16
			"铬钒弹簧钢丝50CrVA",                   //17
			"铬硅弹簧钢丝55CrSiA",                  //18
			"硅锰弹簧钢丝60Si2MnA",                 //19
			"不锈弹簧钢丝A组(低强度，高疲劳)(12Cr18Ni9、06Cr19Ni9、06Cr17Ni12Mo2、10Cr18Ni9Ti、12Cr18Mn9Ni5N)", //20
			"不锈弹簧钢丝B组(高强度，中疲劳)(12Cr18Ni9、06Cr18Ni9N、12Cr18Mn9Ni5N)", //21
			"不锈弹簧钢丝C组(超高强度，高疲劳)(07Cr17Ni7A1)", //22
			"不锈弹簧钢丝D组(中强度，耐腐蚀稍差，无磁，耐磨，便宜)(12Cr17Mn8Ni3Cu3N)", //23
			"航空用不锈弹簧钢丝 0Cr12Mn5Ni4Mo3Al A组", //24
			"航空用不锈弹簧钢丝 0Cr12Mn5Ni4Mo3Al B组", //25
			"航空用不锈弹簧钢丝 0Cr17Ni7Al A组", //26
			"航空用不锈弹簧钢丝 0Cr17Ni7Al B组", //27
			"航空用不锈弹簧钢丝 1Cr18Ni9",      //28
			"航空用不锈弹簧钢丝 3Cr13",           //29
			"硅青铜线QSi3-1",                   //30
			"锡青铜线QSn6.5-0.1、QSn6.5-0.4、QSn7-0.2", //31
			"锡青铜线QSn4-3",                   //32
			"铍青铜线QBe1.7、QBe1.9、QBe2、QBe2.15",  //33
			"热卷弹簧钢60Si2Mn、60Si2MnA、50CrVA、55CrSiA、60CrMnA、60CrMnBA、60Si2CrA、60Si2CrVA", //34
        };
        public static string[] Material_Hard_不锈钢 = { "冷拉", "时效" };
        /// <summary>
        /// Five entries, as many as the rows of Material_Rm6 and Material_Rm7 that FindRmB selects
        /// with Hardness.
        /// </summary>
        public static string[] Material_Hard_硅青铜_锡青铜 = { "M（软态或固溶退火态）", "Y4（1/4硬态）", "Y2（1/2硬态）", "Y1（3/4硬态）", "Y（硬态）" };
		/// <summary>
		/// Ten entries, as many as Material_Rm8, which FindRm reads by Hardness for Index 33.
		/// </summary>
		public static string[] Material_Hard_铍青铜 = { "M（软态或固溶退火态）", "Y4（1/4硬态）", "Y2（1/2硬态）", "Y1（3/4硬态）", "Y（硬态）", "TF00（软时效态）",
			"TH01（1/4硬时效态）", "TH02（1/2硬时效态）", "TH03（3/4硬时效态）", "TH04（硬时效态）" };
        /// <summary>
        /// Material_G, Material_E and Material_Rou are parallel arrays of 35 values, one per
        /// MaterialType position, and must grow together with that list.
        /// </summary>
        public static double[] Material_G = { 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500, 78500,
			78500, 70000, 71700, 75500, 79000, 78500, 78500, 78500, 78500, 78500, 78500, 40200, 39200, 39200, 42100, 78500 };
        public static double[] Material_E = { 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000, 206000,
			206000, 190000, 193000, 198000, 193000, 206000, 206000, 206000, 206000, 206000, 206000, 93100, 93100, 93100, 129400, 206000 };
        public static double[] Material_Rou = { 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85, 7.85,
            7.85, 7.9, 7.9, 7.9, 7.9, 7.9, 7.9, 7.9, 7.9, 7.9, 7.9, 8.4, 8.8, 8.8, 8.3,7.85 };
        /// <summary>
        /// Rows are subType 0–3 and columns are MaterialType positions 0–34. Each cell is a bare
        /// range, a factor with "σb" or a factor range in parentheses. FindTaoP strips the markers
        /// before parsing, so new cells must follow these forms and use the full-width "～".
        /// </summary>
        public static string[,] Material_CS_Tao = {
            { "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", 
			  "0.55σb", "0.55σb", "0.55σb", "0.55σb", "0.55σb", "0.55σb", "0.55σb", "0.55σb", "0.55σb", 
			  "710～890", "710～890", "710～890", 
			  "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.4σb", "0.4σb", "0.4σb", "0.4σb", "710～890" },
            { "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", "0.45σb", 
			  "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", "0.5σb", 
			  "710～890", "710～890", "710～890", 
			  "0.38σb", "0.38σb", "0.38σb", "0.38σb", "0.38σb", "0.38σb", "0.38σb", "0.38σb", "0.38σb", "0.38σb", "0.36σb", "0.36σb", "0.36σb", "0.36σb", "710～890" },
            { "(0.38～0.45)σb", "(0.38～0.45)σb", "(0.38～0.45)σb", "(0.38～0.45)σb", "(0.38～0.45)σb", "(0.38～0.45)σb", "(0.38～0.45)σb", "(0.38～0.45)σb", 
			  "(0.4～0.5)σb", "(0.4～0.5)σb", "(0.4～0.5)σb", "(0.4～0.5)σb", "(0.4～0.5)σb", "(0.4～0.5)σb", "(0.4～0.5)σb", "(0.4～0.5)σb", "(0.4～0.5)σb", 
			  "568～712", "568～712", "568～712", 
			  "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.34～0.38)σb", "(0.33～0.36)σb", "(0.33～0.36)σb", "(0.33～0.36)σb", "(0.33～0.36)σb", "568～712" },
            { "(0.33～0.38)σb", "(0.33～0.38)σb", "(0.33～0.38)σb", "(0.33～0.38)σb", "(0.33～0.38)σb", "(0.33～0.38)σb", "(0.33～0.38)σb", "(0.33～0.38)σb", 
			  "(0.35～0.40)σb", "(0.35～0.40)σb", "(0.35～0.40)σb", "(0.35～0.40)σb", "(0.35～0.40)σb", "(0.35～0.40)σb", "(0.35～0.40)σb", "(0.35～0.40)σb", "(0.35～0.40)σb", 
			  "426～534", "426～534", "426～534", 
			  "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.34)σb", "(0.3～0.33)σb", "(0.3～0.33)σb", "(0.3～0.33)σb", "(0.3～0.33)σb", "426～534" } };
        /// <summary>
        /// Same layout as Material_CS_Tao and parsed the same way. FindTaoP reads it for "TS".
        /// </summary>
        public static string[,] Material_TS_Tao = {
            { "0.78σb", "0.78σb", "0.78σb", "0.78σb", "0.78σb", "0.78σb", "0.78σb", "0.78σb", 
			  "0.8σb", "0.8σb", "0.8σb", "0.8σb", "0.8σb", "0.8σb", "0.8σb", "0.8σb", "0.8σb", 
			  "994～1232", "994～1232", "994～1232", 
			  "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "0.75σb", "994～1232" },
            { "0.7σb", "0.7σb", "0.7σb", "0.7σb", "0.7σb", "0.7σb", "0.7σb", "0.7σb", 
			  "0.72σb", "0.72σb", "0.72σb", "0.72σb", "0.72σb", "0.72σb", "0.72σb", "0.72σb", "0.72σb", 
			  "994～1232", "994～1232", "994～1232", 
			  "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "0.68σb", "994～1232" }, 
            { "(0.58～0.66)σb", "(0.58～0.66)σb", "(0.58～0.66)σb", "(0.58～0.66)σb", "(0.58～0.66)σb", "(0.58～0.66)σb", "(0.58～0.66)σb", "(0.58～0.66)σb", 
			  "(0.6～0.68)σb", "(0.6～0.68)σb", "(0.6～0.68)σb", "(0.6～0.68)σb", "(0.6～0.68)σb", "(0.6～0.68)σb", "(0.6～0.68)σb", "(0.6～0.68)σb", "(0.6～0.68)σb", 
			  "795～986", "795～986", "795～986", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", 
			  "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "(0.55～0.65)σb", "795～986" }, 
            { "(0.49～0.58)σb", "(0.49～0.58)σb", "(0.49～0.58)σb", "(0.49～0.58)σb", "(0.49～0.58)σb", "(0.49～0.58)σb", "(0.49～0.58)σb", "(0.49～0.58)σb", 
			  "(0.5～0.6)σb", "(0.5～0.6)σb", "(0.5～0.6)σb", "(0.5～0.6)σb", "(0.5～0.6)σb", "(0.5～0.6)σb", "(0.5～0.6)σb", "(0.5～0.6)σb", "(0.5～0.6)σb", 
			  "636～788", "636～788", "636～788", 
			  "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "(0.45～0.55)σb", "636～788" } };
        /// <summary>
        /// Holds 81 diameters in ascending order. FindRmA relies on that order, since it takes the
        /// first diameter not below d. Each row of Material_Rm1 has one column per diameter here.
        /// </summary>
        public static double[] Material_Rm_d1 = { 0.05, 0.06, 0.07, 0.08, 0.09, 0.1, 
			0.11, 0.12, 0.14, 0.16, 0.18, 0.2, 0.22, 0.25, 0.28, 
			0.3, 0.32, 0.34, 0.36, 0.38, 0.4, 0.43, 0.45,
			0.48, 0.5, 0.53, 0.56, 0.6, 0.63, 0.65, 0.7, 0.8, 0.85, 0.9, 0.95, 
			1, 1.05, 1.1, 1.2, 1.25, 1.3, 1.4, 
			1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1, 
			2.25, 2.4, 2.5, 2.6, 2.8, 3, 3.2, 3.4, 3.6, 3.8, 4, 
			4.25, 4.5, 4.75, 5, 5.3, 5.6, 6, 6.3, 
			6.5, 7, 7.5, 8, 8.5, 9, 9.5, 
			10, 10.5, 11, 12, 12.5, 13 };
        /// <summary>
        /// Five rows, one per MaterialType index 0–4. Blank cells mean no value at that diameter
        /// and are skipped by FindRmA: a smaller d moves forward and a larger d moves back to the
        /// nearest filled cell.
        /// </summary>
        public static string[,] Material_Rm1 = {
            { "", "", "", "", "", "", "", "", "", "", 
			  "", "", "", "", "", "", "", "", "", "", 
			  "", "", "", "", "", "", "", "", "", "", 
			  "", "", "", "", "", 
			  "1720～1970", "1710～1950", "1690～1940", "1670～1910", "1660～1900", "1640～1890", "1620～1860", "1600～1840", "1590～1820", "1570～1800", 
			  "1550～1780", "1540～1760", "1520～1750", "1510～1730", "1490～1710", "1470～1690", "1460～1680", "1450～1660", "1420～1640", "1410～1620", 
			  "1390～1600", "1370～1580", "1350～1560", "1340～1540", "1320～1520", "1310～1500", "1290～1490", "1270～1470", "1260～1450", "1240～1430", 
			  "1230～1420", "1210～1390", "1190～1380", "1180～1370", "1160～1340", "1140～1320", "1120～1300", "1110～1280", "1090～1260", "1070～1250", 
			  "1060～1230", "", "", "", "", "" },
            { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 
			  "2370～2650", "2350～2630", "2330～2600", "2310～2580", "2290～2560", "2270～2550", "2250～2520", "2240～2500", "2220～2480", "2200～2470", 
			  "2180～2450", "2170～2430", "2140～2400", "2130～2380", "2120～2370", "2090～2350", "2050～2300", "2030～2280", "2010～2260", "2000～2240", 
			  "1980～2220", "1960～2220", "1950～2190", "1920～2160", "1910～2130", "1900～2130", "1870～2100", "1850～2080", "1830～2050", "1810～2030", 
			  "1790～2010", "1770～1990", "1760～1970", "1740～1960", "1720～1930", "1700～1910", "1690～1890", "1670～1880", "1650～1850", "1630～1830", 
			  "1610～1810", "1590～1780", "1570～1760", "1550～1740", "1530～1730", "1510～1700", "1500～1680", "1480～1670", "1460～1650", "1440～1630", 
			  "1430～1610", "1400～1580", "1390～1560", "1380～1550", "1350～1530", "1330～1500", "1310～1480", "1290～1460", "1270～1440", "1260～1420", 
			  "1240～1400", "1220～1380", "1210～1370", "1180～1340", "1170～1320", "1160～1310" },
			{ "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 
			  "2660～2940", "2640～2920", "2610～2890", "2590～2890", "2570～2850", "2560～2830", "2530～2800", "2510～2780", "2490～2760", "2480～2740", 
			  "2460～2720", "2440～2700", "2410～2670", "2390～2650", "2380～2640", "2360～2610", "2310～2560", "2290～2530", "2270～2510", "2250～2490", 
			  "2230～2470", "2210～2450", "2200～2430", "2170～2400", "2140～2380", "2140～2370", "2110～2340", "2090～2310", "2060～2290", "2040～2260", 
			  "2020～2240", "2000～2220", "1980～2200", "1970～2180", "1940～2150", "1920～2130", "1900～2110", "1890～2100", "1860～2070", "1840～2040", 
			  "1820～2020", "1790～1990", "1770～1970", "1750～1950", "1740～1930", "1710～1900", "1690～1880", "1680～1840", "1660～1830", "1640～1820", 
			  "1620～1800", "1590～1770", "1570～1750", "1560～1740", "1540～1710", "1510～1680", "1490～1660", "1470～1630", "1450～1610", "1430～1590", 
			  "1410～1570", "1390～1550", "1380～1530", "1350～1500", "1330～1480", "1320～1470" },
            { "", "", "", "2780～3100", "2740～3060", "2710～3020", "2690～3000", "2660～2960", "2620～2910", 
			  "2570～2860", "2530～2820", "2500～2790", "2470～2760", "2420～2710", "2390～2670", 
			  "2370～2650", "2350～2630", "2330～2600", "2310～2580", "2290～2560", "2270～2550", "2250～2520", "2240～2500", "2220～2480", "2200～2470", 
			  "2180～2450", "2170～2430", "2140～2400", "2130～2380", "2120～2370", "2090～2350", "2050～2300", "2030～2280", "2010～2260", "2000～2240", 
			  "1980～2220", "1960～2220", "1950～2190", "1920～2160", "1910～2130", "1900～2130", "1870～2100", "1850～2080", "1830～2050", "1810～2030", 
			  "1790～2010", "1770～1990", "1760～1970", "1740～1960", "1720～1930", "1700～1910", "1690～1890", "1670～1880", "1650～1850", "1630～1830", 
			  "1610～1810", "1590～1780", "1570～1760", "1550～1740", "1530～1730", "1510～1700", "1500～1680", "1480～1670", "1460～1650", "1440～1630", 
			  "1430～1610", "1400～1580", "1390～1560", "1380～1550", "1350～1530", "1330～1500", "1310～1480", "1290～1460", "1270～1440", "1260～1420", 
			  "1240～1400", "1220～1380", "1210～1370", "1180～1340", "1170～1320", "1160～1310" },
            { "2800～3520", "2800～3520", "2800～3520", "2800～3480", "2800～3430", "2800～3380", "2800～3350", "2800～3320", "2800～3250", "2800～3200", 
			  "2800～3160", "2800～3110", "2770～3080", "2720～3010", "2680～2970", 
			  "2660～2940", "2640～2920", "2610～2890", "2590～2890", "2570～2850", "2560～2830", "2530～2800", "2510～2780", "2490～2760", "2480～2740", 
			  "2460～2720", "2440～2700", "2410～2670", "2390～2650", "2380～2640", "2360～2610", "2310～2560", "2290～2530", "2270～2510", "2250～2490", 
			  "2230～2470", "2210～2450", "2200～2430", "2170～2400", "2140～2380", "2140～2370", "2110～2340", "2090～2310", "2060～2290", "2040～2260", 
			  "2020～2240", "2000～2220", "1980～2200", "1970～2180", "1940～2150", "1920～2130", "1900～2110", "1890～2100", "1860～2070", "1840～2040", 
			  "1820～2020", "1790～1990", "1770～1970", "1750～1950", "1740～1930", "1710～1900", "1690～1880", "1680～1840", "1660～1830", "1640～1820", 
			  "1620～1800", "1590～1770", "1570～1750", "1560～1740", "1540～1710", "1510～1680", "1490～1660", "1470～1630", "1450～1610", "1430～1590", 
			  "1410～1570", "1390～1550", "1380～1530", "1350～1500", "1330～1480", "1320～1470" } };
        /// <summary>
        /// Holds 40 ascending diameters for Material_Rm2.
        /// </summary>
        public static double[] Material_Rm_d2 = { 0.1, 0.12, 0.14, 0.16, 0.18, 0.2, 0.22, 0.25, 0.28,
            0.3, 0.32, 0.35, 0.4, 0.45, 0.5, 0.55, 0.6, 0.63, 0.7, 0.8, 0.9,
            1, 1.2, 1.4, 1.6, 1.8, 2, 2.2, 2.5, 2.8, 3, 3.2, 3.5, 4, 4.5, 5, 5.5, 6, 6.5, 7 };
        /// <summary>
        /// Rows for MaterialType indices 5–7. Row 2 is blank for its first 21 columns, so any d
        /// below 1 reads the diameter-1 cell "1850～2110", which gives 1980 at the midpoint.
        /// </summary>
        public static string[,] Material_Rm2 = {
            { "2440～2890", "2440～2860", "2440～2840", "2440～2840", "2390～2770", "2390～2750", "2370～2720", "2340～2690", "2310～2660", 
			  "2290～2640", "2270～2620", "2250～2600", "2250～2580", "2210～2560", "2190～2540", "2170～2520", "2150～2500", "2130～2480", 
			  "2100～2460", "2080～2430", "2070～2400", "2020～2350", "1940～2270", "1880～2200", "1820～2140", "1800～2120", "1790～2090", 
			  "1700～2000", "1680～1960", "1630～1910", "1610～1890", "1560～1840", "1500～1760", "1470～1730", "1420～1680", "1400～1650", 
			  "1370～1610", "1350～1580", "1320～1550", "1300～1530" },
            { "2900～3380", "2870～3320", "2850～3250", "2850～3200", "2780～3160", "2760～3110", "2730～3080", "2700～3050", "2670～3020", 
			  "2650～3000", "2630～2980", "2610～2960", "2590～2940", "2570～2920", "2550～2900", "2530～2880", "2510～2850", "2490～2830", 
			  "2470～2800", "2440～2770", "2410～2740", "2360～2660", "2280～2580", "2210～2510", "2150～2450", "2060～2360", "1970～2250", 
			  "1870～2150", "1830～2110", "1810～2070", "1780～2040", "1760～2020", "1710～1970", "1680～1930", "1630～1880", "1580～1830", 
			  "1550～1800", "1520～1770", "1490～1740", "1460～1710" },
            { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 
			  "1850～2110", "1820～2080", "1780～2040", "1750～2010", "1700～1960", "1670～1910", "1620～1860",
			  "1620～1860", "1570～1810", "1570～1810", "1570～1810", "1470～1710", "1470～1710", 
			  "1470～1710", "1420～1660", "1400～1640", "1350～1590", "1350～1590", "1300～1540" } };
        /// <summary>
        /// Holds 27 ascending diameters for Material_Rm3, whose five rows serve MaterialType
        /// indices 8–12. Every cell there is filled, so no blank skipping happens.
        /// </summary>
        public static double[] Material_Rm_d3 = { 0.8, 1.0, 1.3, 1.4, 1.6, 2.0, 2.5,
            2.7, 3.0, 3.2, 3.5, 4.0, 4.2, 4.5, 4.7, 5.0, 5.6, 6.0, 6.5, 7.0, 8.0, 9.0,
            10.0, 12.0, 14.0, 15.0, 17.0 };
        public static string[,] Material_Rm3 = {
            { "1800～2100", "1800～2060", "1800～2010", "1750～1950", "1740～1890", "1720～1890", "1670～1820",
			  "1640～1790", "1620～1770", "1600～1750", "1580～1730", "1550～1700", "1540～1690", "1520～1670",
			  "1510～1660", "1500～1650", "1470～1620", "1460～1610", "1440～1590", "1430～1580",
			  "1400～1550", "1380～1530", "1360～1510", "1320～1470", "1280～1430", "1270～1420", "1250～1400" }, //SWOSC-V
            { "1800～2100", "1780～2080", "1750～2010", "1750～1990", "1710～1950", "1710～1890", "1670～1830",
			  "1660～1820", "1630～1780", "1610～1760", "1600～1750", "1560～1710", "1540～1690", "1520～1670",
			  "1510～1660", "1500～1650", "1460～1610", "1440～1590", "1420～1570", "1400～1550",
			  "1380～1530", "1370～1520", "1350～1500", "1320～1470", "1300～1450", "1290～1440", "1270～1420" }, //SWPA-V
            { "1900～2200", "1860～2160", "1850～2100", "1840～2070", "1820～2030", "1790～1970", "1750～1900",
			  "1720～1870", "1700～1850", "1680～1830", "1660～1810", "1620～1770", "1610～1760", "1590～1740", 
			  "1580～1730", "1560～1710", "1540～1690", "1520～1670", "1510～1660", "1500～1650", 
			  "1480～1630", "1470～1620", "1450～1600", "1430～1580", "1420～1570", "1410～1560", "1400～1550" }, //SWOSC-VD
            { "1850～2100", "1850～2100", "1850～2100", "1850～2100", "1850～2100", "1820～2000", "1800～1950", 
			  "1780～1930", "1760～1910", "1740～1890", "1720～1870", "1710～1860", "1700～1850", "1690～1840", 
			  "1680～1830", "1670～1820", "1660～1810", "1650～1800", "1640～1790", "1630～1780", "1620～1770",
			  "1610～1760", "1600～1750", "1580～1730", "1560～1710", "1550～1700", "1540～1690" }, //SWPA-VD
            { "2000～2250", "2000～2250", "2000～2250", "2000～2250", "2000～2250", "2000～2250", "1970～2140",
			  "1950～2120", "1930～2100", "1910～2080", "1900～2060", "1870～2030", "1860～2020",
			  "1850～2000", "1840～1990", "1830～1980", "1800～1950", "1780～1930", "1760～1910",
			  "1740～1890", "1710～1860", "1700～1850", "1660～1810", "1660～1810", 
			  "1620～1770", "1620～1770", "1580～1730" } }; //VBQN PE
		/// <summary>
		/// Holds 21 diameters for Material_Rm4, whose rows serve indices 13–16.
		/// </summary>
		public static double[] Material_Rm_d4 = {0.8, 1.0, 1.3, 1.4, 1.6, 2.0, 2.5, 2.7, 3.0,
			3.2, 3.5, 4.0, 4.5, 5.0, 5.6, 6.0, 6.5, 7.0, 8.0, 9.0, 10.0};
		public static string[,] Material_Rm4 = {
			{"1700～2000", "1700～1950", "1700～1900", "1700～1850", "1670～1820", "1650～1800", 
             "1630～1780", "1610～1760", "1590～1740", "1570～1720", "1550～1700", "1530～1680", 
             "1510～1660", "1490～1640", "1470～1620", "1450～1600", "1420～1570", "1400～1550",
             "1370～1520", "1350～1500", "1340～1490" }, //SWOSC_BN
			{"1750～1950", "1730～1930", "1700～1900", "1680～1860", "1660～1860", "1640～1800", 
			  "1620～1770", "1610～1760", "1600～1750", "1580～1730", "1560～1710", "1540～1690", 
			  "1520～1670", "1500～1650", "1480～1630", "1470～1620", "1440～1590", "1420～1570", 
			  "1410～1560", "1390～1540", "1370～1520" }, //SWPA_BN
			{"1910～2060", "1880～2030", "1860～2010", "1840～1990", "1820～1970", "1770～1920", "1720～1860", 
              "1690～1840", "1660～1810", "1640～1790", "1620～1770", "1570～1720", "1540～1690", "1520～1670", 
			  "1490～1640", "1470～1620", "1440～1590", "1420～1570", "1390～1540", "1370～1520", "1340～1490" }, //VBQN_BN
			{"2030～2230", "2030～2230", "2030～2230", "2030～2230", "2000～2180", "1950～2110", "1900～2060", 
			  "1890～2040", "1880～2030", "1870～2020", "1860～2010", "1840～1990", "1810～1960", "1780～1930", 
			  "1750～1900", "1730～1890", "1710～1860", "1690～1840", "1660～1810", "1640～1790", "1620～1770"} }; //VBQNT
		/// <summary>
		/// Holds 42 ascending diameters for Material_Rm5.
		/// </summary>
		public static double[] Material_Rm_d5 = {0.2, 0.22, 0.25, 0.28, 0.3, 0.32, 0.35, 0.4, 0.45,
                                                 0.5, 0.55, 0.6, 0.63, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.4, 1.5,
                                                 1.6, 1.8, 2, 2.2, 2.5, 2.8, 3, 3.2, 3.5, 4, 4.5, 5, 5.5, 6, 6.3, 7, 8, 9, 10, 11, 12};
		/// <summary>
		/// Rows 0–3 serve MaterialType indices 20–23, and row 4 serves Index 22 with Hardness 0.
		/// Trailing blanks send large diameters back to the last filled cell. Row 4 holds single
		/// numbers, which are returned without Rm_LMH.
		/// </summary>
		public static string[,] Material_Rm5 = {
			{"1700～2050", "1700～2050", "1700～2050", "1650～1950", "1650～1950", "1650～1950", "1650～1950", "1650～1950", 
			  "1600～1900", "1600～1900", "1600～1900", "1600～1900", "1550～1850", "1550～1850", "1550～1850", "1550～1850", 
			  "1550～1850", "1450～1750", "1450～1750", "1450～1750", "1400～1650", "1400～1650", 
			  "1400～1650", "1400～1650", "1320～1570", "1320～1570", "1230～1480", "1230～1480", 
			  "1230～1480", "1230～1480", "1230～1480", "1100～1350", "1100～1350", "1100～1350", "1100～1350", "1020～1270", "1020～1270",
			  "1020～1270", "1000～1250", "980～1200", "", ""}, //SWOSC_DT
			{"2050～2400", "2050～2400", "2050～2400", "1950～2300", "1950～2300", "1950～2300", "1950～2300", "1950～2300", 
			  "1900～2200", "1900～2200", "1900～2200", "1900～2200", 
			  "1850～2150", "1850～2150", "1850～2150", "1850～2150", "1850～2150", 
			  "1750～2050", "1750～2050", "1750～2050", "1650～1900", "1650～1900", 
			  "1650～1900", "1650～1900", "1500～1800", "1500～1800", "1450～1700", "1450～1700", "1450～1700", 
			  "1450～1700", "1450～1700", "1350～1600", "1350～1600", "1350～1600", "1350～1600", 
			  "1270～1520", "1270～1520", "1270～1520", "1150～1400", "1000～1250", "1000～1250", "1000～1250"}, //SWPA_DT
			{"2270～2610", "2250～2580", "2250～2580", "2250～2580", "2250～2580", "2220～2550", "2220～2550", 
			  "2220～2550", "2200～2530", "2200～2530", "2150～2470", "2150～2470", "2150～2470", "2120～2440", 
			  "2120～2440", "2100～2410", "2100～2410", "2050～2350", "2050～2350", "2000～2300", 
			  "2000～2300", "1950～2240", "1900～2180", "1900～2180", "1850～2140", "1850～2140", 
			  "1790～2060", "1790～2060", "1740～2000", "1740～2000", "1680～1930", "1620～1870", 
			  "1620～1870", "1550～1800", "1550～1800", "1500～1750", "1500～1750", "1450～1700",
			  "1400～1650", "1400～1650", "", ""}, //VBQN_DT
			{"1750～2050", "1750～2050", "1750～2050", "1720～2000", "1720～2000", "1680～1950", "1680～1950", "1680～1950", 
			  "1680～1950", "1650～1900", "1650～1900", "1650～1900", "1650～1900", "1650～1900", "1620～1870", "1620～1870", 
			  "1620～1870", "1620～1870", "1580～1830", "1580～1830", "1550～1800", "1550～1800", 
			  "1550～1800", "1550～1800", "1550～1800", "1510～1760", "1510～1760", "1510～1760", 
			  "1480～1730", "1480～1730", "1480～1730", "1400～1650", "1330～1580", "1330～1580", "1230～1480", "", "", "", "", "", "", ""},
			{"1970", "1950", "1950", "1950", "1950", "1920", "1920", "1920", "1900", "1900", "1850", "1850", "1850", "1820", "1820",
			  "1800", "1800", "1750", "1750", "1700", "1700", "1650", "1600", "1600", "1550", "1550", "1500", "1500", 
			  "1450", "1450", "1400", "1350", "1350", "1300", "1300", "1250", "1250", "1200", "1150", "1150", "", ""} }; //SWPAPD
		/// <summary>
		/// Holds 27 diameters for Material_Rm20.
		/// </summary>
		public static double[] Material_Rm_d20 = {0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1.0, 1.2, 
			1.4, 1.6, 1.8, 2, 2.2, 2.5, 2.8, 3, 3.5, 4, 4.5, 5, 5.5, 6, 7, 8};
		/// <summary>
		/// Eight rows: rows 0–5 serve MaterialType indices 24–29, and rows 6 and 7 serve indices 26
		/// and 27 with Hardness 0. Several rows start blank at 0.1, so d = 0.1 moves forward to the
		/// 0.2 column. The row for Index 29 has four leading blanks and moves on to the 0.5 column.
		/// </summary>
		public static string[,] Material_Rm20 = {
			{"2110～2360", "2110～2360", "2110～2360", "2110～2360", "2060～2300", "2060～2300", "2060～2300", "2010～2260", "2010～2260", 
			  "2010～2260", "1960～2200", "1960～2200", "1910～2160", "1910～2160", "1910～2160", "1860～2110", "1860～2110", 
			  "1820～2060", "1820～2060", "1760～2010", "1720～1960", "1660～1910", "1660～1910",
			  "1620～1860", "1620～1860", "", ""}, //0Cr12Mn5Ni4Mo3Al_A
			{"1960", "1960", "1960", "1960", "1910", "1910", "1910", "1860", "1860", "1860",
			  "1820", "1820", "1760", "1760", "1760", "1720", "1720", "1660", "1660", "1620", "1570", "1520", 
			  "1520", "1470", "1470", "", ""}, //0Cr12Mn5Ni4Mo3Al_B
			{"", "2250～2450", "2250～2450", "2250～2450", "2250～2450", "2230～2430", "2230～2430", "2200～2400", 
			  "2200～2400", "2200～2400", "2140～2340", "2100～2300", "2100～2300", "2030～2230", "2030～2230", 
			  "1950～2150", "1950～2150", "1860～2060", "1860～2060", 
			  "1760～1960", "1760～1960", "1700～1900", "1700～1900", "", "", "", ""}, //0Cr17Ni7Al_A
			{"", "2050～2350", "2050～2350", "2050～2350", "2050～2350", "2000～2300", "2000～2300", "1950～2250", "1950～2250", "1950～2250",
			  "1900～2200", "1850～2150", "1850～2150", "1800～2100", "1800～2100", "1750～2050", "1750～2050", "1750～2050", "1750～2050", 
			  "1700～2000", "1700～2000", "1650～1950", "1650～1950", "1650～1950", "1650～1950", "1600～1900", ""}, //0Cr17Ni7Al_B
			{"", "2150", "2150", "2100", "2050", "2000", "1950", "1900～2140", "1850～2090", "1850～2090", "1800～2040", "1750～1990", "1750～1990",
			  "1700～1940", "1650～1890", "1650～1890", "1600～1840", "1550～1790", "1550～1790", 
			  "1500～1740", "1400～1640", "1350～1590", "1300～1540", "1250～1490", "1200～1440", "1100～1340", "1100～1340"}, //1Cr18Ni9
			{"", "", "", "", "640～930", "640～930", "640～930", "640～930", "640～930", "640～930", "640～930", 
			  "640～930", "640～930", "640～930", "640～930", "640～930",
			  "640～930", "640～930", "640～930", "590～880", "590～880", "590～880", "590～880", "590～880", 
			  "590～880", "590～840", "590～840"}, //3Cr13
			{"", "1920", "1920", "1920", "1920", "1900", "1900", "1900", "1900", "1900", "1840",
			  "1800", "1800", "1730", "1730", "1670", "1670", "1580", "1580", "1460", "1460", "1400", "1400", "", "", "", ""},
			{"", "1750", "1750", "1750", "1750", "1700", "1700", "1650", "1650", "1650", 
			  "1600", "1550", "1550", "1500", "1500", "1450", "1450", "1450", "1450", "1400", "1400",
			  "1350", "1350", "1350", "1350", "1300", ""} };
		/// <summary>
		/// Only five diameters, shared by Material_Rm6 and Material_Rm7. The lookup takes the first
		/// listed diameter not below d, so d = 1.5 reads the 2.0 column.
		/// </summary>
		public static double[] Material_Rm_d6 = {1.0, 2.0, 4.0, 6.0, 8.5};
		/// <summary>
		/// Rows are Hardness 0–4 for MaterialType indices 30 and 31. Row 0 has only its first cell
		/// filled, so every d gives 350 for Hardness 0.
		/// </summary>
		public static string[,] Material_Rm6 = {
			{"350", "", "", "", ""}, {"480～680", "450～650", "420～620", "400～600", "380～580"}, 
			{"540～740", "520～720", "500～700", "480～680", "460～660"}, {"750～950", "730～920", "710～900", "690～880", "640～860"},
			 {"880～1130", "860～1060", "830～1030", "780～980", "690～950"} };
		/// <summary>
		/// Same shape as Material_Rm6, used for Index 32. Row 4 is blank at 8.5, so any d above 6.0
		/// walks back to "780～980", which gives 880 at the midpoint.
		/// </summary>
		public static string[,] Material_Rm7 = {
			{"350", "", "", "", ""}, {"460～580", "420～540", "400～520", "380～480", "360～450"}, 
			{"500～700", "480～680", "450～650", "430～630", "410～610"}, {"620～820", "600～800", "560～760", "540～740", "520～720"},
			{"880～1130", "860～1060", "830～1030", "780～980", ""} };
		/// <summary>
		/// Indexed by Hardness only, with no diameter key. Every entry is a range.
		/// </summary>
		public static string[] Material_Rm8 = { "400～580", "570～795", "710～930", "840～1070", "915～1140", "1050～1380",
			"1150～1450", "1200～1480", "1250～1585", "1300～1585" };
		#endregion

		#region 碟簧材料信息
		/// <summary>
		/// The BS_ arrays are parallel by index, two materials each. FindBS_SigmaS bounds its Index
		/// by BS_Material_SigmaS alone.
		/// </summary>
		public static string[] BS_MaterialType = {"60Si2MnA", "50CrVA"};
		public static double[] BS_Material_E = {206000.0, 206000.0};
		public static double[] BS_Material_Nu = {0.3, 0.3};
		public static string[] BS_Material_SigmaS = {"1400～1600", "1400～1600"};
		public static double[] BS_Material_Rou = {7.85, 7.85};
		#endregion
		
		#region 波形弹簧材料信息
		/// <summary>
		/// The AS_ arrays are parallel by index for the AS_MaterialType entries. The two SigmaS
		/// lists are read by their own lookups and bounded by their own lengths.
		/// </summary>
		public static string[] AS_MaterialType = {"60Si2MnA", "50CrMn"};
		public static double[] AS_Material_E = {210000.0, 210000.0};
		public static double[] AS_Material_Nu = {0.3, 0.3};
		public static string[] AS_Material_SigmaS_Outer = {"800", "1000", "1200"};
		public static string[] AS_Material_SigmaS_Inner = {"1200", "1300", "1500"};
		public static double[] AS_Material_Rou = {7.85, 7.85};
		#endregion
		#region 月牙弹簧材料信息
		// 基础
		public static string[] LS_MaterialType = {"锡青铜 QSn4-3", "锌白铜 BZn15-20", "铍青铜 QBe2", "硅锰钢 60Si2Mn"};
		/// <summary>
		/// The LS_ arrays are parallel by index over the four LS_MaterialType entries. The static
		/// and dynamic lists are both resolved with LS_LMH.
		/// </summary>
		public static double[] LS_Material_E = {119952.0, 124264.0, 114954.0, 205800.0};
		public static string[] LS_Material_SigmaP_Static = {"249.9～298.9", "269.5～318.5", "294～367.5", "637"};
		public static string[] LS_Material_SigmaP_Dynamic = {"166.6～196", "176.4～215.6", "196～245", "412.4"};
		public static double[] LS_Material_Rou = {8.8, 8.7, 8.3, 7.85};
		#endregion
    }
}
