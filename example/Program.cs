/*
 * Fills a compression-spring input with two loads, a working travel and material constants, runs
 * CompressionSpring.Calculation(), then reads the sized wire diameter, mean diameter, coils, free
 * height, stress results and INFO back from spring.Para and prints them.
 */
using System;
using 弹簧设计;

// 压缩弹簧设计示例：由F1、F2和工作行程h求d、D、n、H0
class Program
{
    static void Main()
    {
        CS_Parameters para = new CS_Parameters();
        para.F1 = 100;
        para.F2 = 300;
        para.h = 20;
        para.Material = 1;
        para.G = 78500;
        para.E = 206000;
        para.Rou = 7.85;
        para.Kt = 1;
        para.Ks = 1;
        para.LoadType = 1;
        CompressionSpring spring = new CompressionSpring(para);
        spring.Calculation();
        para = spring.Para;
        Console.WriteLine("d = {0}  D = {1}  n = {2}  H0 = {3}", para.d, para.D, para.n, para.H0);
        Console.WriteLine("Fp = {0:F3}  Tao2 = {1:F1}", para.Fp, para.Tao2);
        Console.Write(para.INFO);
    }
}
