/*
 * Tests for the ServoObserve assembly covering four areas: the "params" command run through the
 * program's entry point, CSV loading in DataTableOperate, the file lists in the Help form, and how
 * RecoderCurve splits its samples across two graphs. Helper methods write temporary files, read
 * private fields by reflection, and rebuild folders under Application.StartupPath. Each test
 * deletes the folders it creates.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ServoObserve;
using Help = ServoObserve.Help;
using Xunit;

namespace Tests
{
    public class ServoObserveTests
    {
        /// <summary>
        /// Returns the path of a new temporary file holding the given text. The caller deletes it.
        /// </summary>
        static string Write(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Reads a non-public instance field by name. If the name is wrong, GetField returns null
        /// and the call throws NullReferenceException.
        /// </summary>
        static object Private(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ParamsThroughMainWritesAFileThatLoadsAgain()
        {
            // The CSV has three header rows: show flags in mixed case, column names, and column
            // types. Data rows follow. The padded " 100 " must still load back as the integer 100.
            string input = Write("True,false,TRUE,True\n地址,参数值,描述,比例\nINT32,INT32,STRING,FLOAT\n1, 100 ,速度环增益,0.5\n2,-3,Position gain,12.75\n");
            string output = Path.GetTempFileName();
            // Runs the static entry point with a null target. The arguments are the command, the
            // input path and the output path.
            typeof(Help).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "params", input, output } });
            DataTableOperate again = new DataTableOperate();
            // loadcsv2dt returns 0 on success and -1 on failure.
            Assert.Equal(0, again.loadcsv2dt(output));
            Assert.Equal(new[] { true, false, true, true }, again.show);
            Assert.Equal("参数值", again.dt.Columns[1].ColumnName);
            // A FLOAT column loads as double, so 0.5 compares equal as a double.
            Assert.Equal(typeof(double), again.dt.Columns[3].DataType);
            Assert.Equal(new object[] { 1, 100, "速度环增益", 0.5 }, again.dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, -3, "Position gain", 12.75 }, again.dt.Rows[1].ItemArray);

            // Passing "eng" as a fourth argument replaces the first three column names with
            // English ones. The fourth name is written as given. Index 1 is the name row.
            typeof(Help).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "params", input, output, "eng" } });
            Assert.Equal("Num,Value,Name,比例", File.ReadAllLines(output)[1]);

            // 逗号作小数点的文化下，文件里仍是点
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator. Index 4 is the second data row, after
            // the three header rows.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            typeof(Help).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "params", input, output } });
            Assert.Equal("2,-3,Position gain,12.75", File.ReadAllLines(output)[4]);
            again = new DataTableOperate();
            Assert.Equal(0, again.loadcsv2dt(output));
            Assert.Equal(new object[] { 1, 100, "速度环增益", 0.5 }, again.dt.Rows[0].ItemArray);
            Thread.CurrentThread.CurrentCulture = culture;
            File.Delete(input);
            File.Delete(output);
        }

        /// <summary>
        /// Loads text that is expected to fail, then returns the loader so the caller can inspect
        /// errorstr.
        /// </summary>
        static DataTableOperate Load(string text)
        {
            string path = Write(text);
            DataTableOperate operate = new DataTableOperate();
            Assert.Equal(-1, operate.loadcsv2dt(path));
            File.Delete(path);
            return operate;
        }

        [Fact]
        public void LoadFailsOnABadFile()
        {
            Assert.Equal(-1, new DataTableOperate().loadcsv2dt(Path.Combine(Path.GetTempPath(), "没有这个文件.csv")));
            // "yes" is not accepted as a show flag.
            Load("True,yes\n地址,描述\nINT32,STRING\n");
            // TEXT is not an accepted column type.
            Load("True,True\n地址,描述\nINT32,TEXT\n");
            // errorstr holds the bad cell. The valid first data row does not stop the second row
            // from being checked.
            Assert.Equal("0.5x", Load("True,True\n地址,比例\nINT32,FLOAT\n1,0.5\n2,0.5x\n").errorstr);
            Assert.Equal("1x", Load("True,True\n地址,比例\nINT32,FLOAT\n1x,0.5\n").errorstr);
        }

        /// <summary>
        /// Recreates an empty folder under the startup path holding a subfolder and empty files.
        /// The subfolder checks that only files get listed.
        /// </summary>
        static string Folder(string name, params string[] files)
        {
            string folder = Path.Combine(Application.StartupPath, name);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(Path.Combine(folder, "子目录"));
            foreach (string file in files)
                File.WriteAllText(Path.Combine(folder, file), "");
            return folder;
        }

        /// <summary>
        /// Mode 0 lists manuals and mode 1 lists configuration files, as the tests below use them.
        /// </summary>
        static Help Show(int mode, bool english)
        {
            Help help = new Help();
            help.helporjiazaipeizhi = mode;
            help.isenglishversion = english;
            help.jiemianzitidaxiao = 12;
            help.Show();
            return help;
        }

        [Fact]
        public void HelpListsTheManualsOfItsLanguage()
        {
            string chinese = Folder("帮助文档", "伺服说明书.pdf");
            string english = Folder("帮助文档Eng", "Servo manual.pdf", "CANopen.chm");
            Help help = Show(0, false);
            Assert.Equal(new object[] { "伺服说明书.pdf" }, ((ListBox)Private(help, "listBox1")).Items.Cast<object>().ToArray());
            help.Close();
            help = Show(0, true);
            Assert.Equal("help", help.Text);
            // Sorted because the listing order is not part of what is checked.
            Assert.Equal(new object[] { "CANopen.chm", "Servo manual.pdf" }, ((ListBox)Private(help, "listBox1")).Items.Cast<object>().OrderBy(x => x).ToArray());
            help.Close();
            Directory.Delete(chinese, true);
            Directory.Delete(english, true);
        }

        [Fact]
        public void ConfigDoubleClickHandsOnThePathAndCloses()
        {
            string folder = Folder("常用波形配置文件", "速度环.cfg");
            // OnDoubleClick is protected on Control. Invoking it raises DoubleClick as a real
            // double click would.
            MethodInfo doubleclick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Help help = Show(1, false);
            ListBox list = (ListBox)Private(help, "listBox1");
            list.SelectedIndex = 0;
            doubleclick.Invoke(list, new object[] { EventArgs.Empty });
            // The path joins StartupPath, the folder name and the selected file with backslashes,
            // and the form disposes itself afterwards.
            Assert.Equal(Application.StartupPath + "\\常用波形配置文件\\速度环.cfg", help.fullpath);
            Assert.True(help.IsDisposed);

            help = Show(1, false);
            // With nothing selected, fullpath stays empty but the form still closes.
            doubleclick.Invoke(Private(help, "listBox1"), new object[] { EventArgs.Empty });
            Assert.Equal("", help.fullpath);
            Assert.True(help.IsDisposed);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void RecoderCurveShowsDatInTwentyBlocks()
        {
            RecoderCurve recoder = new RecoderCurve();
            // Fills dat[0..1999] with the values -1000 through 999.
            for (int i = 0; i < 2000; i++)
                recoder.dat[i] = (short)(i - 1000);
            recoder.Show();
            GraphControl.GraphControl first = (GraphControl.GraphControl)Private(recoder, "graphControl1");
            GraphControl.GraphControl second = (GraphControl.GraphControl)Private(recoder, "graphControl2");
            // Each graph shows ten curves of 100 points. For example, with k=3 and j=5, the first
            // graph shows dat[305] = -695 and the second shows dat[1305] = 305.
            Assert.Equal(10, first.curves.Count);
            Assert.Equal(10, second.curves.Count);
            for (int k = 0; k < 10; k++)
                for (int j = 0; j < 100; j++)
                {
                    Assert.Equal(100 * k + j - 1000, first.curves[k].datas[j]);
                    Assert.Equal(100 * k + j, second.curves[k].datas[j]);
                }
            recoder.Close();
        }
    }
}
