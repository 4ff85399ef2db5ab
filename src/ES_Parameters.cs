namespace 弹簧设计
{
    /// <summary>
    /// 定义拉伸弹簧本体的结构体
    ///返回LoadType载荷形成
    ///返回isF0是否定义初拉力
    ///Doc:是否添加到图标中ES
    ///返回Head_L左旋?右旋
    ///返回Head_R左旋?右旋
    ///d:钢丝直径
    ///D:弹簧中径
    ///D1:弹簧内径
    ///D2:弹簧外径
    ///t:弹簧节距
    ///Delta:弹簧变形量
    ///n:弹簧有效圈数
    ///n1:弹簧总圈数
    ///Ll弹簧拉伸至极限负荷时N,钩环变形量
    ///Lr:极限变形量
    ///nl:钩环部分中弹簧圈数
    ///nr:钩环自由高度
    ///Dl钩环内侧直径
    ///Dr钩环外侧直径
    ///De钩环中径
    ///R1:切屈服极限/钩环中钢丝材料的许用切应力
    ///R2,R3,R4极限载荷时直线部分中央处的弯矩/直线部分内侧圆角处的弯矩/钩环具有直弯成核时钩环中的弯矩
    ///F1弹簧拉紧到起始变形时的负荷
    ///F2弹簧压至大负荷时的载荷
    ///F0初拉力
    ///Fj弹簧未端并紧时的载荷
    ///Fs弹簧的共振负荷
    ///Rw弹簧的变形量，字符串形式
    ///S1弹簧预压高度时的长度
    ///S2各试验载荷间的长度
    ///Ss弹簧的共振长度
    ///Sj弹簧的未端并紧高度
    ///Kt有效圈数时的弹簧刚度
    ///H0弹簧的自由高度
    ///H1弹簧至小负荷载荷时的高度
    ///H2弹簧压至大负荷时的高度
    ///Hs弹簧的共振高度
    ///</summary>
    public struct ES_Parameters
    {
        public bool Doc;
        public int LoadType;
        /// <summary>
        /// isF0 tells whether an initial tension is defined, and F0 holds its value. Both default
        /// to false and 0, so a new instance has no initial tension.
        /// </summary>
        public bool  isF0;
        /// <summary>
        /// Head_L and Head_R are int codes, one for each end.
        /// </summary>
        public int Head_L, Head_R;
        public double d, D, D1, D2,
            t, Alpha, Delta, n, n1, Ll, Lr, nl, nr,Dl,Dr,De,L,
            R1, R2,R3,R4,
            F1, F2,F0, Fj, Fs;
        public string Rw;
        public double S1, S2, Ss, Sj;
        public double Kt;
        public double H0, H1, H2, Hs, Hj;
        public double h, G, E, Rm, Ks, TaoP, TaoJ, Tao0, Tao1, Tao2, Gama1, Gama2, TaoS, Gama;
        public double Fp, Fdp, C, K, W2;
        public int Cycle;
        /// <summary>
        /// Sp, Sj1, Sg and Life are text. They are null until set.
        /// </summary>
        public string Sp, Sj1, Sg,Life;
        public int Material, Hard;
        public double S, V;
        public double Rou, m;
        /// <summary>
        /// isHead is a separate flag from the Head_L and Head_R codes, although it sits among the
        /// rounding options.
        /// </summary>
        public bool Round_D, Round_D_Y, Round_d, Round_d_Y, Round_H0, Round_n, isHead;
        /// <summary>
        /// INFO is a plain field and is not updated when other fields change.
        /// </summary>
        public string INFO;
    }
}
