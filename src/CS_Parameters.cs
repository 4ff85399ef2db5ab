namespace 弹簧设计
{
    /// <summary>
    /// CS_Parameters结构体：定义与压缩弹簧相关的变量
    /// Doc:是否添加到图标中
    /// <返回LoadType>载荷形式</返回>
    /// Head:复选：是否添加到备选池中 
    /// d钢丝直径
    ///D弹簧中径
    ///D1弹簧内径
    ///D2弹簧外径
    ///n工作圈数
    /// 'n1未端圈数
    ///t弹簧节距
    ///Delta弹簧变形量
    ///Alpha螺旋角
    ///L弹簧自由长度
    /// 'Delta1弹簧的极限变形量
    /// 'Db弹簧共振穿点时的变形量
    /// 'F1弹簧预压时的负荷
    /// 'F2弹簧压至工作高度时的负荷
    /// 'Fj弹簧未端并紧时的变形量
    ///Fb弹簧的安全负荷
    /// 'Fs弹簧的共振负荷
    /// 'Rw弹簧的变形量
    /// 'S1弹簧预压高度时的长度
    /// 'S2各试验载荷间的长度
    /// 'Ss弹簧的共振长度
    /// 'Sj弹簧的未端并紧高度
    /// 'Sb弹簧的安全高度
    /// 'H0弹簧的自由高度
    ///H1弹簧预压至小负荷载荷时的高度
    ///H2弹簧压至大负荷时的高度
    ///Hs弹簧的共振高度
    ///Hj弹簧未端并紧时的高度
    ///Hb弹簧的安全高度
    ///h工作高度
    ///Kt有效圈数时的弹簧刚度
    ///G:剪切弹性模量
    ///E：弹性模量
    ///Rm抗拉强度
    ///Ks曲度系数
    ///TaoP弹簧预压时，切应力最大的应力
    ///TaoJ弹簧未端并紧时，切应力最大处的应力
    ///Tao1弹簧预压至小负荷时，切应力最大处的应力
    ///Tao2弹簧压至大负荷时，切应力最大处的应力
    ///Gama1自由状态下弹簧圈的螺旋升角
    ///Gama2弹簧压至大负荷时的螺旋升角
    ///TaoS：切屈服极限
    ///Gama弹簧工作圈展开长度
    ///Fp极限载荷
    ///C弹簧的极限变形量
    ///K弹簧的极限载荷
    ///W2弹簧的劳动量
    ///Cycle循环次数,有限寿命/无限寿命
    ///Sp极阳疲劳强度不足，弹簧压至极限载荷时、超过的应力倍数
    ///Sj1弹簧疲劳强度不够，超过的倍数
    ///Speed工作频率
    ///fc频率修正系数
    ///fr共振频率
    ///Resonance共振检测，弹簧的工作频率与共振频率的比值
    ///Stability稳定性检测，弹簧刚度检测---弹簧的变形量与弹簧高度的比值
    ///Material弹簧的材料
    ///Hard弹簧的钢丝材料硬度级别,碳素弹簧钢丝专用 TBT3--A,B,分别对应1,2
    ///S弹簧的横截面积
    ///V体积
    ///Rou材料密度
    ///m质量
    ///Round_D四舍五入
    ///Round_D_Y是否取整
    ///Round_d四舍五入
    ///Round_d_Y是否取整
    ///Round_H0，Round_n近似取整
    ///INFO字符串，调用Data_Transmit.CS_INFO()用于弹簧信息显示与保存：
    /// </summary>
    public struct CS_Parameters
    {
        /// <summary>
        /// A struct: assigning it copies every field. Doc defaults to false.
        /// </summary>
        public bool Doc;
        /// <summary>
        /// Head is an int here, not a bool, so a check against true does not compile. Compare it
        /// with a number instead.
        /// </summary>
        public int LoadType, Head;
        public double d, D, D1, D2, n, n1, t, Delta, Alpha, L, Delta1, Db, F1, F2, Fj, Fb, Fs;
        public string Rw;
        public double S1, S2, Ss, Sj, Sb, H0, H1, H2, Hs, Hj, Hb, h, Kt, G, E, Rm, Ks, TaoP, TaoJ, Tao1, Tao2, Gama1, Gama2, TaoS, Gama;
        public double Fp, C, K, W2;
        public int Cycle;
        /// <summary>
        /// Sp and Sj1 hold overstress multiples as text. They are null in a new instance and cannot
        /// be used in arithmetic without parsing.
        /// </summary>
        public string Sp, Sj1;
        public int Speed;
        public double fc, fr;
        /// <summary>
        /// Resonance and Stability hold check results as text, not as the ratios themselves.
        /// </summary>
        public string Resonance, Stability;
        public int Install;
        public string Life;
        /// <summary>
        /// Hard applies only to carbon spring steel wire. The summary lists 1 and 2 for the two
        /// hardness grades, and 0 is the default.
        /// </summary>
        public int Material, Hard;
        public double S, V;
        public double Rou, m;
        /// <summary>
        /// D and d each have a pair of rounding flags, while H0 and n have one flag each. All flags
        /// start as false.
        /// </summary>
        public bool Round_D, Round_D_Y, Round_d, Round_d_Y, Round_H0, Round_n;
        /// <summary>
        /// INFO is not rebuilt when the fields change; refresh it before display or saving.
        /// </summary>
        public string INFO;
    }
}
