namespace 弹簧设计
{
    /// <summary>
    /// 定义扭转弹簧本体的结构体
    /// Doc：是否添加到图标中
    /// LoadType载荷形式
    /// TD：是否启用随动支撑
    /// Head:是否加入到备选池中
    /// d:钢丝直径
    /// D:弹簧中径
    /// D1：弹簧内径
    /// D2：弹簧外径
    /// Dn：弹簧支承直径
    /// t：弹簧片宽度/轴向节距
    /// Alpha：弹簧腿长度
    /// H0：弹簧角变形量
    /// Alpha0：弹簧自由状态下体部螺旋角
    /// n：弹簧有效圈数
    /// LI：弹簧支承点至弹簧切点间的长度
    /// Lr 内支承转弯处直线长度
    /// Lb 弹簧待装配预扭高度时状态长度
    /// Lm 内支承转弯处的长度
    /// Lc 内支承长度
    /// ll：弹簧支承点至弹簧切点间的长度
    /// lr：弹簧支承点至弹簧切点间的长度
    /// T1：弹簧扭转变形至小负荷时的扭矩
    /// T2：弹簧扭转变形至大负荷时的扭矩
    /// Tj：干涉假定点的扭矩
    /// Ts：扭矩（指弹簧屈服极限）
    /// Alpha1：弹簧扭转变形至小负荷时中心角
    /// Alpha2：弹簧扭转变形至大负荷时中心角
    /// AlphaS：弹簧扭转变形至屈服时中心角
    /// AlphaJ：弹簧扭转变形至干涉时中心角
    /// Kt：弹簧刚度
    /// Fai1：弹簧扭转变形至小负荷时的角度加载
    /// Fai2：弹簧扭转变形至大负荷时的角度
    /// FaiS：弹簧扭转变形至屈服时的角度
    /// FaiJ：弹簧扭转变形至干涉时的角度
    /// FaiH：弹簧扭转变形的最大角度
    /// Rm：弹簧材料的抗拉强度
    /// Ks：曲度系数
    /// SigmaP：弹簧扭转变形至小负荷时的最大弯矩应力
    /// SigmaJ：弹簧扭转变形至干涉时的最大弯矩应力
    /// SigmaS：弹簧材料的弯曲屈服应力（Sigma_s）
    /// Sigma1：弹簧扭转变形至小负荷时的最大弯矩应力
    /// Sigma2：弹簧扭转变形至大负荷时的最大弯矩应力
    /// Gama1：弹簧扭转变形至小负荷时弹簧圈的螺旋升角
    /// Gama2：弹簧扭转变形至大负荷时弹簧圈的螺旋升角
    /// Gama：弹簧未装配预扭之前的螺旋升角
    /// E：弹簧钢丝材料的弹性模量
    /// Tp：弹簧极限负荷
    /// Tdp：弹簧干涉时的扭矩
    /// C：角变形安全系数
    /// K：扭矩安全系数
    /// W2：弹簧劳动量
    /// Sj：弯曲疲劳强度不足，弹簧扭转变形至极限扭矩时，超过的应力倍数
    /// St：弹簧扭转变形至小负荷时，切应力超过切应力许用极限的倍数
    /// Life：疲劳寿命
    /// Rw：展示中间过程
    /// Dg：弹簧配合直径
    /// Material：以下待定
    /// Hard：钢丝硬度状态
    /// S:钢丝截面积
    /// V:钢丝体积
    /// Rou:材料密度
    /// m:质量
    /// Round_D:No use
    /// Round_D_Y:用户自定义整数功能选项
    /// Round_d:No use
    /// Round_d_Y:用户自定义整数功能选项
    /// Round_Alpha0:No use
    /// Round_n:No use
    /// INFO:字符串类型，用来显示弹簧信息并作为（弹簧序列化的一部分）输出到文件中
    /// </summary>
    public struct TS_Parameters
    {
        /// <summary>
        /// TS_Parameters is a struct, so assignment copies all fields. Doc and TD default to false.
        /// </summary>
        public bool Doc;
        public int LoadType;
        public bool TD;
        /// <summary>
        /// Head is an int here, not a bool as in BS_Parameters.
        /// </summary>
        public int Head;
        public double d, D, D1, D2, Dn, t, Alpha, Delta, H0, Alpha0, n, Ll, Lr, Lb, Lm, Lc, L;
        /// <summary>
        /// T values are torques, while the Alpha and Fai values are angles at the same load points:
        /// small load, large load, yield and interference. Keep each group indexed alike.
        /// </summary>
        public double T1, T2, Tj, Ts, Alpha1, Alpha2, AlphaS, AlphaJ, Kt, Fai1, Fai2, FaiS, FaiJ, FaiH, Rm, Ks;
        public double SigmaP, SigmaJ, SigmaS, Sigma1, Sigma2, Gama1, Gama2, Gama, E, Tp, Tdp, C, K, W2;
        /// <summary>
        /// Sj, St, Life and Rw are strings, so these results are stored as display text. They are
        /// null until set.
        /// </summary>
        public string Sj, St, Life, Rw;
        public double Dg;
        public int Material, Hard;
        public double S, V;
        public double Rou, m;
        /// <summary>
        /// Every rounding flag starts as false, so no rounding option is on until it is set.
        /// </summary>
        public bool Round_D, Round_D_Y, Round_d, Round_d_Y, Round_Alpha0, Round_n;
        /// <summary>
        /// INFO is also written to file as part of the saved spring, so changing its layout changes
        /// what saved files contain.
        /// </summary>
        public string INFO;
    }
}
