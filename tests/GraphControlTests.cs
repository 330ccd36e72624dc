/*
 * Exercises the control through its real protected mouse handlers, and through reflection on its
 * private fields and export method, without showing a window. MouseGraph fixes a 570x258 size so
 * the plot is (60,22) 400x200, with 100 samples at 0.5 and a ±3000 value range. This lets every
 * test state pixel positions and the data values they must map to. Tests in the assembly run one
 * after another.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // 用鼠标事件操作真实控件
    class MouseGraph : GraphControl.GraphControl
    {
        public MouseGraph()
        {
            Size = new Size(570, 258);        // 绘图区 (60,22) 400x200
            TotalSample = 100F;
            Tsample = 0.5F;
            Ymax = Ymax_force = 3000F;
            Ymin = Ymin_force = -3000F;
            // Called after the properties are set, so Load places the cursors from this range: X1
            // at 25, X2 at 75, Y1 at 1500, Y2 at -1500.
            CreateControl();
        }

        /// <summary>
        /// One move between press and release is enough, since OnMouseUp re-reads the release
        /// point.
        /// </summary>
        public void Drag(int x0, int y0, int x1, int y1)
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
            OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
            OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
        }

        public void DoubleClickAt(int x, int y)
        {
            OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, x, y, 0));
        }

        /// <summary>
        /// Reads a private float by name, so renaming a field in the control breaks these tests at
        /// run time.
        /// </summary>
        public float Field(string name)
        {
            return (float)typeof(GraphControl.GraphControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
        }
    }

    public class GraphControlTests
    {
        /// <summary>
        /// Builds a 100-sample curve holding one constant value.
        /// </summary>
        static GraphControl.Curve Flat(Color color, bool show, string description, double value)
        {
            GraphControl.Curve c = new GraphControl.Curve(color, 2f, 1f, show, description);
            c.datas = new double[100];
            for (int k = 0; k < 100; k++)
                c.datas[k] = value;
            c.datascounter = 100;
            return c;
        }

        [Fact]
        public void ShownCurveIsPaintedInItsColourAndHiddenIsNot()
        {
            MouseGraph graph = new MouseGraph();
            graph.curves.Add(Flat(Color.Red, true, "shown", 1500));
            graph.curves.Add(Flat(Color.Lime, false, "hidden", -1500));
            Bitmap bitmap = new Bitmap(graph.Width, graph.Height);
            graph.DrawToBitmap(bitmap, new Rectangle(0, 0, graph.Width, graph.Height));
            int red = 0, lime = 0;
            // 1500 在绘图区上四分之一处：y = 22 + 50
            for (int y = 22; y < 222; y++)
            {
                // Column 200 crosses the line. The value 1500 maps to 222 - 4500/6000*200 = 72,
                // and the 2 px pen may cover 70 to 74.
                Color c = bitmap.GetPixel(200, y);
                if (c.ToArgb() == Color.Red.ToArgb())
                {
                    red++;
                    Assert.InRange(y, 70, 74);
                }
            }
            // The whole bitmap is scanned because a hidden curve must leave neither a line nor
            // legend text.
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == Color.Lime.ToArgb())
                        lime++;
            Assert.NotEqual(0, red);
            Assert.Equal(0, lime);
        }

        [Fact]
        public void CursorsFollowTheMouse()
        {
            MouseGraph graph = new MouseGraph();
            // Load 把 X1 放在 25 点 (x=160)，Y2 放在 -1500 (y=172)
            graph.Drag(160, 120, 260, 120);
            // pixtox(260) = 200/400*100 = 50, while X2 stays at 75.
            Assert.Equal(50F, graph.Field("x1"), 3);
            Assert.Equal(75F, graph.Field("x2"), 3);
            // At x = 300 no vertical cursor is within 4 px, so the press grabs Y2 at 172; pixel
            // 122 maps to 0.
            graph.Drag(300, 172, 300, 122);
            Assert.Equal(0F, graph.Field("y2"), 3);
            Assert.Equal(1500F, graph.Field("y1"), 3);
            // 拖到绘图区外时光标停在边上
            graph.Drag(260, 50, 900, 50);
            // X1 is now at pixel 260 and is grabbed; the release at 900 is clamped to 460, which
            // is sample 100.
            Assert.Equal(100F, graph.Field("x1"), 3);
        }

        [Fact]
        public void ZoomsThreeWaysAndDoubleClickRestores()
        {
            MouseGraph graph = new MouseGraph();
            graph.Drag(100, 62, 200, 122);            // 框选：采样 10..35，值 1800..0
            Assert.Equal(10F, graph.Field("xstart"), 3);
            Assert.Equal(35F, graph.Field("xend"), 3);
            Assert.Equal(1800F, graph.Ymax, 3);
            Assert.Equal(0F, graph.Ymin, 3);

            // Starts below the plot. The reversed drag still gives 10 + 200/400*25 = 22.5 as the
            // end.
            graph.Drag(260, 240, 60, 240);            // x轴数字处：只放大x，采样 10..22.5
            Assert.Equal(10F, graph.Field("xstart"), 3);
            Assert.Equal(22.5F, graph.Field("xend"), 3);
            Assert.Equal(1800F, graph.Ymax, 3);

            // Left of the plot; pixtoy(122) in the 0..1800 view is 900.
            graph.Drag(30, 122, 30, 222);             // y轴数字处：只放大y，值 900..0
            Assert.Equal(900F, graph.Ymax, 3);
            Assert.Equal(0F, graph.Ymin, 3);
            Assert.Equal(22.5F, graph.Field("xend"), 3);

            graph.DoubleClickAt(200, 100);
            Assert.Equal(3000F, graph.Ymax);
            Assert.Equal(-3000F, graph.Ymin);
            Assert.Equal(0F, graph.Field("xstart"));
            Assert.Equal(100F, graph.Field("xend"));
        }

        [Fact]
        public void TooSmallZoomBoxChangesNothing()
        {
            // Each drag is under 5 px in a direction it would zoom.
            MouseGraph graph = new MouseGraph();
            graph.Drag(100, 50, 300, 52);
            graph.Drag(100, 50, 102, 200);
            graph.Drag(100, 240, 103, 240);
            graph.Drag(30, 100, 30, 103);
            Assert.Equal(3000F, graph.Ymax);
            Assert.Equal(-3000F, graph.Ymin);
            Assert.Equal(0F, graph.Field("xstart"));
            Assert.Equal(100F, graph.Field("xend"));
        }

        [Fact]
        public void WaveformFileHoldsEachCurvesDescriptionAndValues()
        {
            MouseGraph graph = new MouseGraph();
            graph.curves.Add(Flat(Color.Red, true, "Vrefpu", 12));
            GraphControl.Curve second = Flat(Color.Blue, false, "驱动器状态", -7);
            second.datascounter = 3;
            graph.curves.Add(second);
            string path = Path.GetTempFileName();
            // Calls the private writer directly to avoid the save dialog.
            typeof(GraphControl.GraphControl).GetMethod("baocunboxing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graph, new object[] { path });
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            // Two header lines plus one row per sample of the longest curve; the hidden curve is
            // still written.
            Assert.Equal(102, lines.Length);
            Assert.Contains("0.5", lines[0]);
            Assert.Equal(new[] { "时间", "Vrefpu", "驱动器状态" }, lines[1].Split('\t'));
            Assert.Equal(new[] { "1", "12", "-7" }, lines[4].Split('\t'));
            // Row 99 is at time 49.5, and the three-sample curve leaves its cell empty.
            Assert.Equal(new[] { "49.5", "12", "" }, lines[101].Split('\t'));
        }
    }
}
