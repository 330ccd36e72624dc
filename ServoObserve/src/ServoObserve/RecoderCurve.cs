/*
 * A window that shows one 2000-sample recording as twenty curves split across two GraphControl
 * instances, and can save both. The caller fills the public dat array before the window is shown.
 * When graphControl1 raises Load, its handler builds ten curves for each control, copies 100
 * consecutive values of dat into each curve, and adds the curves, so later changes to dat do not
 * reach the plots. graphControl2 has no Load handler of its own and is filled by that same
 * handler. The save button saves graphControl1's waveform first and graphControl2's second.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServoObserve
{
    /// <summary>
    /// IxteRix中所打开的记忆录波的显示界面
    /// </summary>
    public class RecoderCurve : Form
    {
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 要显示的数据
        /// </summary>
        public short[] dat;

        /// <summary>
        /// 第一个曲线显示控件
        /// </summary>
        private GraphControl.GraphControl graphControl1;
        /// <summary>
        /// 第二个曲线显示控件
        /// </summary>
        private GraphControl.GraphControl graphControl2;
        /// <summary>
        /// 保存波形按钮
        /// </summary>
        private Button button1;

        /// <summary>
        /// 构造函数。初始化数组dat
        /// </summary>
        public RecoderCurve()
        {
            // Exactly 2000 elements: graphControl1_Load reads indices 0 through 1999 as twenty
            // blocks of 100, so a caller that replaces dat with a shorter array causes an
            // IndexOutOfRangeException there.
            dat = new short[2000];
            InitializeComponent();
        }

        /// <summary>
        /// 将dat数组中的数据并附加上数据描述后显示在两个控件中
        /// </summary>
        private void graphControl1_Load(object sender, EventArgs e)
        {
            //第一个曲线显示控件的曲线
            GraphControl.Curve[] wave1 = new GraphControl.Curve[30];
            //i为创建曲线的循环变量
            int i = 0;


            //增加第一个曲线
            wave1[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave1[i].datascounter = 100; 
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "Vrefpu";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.Red;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第二个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            // Every curve in wave1 gets the same count, scale factor, visibility and line width;
            // only description_str and linecolor change from curve to curve.
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "Vfbpu";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.Orange;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第三个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            // The value 100 must match both the length of datas and the bound of the copy loops
            // further down; if only the loop bound is raised, the loops overrun datas.
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "iapu";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.BurlyWood;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第四个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "ibpu";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.Green;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第五个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "Brakecmp";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.HotPink;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第六个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "IqRefpu";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.CadetBlue;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第七个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            // Each Curve gets its own new datas array, so no two curves share sample storage.
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "IqFbpu";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.Purple;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第八个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "cmpA";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.Blue;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第九个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "cmpB";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.Black;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            //增加第10个曲线
            i = i + 1;
            //增加采样数量的赋值，赋值为100
            wave1[i] = new GraphControl.Curve();
            // This is the tenth curve, at index 9, and the last one built for wave1; only slots 0
            // through 9 of the 30-slot array are filled and added to graphControl1.
            wave1[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave1[i].fangda = 1f;
            //默认的描述被重新赋值
            wave1[i].description_str = "cmpC";
            //显示这个曲线
            wave1[i].show = true;
            //设置这个曲线的颜色
            wave1[i].linecolor = System.Drawing.Color.Brown;
            //设置线宽
            wave1[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave1[i].datas = new double[100];

            
            //第二个曲线显示控件的曲线
            GraphControl.Curve[] wave2 = new GraphControl.Curve[30];

            //初始化i
            i = 0;
            //增加第一个曲线

            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "驱动器状态";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.Red;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            //生成第二个曲线
            i = i + 1;
            // wave2 uses the same colour order as wave1, from Red through Brown, so the curve at a
            // given position has the same colour in both controls.
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "XYspdrpm";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.Orange;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            //生成第三个曲线
            i = i + 1;
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "Spdrpm";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.BurlyWood;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            //生成第四个曲线
            i = i + 1;
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "Vcap";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.Green;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            //生成第5个曲线
            i = i + 1;
            // Each wave2 curve is set up in the same order as in wave1, ending with the allocation
            // of datas, which must exist before the copy loops below write into it.
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "AI1";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.HotPink;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];


            //生成第6个曲线
            i = i + 1;
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "AI2";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.CadetBlue;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            //生成第7个曲线
            i = i + 1;
            // The description is only a label; this curve receives dat[1600..1699] unchanged, and
            // fangda stays 1.
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter =100 ;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "PosErr/8";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.Purple;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            //生成第8个曲线
            i = i + 1;
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "Tempera";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.Blue;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            //生成第9个曲线
            i = i + 1;
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "Z counter";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.Black;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            //生成第10个曲线
            i = i + 1;
            // The last of wave2's ten curves; its data comes from the final block of dat.
            wave2[i] = new GraphControl.Curve();
            //增加采样数量的赋值，赋值为100
            wave2[i].datascounter = 100;
            //设置y轴的放大系数为1
            wave2[i].fangda = 1f;
            //默认的描述被重新赋值
            wave2[i].description_str = "RawPhase";
            //显示这个曲线
            wave2[i].show = true;
            //设置这个曲线的颜色
            wave2[i].linecolor = System.Drawing.Color.Brown;
            //设置线宽
            wave2[i].linewith = 2.0f;
            //曲线包含的数据数组的空间申请
            wave2[i].datas = new double[100];

            // Curve k of wave1 takes dat[100k] through dat[100k+99], and curve k of wave2 takes
            // dat[1000+100k] through dat[1000+100k+99]. For example, wave1[3] gets dat[300..399]
            // and wave2[9] gets dat[1900..1999]. Each short converts exactly to a double.
            int j = 0;
            for (j = 0; j < 100; j++)
            {
                wave1[0].datas[j] = dat[j];
            }
            // Each curve is added only after its datas is filled, and the curves are added in
            // index order 0 to 9.
            this.graphControl1.curves.Add(wave1[0]);

            for (j = 0; j < 100; j++)
            {
                wave1[1].datas[j] = dat[j + 100];
            }
            this.graphControl1.curves.Add(wave1[1]);

            for (j = 0; j < 100; j++)
            {
                wave1[2].datas[j] = dat[j + 200];
            }
            this.graphControl1.curves.Add(wave1[2]);

            for (j = 0; j < 100; j++)
            {
                wave1[3].datas[j] = dat[j + 300];
            }
            this.graphControl1.curves.Add(wave1[3]);

            // The blocks never overlap: each loop's offset is 100 higher than the one before,
            // which equals the curve length.
            for (j = 0; j < 100; j++)
            {
                wave1[4].datas[j] = dat[j + 400];
            }
            this.graphControl1.curves.Add(wave1[4]);

            for (j = 0; j < 100; j++)
            {
                wave1[5].datas[j] = dat[j + 500];
            }
            this.graphControl1.curves.Add(wave1[5]);

            for (j = 0; j < 100; j++)
            {
                wave1[6].datas[j] = dat[j + 600];
            }
            this.graphControl1.curves.Add(wave1[6]);

            for (j = 0; j < 100; j++)
            {
                wave1[7].datas[j] = dat[j + 700];
            }
            this.graphControl1.curves.Add(wave1[7]);

            for (j = 0; j < 100; j++)
            {
                wave1[8].datas[j] = dat[j + 800];
            }
            this.graphControl1.curves.Add(wave1[8]);

            for (j = 0; j < 100; j++)
            {
                wave1[9].datas[j] = dat[j + 900];
            }
            this.graphControl1.curves.Add(wave1[9]);


            // From here on, the second half of dat, indices 1000 to 1999, goes to graphControl2,
            // even though this code runs in graphControl1's Load handler.
            for (j = 0; j < 100; j++)
            {
                wave2[0].datas[j] = dat[j + 1000];
            }
            // Nothing else in this class adds curves to graphControl2.
            this.graphControl2.curves.Add(wave2[0]);

            for (j = 0; j < 100; j++)
            {
                wave2[1].datas[j] = dat[j + 1100];
            }
            this.graphControl2.curves.Add(wave2[1]);

            for (j = 0; j < 100; j++)
            {
                wave2[2].datas[j] = dat[j + 1200];
            }
            this.graphControl2.curves.Add(wave2[2]);

            for (j = 0; j < 100; j++)
            {
                wave2[3].datas[j] = dat[j + 1300];
            }
            this.graphControl2.curves.Add(wave2[3]);

            for (j = 0; j < 100; j++)
            {
                wave2[4].datas[j] = dat[j + 1400];
            }
            this.graphControl2.curves.Add(wave2[4]);

            for (j = 0; j < 100; j++)
            {
                wave2[5].datas[j] = dat[j + 1500];
            }
            this.graphControl2.curves.Add(wave2[5]);

            for (j = 0; j < 100; j++)
            {
                wave2[6].datas[j] = dat[j + 1600];
            }
            this.graphControl2.curves.Add(wave2[6]);

            for (j = 0; j < 100; j++)
            {
                wave2[7].datas[j] = dat[j + 1700];
            }
            this.graphControl2.curves.Add(wave2[7]);

            for (j = 0; j < 100; j++)
            {
                wave2[8].datas[j] = dat[j + 1800];
            }
            this.graphControl2.curves.Add(wave2[8]);

            for (j = 0; j < 100; j++)
            {
                // j + 1900 reaches 1999 at j = 99, which is the last valid index of the
                // 2000-element dat.
                wave2[9].datas[j] = dat[j + 1900];
            }
            this.graphControl2.curves.Add(wave2[9]);
        }

        /// <summary>
        /// 记忆录波显示界面跳出初始化函数，未做任何初始化事情
        /// </summary>
        private void RecoderCurve_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 保存波形的按钮，两个曲线要同时保存。
        /// 故快捷按钮点击时同时出现两个保存数据文件的对话框，用户先保存第一份文件，再保存第二份文件。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // MessageBox.Show is modal, so the user must dismiss each prompt before its matching
            // save call runs; the two saves happen strictly one after the other.
            MessageBox.Show("请保存第一份波形文件");
            graphControl1.SaveWaveformFile();
            MessageBox.Show("请保存第二份波形文件");
            graphControl2.SaveWaveformFile();
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs whether or not components exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Only graphControl1 gets a Load handler here, so graphControl2's curves come only from
        /// graphControl1_Load. Both controls get TotalSample 100, the same as the 100 points per
        /// curve, and the same fixed Y range of -3000 to 3000, while their Tsample values differ.
        /// </summary>
        private void InitializeComponent()
        {
            this.graphControl1 = new GraphControl.GraphControl();
            this.graphControl2 = new GraphControl.GraphControl();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // graphControl1
            // 
            this.graphControl1.AllowDrop = true;
            this.graphControl1.Isenglishversion = false;
            this.graphControl1.Location = new System.Drawing.Point(12, 35);
            this.graphControl1.Margin = new System.Windows.Forms.Padding(4);
            this.graphControl1.Name = "graphControl1";
            this.graphControl1.Size = new System.Drawing.Size(1259, 307);
            this.graphControl1.TabIndex = 0;
            this.graphControl1.TotalSample = 100F;
            this.graphControl1.Tsample = 0.0625F;
            this.graphControl1.Ymax = 3000F;
            this.graphControl1.Ymax_force = 3000F;
            this.graphControl1.Ymin = -3000F;
            this.graphControl1.Ymin_force = -3000F;
            this.graphControl1.Load += new System.EventHandler(this.graphControl1_Load);
            // 
            // graphControl2
            // 
            this.graphControl2.AllowDrop = true;
            this.graphControl2.Isenglishversion = false;
            this.graphControl2.Location = new System.Drawing.Point(13, 350);
            this.graphControl2.Margin = new System.Windows.Forms.Padding(4);
            this.graphControl2.Name = "graphControl2";
            this.graphControl2.Size = new System.Drawing.Size(1263, 330);
            this.graphControl2.TabIndex = 1;
            this.graphControl2.TotalSample = 100F;
            this.graphControl2.Tsample = 1F;
            this.graphControl2.Ymax = 3000F;
            this.graphControl2.Ymax_force = 3000F;
            this.graphControl2.Ymin = -3000F;
            this.graphControl2.Ymin_force = -3000F;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(13, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "保存波形";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // RecoderCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1310, 684);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.graphControl2);
            this.Controls.Add(this.graphControl1);
            this.Name = "RecoderCurve";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.RecoderCurve_Load);
            this.ResumeLayout(false);

        }

    }
}
