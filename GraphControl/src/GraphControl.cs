/*
 * Draws a set of sampled curves inside a fixed-margin plot rectangle, with two vertical and two
 * horizontal dashed cursors, drag-box zooming and a tab-separated export. Every drawing and mouse
 * handler maps between pixels and data through the same four conversion methods, which all read
 * the shared view state xstart/xend and ymin/ymax. Changing that state and calling Invalidate is
 * how any view change reaches the screen. A mouse press picks a drag mode into currentdrop, moves
 * update either a cursor or the zoom box end, and release applies the zoom and clears the mode.
 * Double-click returns to the full range kept in totalsample and the *_force limits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GraphControl
{
    /// <summary>
    /// 曲线显示控件：画出 curves 中要显示的曲线，两条竖光标、两条横光标，可放大和保存波形
    /// </summary>
    public class GraphControl : UserControl
    {
        /// <summary>
        /// Drawn in list order. Every curve whose show flag is set also takes the next legend row,
        /// and the export writes all of them, shown or not.
        /// </summary>
        public List<Curve> curves = new List<Curve>();   //要画的曲线

        /// <summary>
        /// Switches the axis caption, cursor readout, save dialog text and file headers to English;
        /// its setter repaints.
        /// </summary>
        private bool isenglishversion;
        private float totalsample;     //满屏的采样点数
        private float tsample;         //采样周期
        private float ymax;            //当前显示的y轴上限
        private float ymin;            //当前显示的y轴下限
        private float ymax_force;      //还原时的y轴上限
        private float ymin_force;      //还原时的y轴下限

        private float xstart;          //当前显示的第一个采样点
        private float xend;            //当前显示的最后一个采样点
        private float x1, x2;          //竖光标的位置（采样点）
        private float y1, y2;          //横光标的位置（数值）
        /// <summary>
        /// Set on mouse down from the pointer position, read by OnMouseMove and by OnPaint for the
        /// zoom box, and reset to DROP_NONE on mouse up.
        /// </summary>
        private CURRENT_DROP currentdrop = CURRENT_DROP.DROP_NONE;   //当前鼠标拖动的对象
        private Point downpoint;       //鼠标按下的位置
        private Point movepoint;       //鼠标当前的位置

        public GraphControl()
        {
            // Double buffering keeps the full repaint on every mouse move from flickering, and
            // ResizeRedraw is needed because the plot rectangle is derived from the control size.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.BackColor = Color.White;
        }

        public bool Isenglishversion
        {
            get { return isenglishversion; }
            set { isenglishversion = value; Invalidate(); }
        }

        public float TotalSample
        {
            get { return totalsample; }
            // Setting the sample count also resets the visible range to the whole record, samples
            // 0 to value.
            set { totalsample = value; xstart = 0; xend = value; Invalidate(); }
        }

        public float Tsample
        {
            get { return tsample; }
            set { tsample = value; Invalidate(); }
        }

        /// <summary>
        /// Changes only the current view; double-click restores from Ymax_force instead.
        /// </summary>
        public float Ymax
        {
            get { return ymax; }
            set { ymax = value; Invalidate(); }
        }

        public float Ymin
        {
            get { return ymin; }
            set { ymin = value; Invalidate(); }
        }

        /// <summary>
        /// Only read by OnMouseDoubleClick, as the y range to return to.
        /// </summary>
        public float Ymax_force
        {
            get { return ymax_force; }
            set { ymax_force = value; Invalidate(); }
        }

        public float Ymin_force
        {
            get { return ymin_force; }
            set { ymin_force = value; Invalidate(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Cursor positions come from the range set before Load, so TotalSample, Ymax and Ymin
            // must be assigned first. With 100 samples and ±3000 they start at samples 25 and 75
            // and values 1500 and -1500.
            base.OnLoad(e);
            //光标的初始位置
            x1 = totalsample / 4;
            x2 = totalsample * 3 / 4;
            y1 = ymax - (ymax - ymin) / 4;
            y2 = ymin + (ymax - ymin) / 4;
        }

        //绘图区：左边写y轴数字，下边写x轴数字，右边写曲线描述
        private Rectangle huituqu()
        {
            // Leaves 60 px on the left for y labels, 22 px on top for the readout, 110 px on the
            // right for the legend and 36 px below for x labels. A 570x258 control gives (60,22)
            // 400x200, right edge 460, bottom 222.
            return new Rectangle(60, 22, this.Width - 170, this.Height - 58);
        }

        private float xtopix(float x)
        {
            Rectangle r = huituqu();
            // Maps a sample index linearly onto the plot width: with the full range 0..100 in that
            // 400 px plot, sample 25 lands at 60 + 0.25*400 = 160. Samples outside xstart..xend
            // fall outside the rectangle and rely on clipping.
            return r.Left + (x - xstart) / (xend - xstart) * r.Width;
        }

        private float pixtox(float px)
        {
            Rectangle r = huituqu();
            // Inverse of xtopix; pixel 260 in the full view gives 0 + 200/400*100 = 50.
            return xstart + (px - r.Left) / r.Width * (xend - xstart);
        }

        private float ytopix(float y)
        {
            Rectangle r = huituqu();
            // Screen y grows downward, so the value is measured up from the bottom edge; -1500 in
            // a ±3000 view gives 222 - 1500/6000*200 = 172.
            return r.Bottom - (y - ymin) / (ymax - ymin) * r.Height;
        }

        private float pixtoy(float py)
        {
            Rectangle r = huituqu();
            // Inverse of ytopix; pixel 62 in a ±3000 view gives -3000 + 160/200*6000 = 1800.
            return ymin + (r.Bottom - py) / r.Height * (ymax - ymin);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle r = huituqu();

            //网格和坐标数字
            Pen gridpen = new Pen(Color.LightGray);
            gridpen.DashStyle = DashStyle.Dot;
            // Ten x divisions. Labels show time, which is the sample position multiplied by the
            // sample period.
            for (int i = 0; i <= 10; i++)
            {
                float px = r.Left + r.Width * i / 10f;
                g.DrawLine(gridpen, px, r.Top, px, r.Bottom);
                g.DrawString(((xstart + (xend - xstart) * i / 10f) * tsample).ToString("0.####"), this.Font, Brushes.Black, px - 12, r.Bottom + 3);
            }
            // Eight y divisions, labelled in data units from ymin up to ymax.
            for (int i = 0; i <= 8; i++)
            {
                float py = r.Bottom - r.Height * i / 8f;
                g.DrawLine(gridpen, r.Left, py, r.Right, py);
                g.DrawString((ymin + (ymax - ymin) * i / 8f).ToString("0.##"), this.Font, Brushes.Black, 2, py - 7);
            }
            g.DrawRectangle(Pens.Black, r);
            g.DrawString(isenglishversion ? "Time" : "时间", this.Font, Brushes.Black, r.Right - 30, r.Bottom + 18);

            //曲线和曲线描述
            int legend = 0;
            foreach (Curve c in curves)
            {
                if (!c.show)
                    continue;
                // Only the first datascounter entries of datas are drawn. Each sample index k is
                // used directly as the x position, and each value is scaled by fangda and shifted
                // by offset.
                int n = c.datascounter;
                // DrawLines needs at least two points, so a curve with zero or one sample draws no
                // line but still gets a legend entry.
                if (n > 1)
                {
                    PointF[] points = new PointF[n];
                    for (int k = 0; k < n; k++)
                    {
                        points[k] = new PointF(xtopix(k), ytopix((float)(c.datas[k] * c.fangda + c.offset)));
                    }
                    Pen pen = new Pen(c.linecolor, c.linewith);
                    // Clipping to the plot rectangle hides the parts of a zoomed curve that map
                    // outside it. The clip is reset before the legend is written to the right of
                    // the plot.
                    g.SetClip(r);
                    g.DrawLines(pen, points);
                    g.ResetClip();
                    pen.Dispose();
                }
                SolidBrush brush = new SolidBrush(c.linecolor);
                // Legend rows are 16 px apart, in the order the shown curves appear in the list.
                g.DrawString(c.description_str, this.Font, brush, r.Right + 8, r.Top + 16 * legend);
                brush.Dispose();
                legend++;
            }

            //光标
            Pen cursorpen = new Pen(Color.DimGray);
            cursorpen.DashStyle = DashStyle.Dash;
            // The clip stays on through the cursors and the zoom box and is removed only after
            // them.
            g.SetClip(r);
            g.DrawLine(cursorpen, xtopix(x1), r.Top, xtopix(x1), r.Bottom);
            g.DrawLine(cursorpen, xtopix(x2), r.Top, xtopix(x2), r.Bottom);
            g.DrawLine(cursorpen, r.Left, ytopix(y1), r.Right, ytopix(y1));
            g.DrawLine(cursorpen, r.Left, ytopix(y2), r.Right, ytopix(y2));
            g.DrawString("X1", this.Font, Brushes.DimGray, xtopix(x1) + 2, r.Top + 2);
            g.DrawString("X2", this.Font, Brushes.DimGray, xtopix(x2) + 2, r.Top + 2);
            g.DrawString("Y1", this.Font, Brushes.DimGray, r.Left + 2, ytopix(y1) - 14);
            g.DrawString("Y2", this.Font, Brushes.DimGray, r.Left + 2, ytopix(y2) - 14);

            //放大框
            if (currentdrop == CURRENT_DROP.DROP_FANGDA || currentdrop == CURRENT_DROP.DROP_FANGDAX || currentdrop == CURRENT_DROP.DROP_FANGDAY)
            {
                // The box spans from the press point to the current point in either direction.
                // Both points were clamped to the plot, so the box never leaves it.
                int left = Math.Min(downpoint.X, movepoint.X), right = Math.Max(downpoint.X, movepoint.X);
                int top = Math.Min(downpoint.Y, movepoint.Y), bottom = Math.Max(downpoint.Y, movepoint.Y);
                // An x-only zoom shows the full height and a y-only zoom the full width, matching
                // what OnMouseUp will apply.
                if (currentdrop == CURRENT_DROP.DROP_FANGDAX)
                {
                    top = r.Top;
                    bottom = r.Bottom;
                }
                if (currentdrop == CURRENT_DROP.DROP_FANGDAY)
                {
                    left = r.Left;
                    right = r.Right;
                }
                g.DrawRectangle(cursorpen, left, top, right - left, bottom - top);
            }
            g.ResetClip();
            gridpen.Dispose();
            cursorpen.Dispose();

            //光标读数
            string format = isenglishversion ?
                "X1: t={0}   X2: t={1}   t2-t1={2}        Y1: y={3}   Y2: y={4}   y2-y1={5}" :
                "X1: 时间={0}   X2: 时间={1}   时间差={2}        Y1: 值={3}   Y2: 值={4}   值差={5}";
            // The readout converts cursor samples to time with tsample and prints differences as
            // X2 minus X1 and Y2 minus Y1, so they can be negative.
            g.DrawString(string.Format(format, (x1 * tsample).ToString("0.####"), (x2 * tsample).ToString("0.####"), ((x2 - x1) * tsample).ToString("0.####"),
                y1.ToString("0.##"), y2.ToString("0.##"), (y2 - y1).ToString("0.##")), this.Font, Brushes.Black, r.Left, 3);
        }

        //鼠标靠近的光标，没有则为DROP_NONE
        private CURRENT_DROP kaojin(int px, int py)
        {
            // Returns DROP_NONE anywhere outside the plot, so the axis label areas never start a
            // cursor drag.
            if (!huituqu().Contains(px, py))
                return CURRENT_DROP.DROP_NONE;
            // Checked in the order X1, X2, Y1, Y2 with a 4 px tolerance. Where cursors overlap the
            // earlier one wins, and at a crossing a vertical cursor wins over a horizontal one.
            if (Math.Abs(xtopix(x1) - px) <= 4)
                return CURRENT_DROP.DROP_X1;
            if (Math.Abs(xtopix(x2) - px) <= 4)
                return CURRENT_DROP.DROP_X2;
            if (Math.Abs(ytopix(y1) - py) <= 4)
                return CURRENT_DROP.DROP_Y1;
            if (Math.Abs(ytopix(y2) - py) <= 4)
                return CURRENT_DROP.DROP_Y2;
            return CURRENT_DROP.DROP_NONE;
        }

        //限制在绘图区内的鼠标位置
        private Point xianzhi(Point p)
        {
            Rectangle r = huituqu();
            // Clamps each coordinate separately to the plot edges, so dragging to x = 900 on a
            // plot ending at 460 yields 460.
            return new Point(Math.Max(r.Left, Math.Min(r.Right, p.X)), Math.Max(r.Top, Math.Min(r.Bottom, p.Y)));
        }

        //按下左键：靠近光标则拖光标；在绘图区内框选放大，在x轴数字处只放大x，在y轴数字处只放大y
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            Rectangle r = huituqu();
            // Grabbing a cursor takes priority over zooming. Only when no cursor is near does the
            // press position choose among box zoom, x-only zoom below the plot, y-only zoom left
            // of it, or nothing (for example in a corner).
            currentdrop = kaojin(e.X, e.Y);
            if (currentdrop == CURRENT_DROP.DROP_NONE)
            {
                if (r.Contains(e.Location))
                    currentdrop = CURRENT_DROP.DROP_FANGDA;
                else if (e.Y > r.Bottom && e.X >= r.Left && e.X <= r.Right)
                    currentdrop = CURRENT_DROP.DROP_FANGDAX;
                else if (e.X < r.Left && e.Y >= r.Top && e.Y <= r.Bottom)
                    currentdrop = CURRENT_DROP.DROP_FANGDAY;
            }
            // Stored clamped, so an x-only zoom started under the plot still begins at the plot's
            // bottom edge.
            downpoint = xianzhi(e.Location);
            movepoint = downpoint;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point p = xianzhi(e.Location);
            switch (currentdrop)
            {
                case CURRENT_DROP.DROP_NONE:
                    // With no drag in progress, only the pointer shape changes to show which
                    // cursor a press would grab, and nothing is repainted.
                    CURRENT_DROP k = kaojin(e.X, e.Y);
                    // Every value up to DROP_X2 is treated as a vertical cursor.
                    this.Cursor = k == CURRENT_DROP.DROP_NONE ? Cursors.Default : (k <= CURRENT_DROP.DROP_X2 ? Cursors.SizeWE : Cursors.SizeNS);
                    return;
                // Cursors follow the clamped point, so they can never be dragged out of the
                // visible range.
                case CURRENT_DROP.DROP_X1:
                    x1 = pixtox(p.X);
                    break;
                case CURRENT_DROP.DROP_X2:
                    x2 = pixtox(p.X);
                    break;
                case CURRENT_DROP.DROP_Y1:
                    y1 = pixtoy(p.Y);
                    break;
                case CURRENT_DROP.DROP_Y2:
                    y2 = pixtoy(p.Y);
                    break;
                // The zoom modes only move the box end here; the view changes on release.
                default:
                    movepoint = p;
                    break;
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            movepoint = xianzhi(e.Location);
            // Box zoom changes both axes, while a strip zoom changes only one.
            bool fangdax = currentdrop == CURRENT_DROP.DROP_FANGDA || currentdrop == CURRENT_DROP.DROP_FANGDAX;
            bool fangday = currentdrop == CURRENT_DROP.DROP_FANGDA || currentdrop == CURRENT_DROP.DROP_FANGDAY;
            //框太小则不放大
            if ((fangdax && Math.Abs(movepoint.X - downpoint.X) < 5) || (fangday && Math.Abs(movepoint.Y - downpoint.Y) < 5))
            {
                // A box zoom is cancelled entirely if either side is under 5 px. For example, a
                // drag from (100,50) to (300,52) is 200 px wide but 2 px tall, so neither axis
                // changes.
                fangdax = false;
                fangday = false;
            }
            if (fangdax)
            {
                // Min and max make the drag direction irrelevant; a drag from pixel 100 to 200 in
                // the full view gives samples 10 to 35.
                float a = pixtox(downpoint.X), b = pixtox(movepoint.X);
                xstart = Math.Min(a, b);
                xend = Math.Max(a, b);
            }
            if (fangday)
            {
                // Only ymin and ymax change. The cursors keep their values and may end up outside
                // the new view.
                float a = pixtoy(downpoint.Y), b = pixtoy(movepoint.Y);
                ymax = Math.Max(a, b);
                ymin = Math.Min(a, b);
            }
            // Cleared for every button, so any release ends the drag begun by the left press.
            currentdrop = CURRENT_DROP.DROP_NONE;
            Invalidate();
        }

        //双击还原为全部显示
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Cursors are left where they were.
            ymax = ymax_force;
            ymin = ymin_force;
            xstart = 0;
            xend = totalsample;
            Invalidate();
        }

        /// <summary>
        /// 弹出保存对话框，把采样周期、各曲线的描述和数据写成文本文件
        /// </summary>
        public void SaveWaveformFile()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            if (isenglishversion)
            {
                dialog.Title = "Save waveform file";
                dialog.Filter = "Text file (*.txt)|*.txt|All files (*.*)|*.*";
            }
            else
            {
                dialog.Title = "保存波形文件";
                dialog.Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
            }
            // Cancelling the dialog writes nothing.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                baocunboxing(dialog.FileName);
            }
            dialog.Dispose();
        }

        //每行一个采样点：时间，然后每条曲线的数据，用Tab隔开
        private void baocunboxing(string filename)
        {
            // Opens with append false, so an existing file is replaced.
            using (StreamWriter sw = new StreamWriter(filename, false, Encoding.UTF8))
            {
                // The first line holds the sample period, and the second the column headers.
                sw.WriteLine((isenglishversion ? "Sample time: " : "采样周期: ") + tsample);
                string line = isenglishversion ? "Time" : "时间";
                int n = 0;
                // Hidden curves are exported too, and the row count is that of the longest curve.
                foreach (Curve c in curves)
                {
                    line += "\t" + c.description_str;
                    n = Math.Max(n, c.datascounter);
                }
                sw.WriteLine(line);
                for (int k = 0; k < n; k++)
                {
                    // Times use default number formatting, so 100 samples at 0.5 end with 49.5.
                    line = (k * tsample).ToString();
                    foreach (Curve c in curves)
                    {
                        line += "\t";
                        // A curve shorter than the row index leaves an empty cell after its tab,
                        // which keeps the later columns aligned.
                        if (k < c.datascounter)
                            line += c.datas[k];
                    }
                    sw.WriteLine(line);
                }
            }
        }
    }
}
