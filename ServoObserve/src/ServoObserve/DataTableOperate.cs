/*
 * Loads a comma-separated file with three header rows into a DataTable and writes the table back
 * in the same layout. The first row holds one boolean flag per column (kept in show), the second
 * the column names and the third a type token per column (STRING, INT32 or FLOAT); each later line
 * becomes one data row. savedt2csv reads show together with dt's columns and rows, so it depends
 * on loadcsv2dt (or an equivalent setup of show and dt) having run first. isenglishversion must be
 * set before loading, and errorstr reports the token that stopped a numeric parse.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Globalization;

namespace ServoObserve
{
    class DataTableOperate
    {
        /// <summary>
        /// Created once in the constructor and then cleared and refilled in place by each load, so
        /// a reference to it held elsewhere keeps pointing at the current data.
        /// </summary>
        public DataTable dt;
        /// <summary>
        /// Holds one entry per token of the file's first row; savedt2csv uses its length as the
        /// column count when writing the three header rows.
        /// </summary>
        public bool[] show;
        /// <summary>
        /// Sized like show; loadcsv2dt sets one entry to true for each token in the type row, and
        /// this class never sets an entry to false.
        /// </summary>
        public bool[] editable;
        public bool isenglishversion;
        /// <summary>
        /// Holds the trimmed cell text that failed an INT32 or FLOAT parse. It is not reset on
        /// success, so it is meaningful only right after a -1 from a row failure.
        /// </summary>
        public string errorstr;

        public DataTableOperate()
        {
            dt = new DataTable();
        }

        /// <summary>
        /// Returns 0 on success and -1 when the file is missing or ends before its three head rows,
        /// a flag is not a boolean, a type token is unknown or a number won't parse. isenglishversion must be set before calling
        /// because it decides the column names. On any -1 after the columns are cleared, dt keeps
        /// whatever was loaded up to that point.
        /// </summary>
        public int loadcsv2dt(string csvfilename)
        {
            // 判断文件是否存在
            if (File.Exists(csvfilename) == false)
                return -1;


            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            using (FileStream fs = new FileStream(csvfilename, FileMode.Open, FileAccess.Read,FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs, Encoding.Default))
            {
                string strLine = sr.ReadLine();
                if (strLine == null)
                    return -1;


                string[] temp;
                // The number of tokens in this flag row fixes the length of show and editable,
                // independent of how many columns the later rows have.
                temp = strLine.Split(',');
                show = new bool[temp.Length];
                editable = new bool[temp.Length];

                for (int i = 0; i < temp.Length; i++)
                {
                    try
                    {
                        // bool.Parse ignores case and surrounding whitespace, so " TRUE" is
                        // accepted. A failure here returns before the table is cleared, so dt
                        // still holds the previous load.
                        show[i] = bool.Parse(temp[i]);
                    }
                    catch(Exception )
                    {
                        return -1;
                    }


                }



                //清除 dt的所有内容
                dt.Columns.Clear();
                dt.Rows.Clear();
                dt.Clear();



                strLine = sr.ReadLine();
                if (strLine == null)
                    return -1;
                temp = strLine.Split(',');
                for (int i = 0; i < temp.Length; i++)
                {
                    DataColumn dc = new DataColumn();

                    if (isenglishversion)
                    {
                        // Only these three exact tokens are renamed. Any other name passes through
                        // unchanged, so a file saved with Num/Value/Name as its headers reloads
                        // with those same names.
                        if (temp[i] == "地址")
                            dc.ColumnName = "Num";
                        else if (temp[i] == "参数值")
                            dc.ColumnName = "Value";
                        else if (temp[i] == "描述")
                            dc.ColumnName = "Name";
                        else
                            dc.ColumnName = temp[i];
                        dt.Columns.Add(dc);


                    }
                    else
                    {
                        dc.ColumnName = temp[i];
                        dt.Columns.Add(dc);
                    }




                }






                strLine = sr.ReadLine();
                if (strLine == null)
                    return -1;
                temp = strLine.Split(',');
                for (int i = 0; i < temp.Length; i++)
                {
                    // Tokens are matched exactly, with no trimming and case-sensitive, so "INT32 "
                    // or "int32" causes a -1. Columns get their type only after they are created,
                    // which is why the name row has to come before this row.
                    if (temp[i] == "STRING")
                        dt.Columns[i].DataType = Type.GetType("System.String");
                    else if (temp[i] == "INT32")
                        dt.Columns[i].DataType = Type.GetType("System.Int32");
                    else if (temp[i] == "FLOAT")
                        dt.Columns[i].DataType = Type.GetType("System.Double");
                    else
                        return -1;

                }


                // Runs once per token in the type row, so it marks every typed column as editable.
                for (int i = 0; i < temp.Length; i++)
                {
                    editable[i] = true;

                }

                strLine = sr.ReadLine();

                System.Double temp_double;
                System.Int32 temp_int;

                // Reads until end of file. A line with fewer tokens than there are columns leaves
                // the remaining cells DBNull, because the columns have no default value.
                while (strLine != null)
                {
                    temp = strLine.Split(',');
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < temp.Length; i++)
                    {
                        if (dt.Columns[i].DataType == Type.GetType("System.String"))
                            dr[dt.Columns[i].ColumnName] = temp[i].Trim();
                        else if (dt.Columns[i].DataType == Type.GetType("System.Int32"))
                        {
                            // Uses the current culture's integer rules, so "12.0" or "1,000"
                            // fails. That sets errorstr and returns -1 without adding the partly
                            // filled row.
                            if (int.TryParse(temp[i].Trim(), out temp_int))
                            {
                                dr[dt.Columns[i].ColumnName] = temp_int;
                            }
                            else
                            {
                                errorstr = temp[i].Trim();
                                return -1;
                            }


                        }

                        else if (dt.Columns[i].DataType == Type.GetType("System.Double"))
                        {

                            // This is the first of three attempts. It tries the current culture;
                            // if that fails, it checks the exact literals below; if those fail
                            // too, it retries with '.' swapped for ','.
                            if (double.TryParse(temp[i].Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out temp_double))
                            {
                                dr[dt.Columns[i].ColumnName] = temp_double;
                            }
                            else
                            {
                                // These exact strings are assigned as fixed double values when the
                                // culture-aware parse above rejects them. Any other text falls
                                // through to the comma retry at the end.
                                if (temp[i].Trim() == "6553.5")
                                {
                                    dr[dt.Columns[i].ColumnName] = 6553.5;

                                }
                                else if (temp[i].Trim() == "655.35")
                                {
                                    dr[dt.Columns[i].ColumnName] = 655.35;

                                }
                                else if (temp[i].Trim() == "65.535")
                                {
                                    dr[dt.Columns[i].ColumnName] = 65.535;

                                }
                                else if (temp[i].Trim() == "3276.7")
                                {
                                    dr[dt.Columns[i].ColumnName] = 3276.7;

                                }
                                else if (temp[i].Trim() == "327.67")
                                {
                                    dr[dt.Columns[i].ColumnName] = 327.67;

                                }
                                else if (temp[i].Trim() == "21474836.47")
                                {
                                    dr[dt.Columns[i].ColumnName] = 21474836.47;

                                }
                                else if (temp[i].Trim() == "214748364.7")
                                {
                                    dr[dt.Columns[i].ColumnName] = 214748364.7;

                                }
                                else if (temp[i].Trim() == "2147483.647")
                                {
                                    dr[dt.Columns[i].ColumnName] = 2147483.647;

                                }

                                else if (temp[i].Trim() == "-3276.7")
                                {
                                    dr[dt.Columns[i].ColumnName] = -3276.7;

                                }
                                else if (temp[i].Trim() == "-327.67")
                                {
                                    dr[dt.Columns[i].ColumnName] = -327.67;

                                }
                                else if (temp[i].Trim() == "-21474836.47")
                                {
                                    dr[dt.Columns[i].ColumnName] = -21474836.47;

                                }
                                else if (temp[i].Trim() == "-214748364.7")
                                {
                                    dr[dt.Columns[i].ColumnName] = -214748364.7;

                                }
                                else if (temp[i].Trim() == "-2147483.647")
                                {
                                    dr[dt.Columns[i].ColumnName] = -2147483.647;

                                }

                                else if (temp[i].Trim() == "0.5")
                                {
                                    dr[dt.Columns[i].ColumnName] = 0.5;

                                }
                                else if (temp[i].Trim() == "-0.5")
                                {
                                    dr[dt.Columns[i].ColumnName] = -0.5;

                                }


                                else
                                {
                                    // Covers cultures whose decimal separator is a comma. For
                                    // example, in such a culture "1.5" fails the first parse,
                                    // becomes "1,5" and stores 1.5; this is how values written by
                                    // savedt2csv with a '.' load back.
                                    string withcomma = temp[i].Trim().Replace('.', ',');
                                    if (double.TryParse(withcomma, NumberStyles.Float, CultureInfo.CurrentCulture, out temp_double))
                                    {
                                        dr[dt.Columns[i].ColumnName] = temp_double;
                                    }
                                    else
                                    {
                                        errorstr = temp[i].Trim();
                                        return -1;
                                    }


                                }
                            }


                        }




                    }


                    dt.Rows.Add(dr);
                    strLine = sr.ReadLine();

                }

                sr.Close();
                sr.Dispose();
            }



            return 0;

        }


        // DateTable DT 
        public int savedt2csv(string csvfilename)
        {
            if (File.Exists(csvfilename) == true)
                File.Delete(csvfilename);



         

            // FileMode.Create starts an empty file, and UTF-8 is used for writing.
            using (FileStream fs = new FileStream(csvfilename,FileMode.Create,FileAccess.Write))
            using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
            {


                string mystring="";


                // The separator check uses show.Length, so the flag, name and type rows each write
                // exactly show.Length entries.
                for (int i = 0; i < show.Length; i++)
                {
                    mystring += show[i].ToString();
                    if (i != show.Length - 1)
                        mystring += ",";


                }
                sw.WriteLine(mystring);


                //列名
                mystring = "";

                for (int i = 0; i < show.Length; i++)
                {
                    mystring += dt.Columns[i].ColumnName.ToString();
                    if (i != show.Length - 1)
                        mystring += ",";


                }
                sw.WriteLine(mystring);



                mystring = "";

                for (int i = 0; i < show.Length; i++)
                {
                    // A column whose type is none of the three writes an empty token, and
                    // loadcsv2dt would then reject that file with -1.
                    if (dt.Columns[i].DataType == Type.GetType("System.String"))
                        mystring += "STRING";
                    else if (dt.Columns[i].DataType == Type.GetType("System.Int32"))
                        mystring += "INT32";
                    else if (dt.Columns[i].DataType == Type.GetType("System.Double"))
                        mystring += "FLOAT";


                    if (i != show.Length - 1)
                        mystring += ",";


                }
                sw.WriteLine(mystring);

                //写内容
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    mystring = "";
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // InvariantCulture writes doubles with '.' whatever the machine culture,
                        // for example 1.5 as "1.5", and a DBNull cell is written as an empty
                        // string.
                        mystring += Convert.ToString(dt.Rows[i][j], CultureInfo.InvariantCulture);
                  
                        
                        if (j != show.Length - 1)
                            mystring += ",";
                    }
                    sw.WriteLine(mystring);
                }
                fs.Flush();
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            // Returns 0 whenever it reaches the end; an I/O failure throws an exception instead of
            // returning an error code.
            return 0;


        }

    }
}
