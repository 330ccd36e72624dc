/*
 * Reads the command line and runs one of three modes, or prints a usage line otherwise. help or
 * config opens the Help window; record loads numbers from a file into a RecoderCurve window;
 * params reads one CSV file through DataTableOperate and writes it out again. A trailing "eng"
 * selects English in every mode that accepts it and is not counted among the arguments.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ServoObserve
{
    static class Program
    {
        /// <summary>
        /// 启动：help [eng]、config [eng]、record FILE、params IN OUT [eng]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            // The flag counts only as the last of at least two arguments, so "help eng" gives n =
            // 1, while a lone "eng" is taken as the command and falls through to the usage line.
            bool eng = args.Length > 1 && args[args.Length - 1] == "eng";
            int n = eng ? args.Length - 1 : args.Length;    //不算eng的参数个数
            if ((command == "help" || command == "config") && n == 1)
            {
                Help help = new Help();
                // 0 for help, 1 for config.
                help.helporjiazaipeizhi = command == "help" ? 0 : 1;
                help.isenglishversion = eng;
                help.jiemianzitidaxiao = 12;
                // Blocks until the window closes; only then is fullpath read and printed for
                // config.
                Application.Run(help);
                //加载波形配置文件模式：输出选中的文件
                if (command == "config")
                    Console.WriteLine(help.fullpath);
            }
            else if (command == "record" && args.Length == 2)
            {
                RecoderCurve recoder = new RecoderCurve();
                // Commas and whitespace separate the values, and empty entries are dropped.
                // short.Parse throws on text that is not a number in -32768..32767. The exact
                // length check means record takes no eng flag.
                string[] numbers = File.ReadAllText(args[1]).Split(new char[] { ',', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < numbers.Length; i++)
                {
                    recoder.dat[i] = short.Parse(numbers[i]);
                }
                Application.Run(recoder);
            }
            else if (command == "params" && n == 3)
            {
                DataTableOperate operate = new DataTableOperate();
                operate.isenglishversion = eng;
                // A return of -1 is treated as failure: the message adds errorstr when it is set,
                // and the process exit code becomes 1.
                if (operate.loadcsv2dt(args[1]) == -1)
                {
                    Console.WriteLine((eng ? "Failed to load " : "读取失败 ") + args[1] + (operate.errorstr != null ? ": " + operate.errorstr : ""));
                    Environment.ExitCode = 1;
                    return;
                }
                operate.savedt2csv(args[2]);
                Console.WriteLine(eng ? "Wrote {0} rows, {1} columns" : "已写入 {0} 行 {1} 列", operate.dt.Rows.Count, operate.dt.Columns.Count);
            }
            else
            {
                Console.WriteLine("用法 / usage: ServoObserve.exe help [eng] | config [eng] | record FILE | params IN OUT [eng]");
            }
        }
    }
}
