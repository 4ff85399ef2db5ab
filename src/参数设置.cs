namespace 弹簧设计
{
    /// <summary>
    /// 计算设置：各弹簧计算共用的系数、精度和步长。与材料数据一样为静态字段，修改后影响之后的所有计算。
    /// </summary>
    class 参数设置
    {
        /// <summary>
        /// 尺寸迭代的初始旋绕比C
        /// </summary>
        public static double C0 = 6;
        /// <summary>
        /// 增加系数：按F2·lamda1（扭簧T2·lamda1）设计，使设计载荷留在0.8Fs以内
        /// </summary>
        public static double lamda1 = 1.25;
        /// <summary>
        /// F2处于压并变形的0.8：Sb = S2/lamda2，H0 = Hb + (H2 − Hb)/(1 − lamda2)
        /// </summary>
        public static double lamda2 = 0.8;
        /// <summary>
        /// false时，用户给定且大于Hb + S2的自由高度H0保持不变
        /// </summary>
        public static bool AutoH0 = false;
        /// <summary>
        /// 扭转弹簧自由角度圆整的间隔（°）
        /// </summary>
        public static double TS_RoundAlpha0_间隔 = 5;
        /// <summary>
        /// 特性曲线的分段数，曲线有data_num + 1个点
        /// </summary>
        public static int data_num = 100;
        /// <summary>
        /// 曲线点的小数位数
        /// </summary>
        public static int precision = 3;
        /// <summary>
        /// 与压平极限比较时的小数位数
        /// </summary>
        public static int DoublePrecision = 6;
        /// <summary>
        /// 变形逼近的步长（mm）
        /// </summary>
        public static double st_len = 0.001;
        /// <summary>
        /// 碟簧锥角逼近的步长（rad）
        /// </summary>
        public static double st_arc = 0.001;
        /// <summary>
        /// 碟簧组自动选型依次尝试的载荷精度
        /// </summary>
        public static double[] BSZ_Precision = { 0.01, 0.02, 0.03 };
    }
}
