/*
 * A dialog that lists the files in one of four folders under the application's startup path and
 * acts on the name that is double-clicked. The caller sets the public fields before the form
 * loads. helporjiazaipeizhi picks the mode, isenglishversion picks the folder, captions and font
 * family, and jiemianzitidaxiao sets the font size. Help_Load fills listBox1 from the chosen
 * folder, then setfontsize restyles the form's direct child controls. In mode 0 a double-click
 * opens the file with its associated program; in any other mode it stores the file's full path in
 * fullpath and closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
namespace ServoObserve
{
    public class Help : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// When true, selects the English folders, the English captions and Times New Roman;
        /// otherwise selects the non-English folders and the 宋体 font.
        /// </summary>
        public bool isenglishversion;
        /// <summary>
        /// Font size in points that Help_Load passes to setfontsize as its last step; it must be
        /// positive, because System.Drawing.Font rejects a size of zero or less.
        /// </summary>
        public int jiemianzitidaxiao;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// A value of 0 selects help mode and any other value selects configuration-file mode;
        /// Help_Load and listBox1_DoubleClick both test it, so it must not change while the form is
        /// open.
        /// </summary>
        public int helporjiazaipeizhi;
        /// <summary>
        /// Set only when an item is double-clicked in the non-zero mode, so if it is empty after
        /// the form closes, no file was chosen.
        /// </summary>
        public string fullpath;

        public Help()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Process.Start with a file path opens that file with its associated program and throws if
        /// the file cannot be started; the handlers below follow the same pattern with other fixed
        /// file names.
        /// </summary>
        private void button9_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\SOLRIDORObserve使用.chm");

        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\威科达新伺服说明书.pdf");
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\威科达新伺服说明书.chm");
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\CANOPEN总线型伺服说明书.pdf");
        }

        private void button6_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\CANOPEN总线型伺服说明书.chm");
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\EtherCAT总线型伺服说明书.pdf");
        }

        private void button7_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\EtherCAT总线型伺服说明书.chm");
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\威科达新伺服张力控制型伺服说明.pdf");
        }

        private void button8_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\帮助文档\\威科达新伺服张力控制型伺服说明.chm");
        }

        private void Help_Load(object sender, System.EventArgs e)
        {
            // Cleared first so that a path from an earlier showing of the same instance cannot
            // carry over.
            fullpath = "";
            if (helporjiazaipeizhi == 0)
            {
                if (isenglishversion)
                {
                    this.Text = "help";
                    this.label1.Text = "Please double click to open the manual you need to query!";
                    DirectoryInfo TheFolder = new DirectoryInfo(Application.StartupPath.ToString() + "\\帮助文档Eng\\");

                    // GetFiles lists only the files directly in the folder, not subfolders, and
                    // throws if the folder is missing; this code adds the names unsorted and
                    // without their folder.
                    foreach( FileInfo NextFile in TheFolder.GetFiles() )
                    {
                        this.listBox1.Items.Add(NextFile.Name.ToString());
                    }

                }
                else
                {
                    // This non-English help branch keeps the caption and label text set in
                    // InitializeComponent.
                    DirectoryInfo TheFolder = new DirectoryInfo(Application.StartupPath.ToString() + "\\帮助文档\\");

                    foreach( FileInfo NextFile in TheFolder.GetFiles() )
                    {
                        this.listBox1.Items.Add(NextFile.Name.ToString());
                    }
                }
            }
            else
            {
                if (isenglishversion)
                {
                    this.Text = "Load wave configure file";
                    this.label1.Text = "Please double click to Load wave configure file!";
                    DirectoryInfo TheFolder = new DirectoryInfo(Application.StartupPath.ToString() + "\\常用波形配置文件Eng\\");

                    foreach( FileInfo NextFile in TheFolder.GetFiles() )
                    {
                        this.listBox1.Items.Add(NextFile.Name.ToString());
                    }

                }
                else
                {
                    this.Text = "加载常用波形配置文件";
                    this.label1.Text = "双击加载相应的波形配置文件";
                    DirectoryInfo TheFolder = new DirectoryInfo(Application.StartupPath.ToString() + "\\常用波形配置文件\\");

                    foreach( FileInfo NextFile in TheFolder.GetFiles() )
                    {
                        this.listBox1.Items.Add(NextFile.Name.ToString());
                    }

                }
            }

            //改变字体大小
            this.setfontsize(this.jiemianzitidaxiao);

        }

        private void setfontsize(int jiemiansize)
        {
            string fontname;
            if (this.isenglishversion)
            {
                fontname = "Times New Roman";
            }
            else
            {
                fontname = "宋体";
            }
            // Visits only direct children, which here are label1 and listBox1; the new font is
            // regular, so it replaces listBox1's bold, italic, underlined designer font.
            foreach( Control control in this.Controls )
            {
                switch (control.GetType().Name)
                {
                    default:
                        // The int is converted to a point size; for example, 12 gives a 12-point
                        // regular font in the chosen family.
                        control.Font = new System.Drawing.Font(fontname, jiemiansize);
                        break;
                }
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        //打开帮助卡
        private void listBox1_DoubleClick(object sender, System.EventArgs e)
        {
            fullpath = "";
            if (this.helporjiazaipeizhi == 0)//帮助模式
            {
                // SelectedIndex is -1 when nothing is selected, for example when the folder was
                // empty, and then nothing is started.
                if (this.listBox1.SelectedIndex >= 0)
                {
                    string path;
                    if (this.isenglishversion)
                    {
                        path = Application.StartupPath.ToString() + "\\帮助文档Eng\\";
                    }
                    else
                    {
                        path = Application.StartupPath.ToString() + "\\帮助文档\\";
                    }
                    // The list holds bare file names, so the path is rebuilt from the same folder
                    // Help_Load listed; both methods must choose the folder with the same
                    // isenglishversion test.
                    path = path + this.listBox1.Items[this.listBox1.SelectedIndex].ToString();
                    System.Diagnostics.Process.Start(path);
                }
            }
            else
            {
                if (this.listBox1.SelectedIndex >= 0)
                {
                    if (this.isenglishversion)
                    {
                        fullpath = Application.StartupPath.ToString() + "\\常用波形配置文件Eng\\";
                    }
                    else
                    {
                        fullpath = Application.StartupPath.ToString() + "\\常用波形配置文件\\";
                    }
                    fullpath +=this.listBox1.Items[this.listBox1.SelectedIndex].ToString();
                }
                // The form closes even when nothing is selected, and fullpath then stays empty.
                this.Close();
            }       
            
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.Font = new System.Drawing.Font("宋体", 13.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.listBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 23;
            this.listBox1.Location = new System.Drawing.Point(44, 47);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(1321, 621);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(322, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "请双击打开需要查询的手册！";
            // 
            // Help
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1377, 775);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Name = "Help";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "帮助";
            this.Load += new System.EventHandler(this.Help_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
