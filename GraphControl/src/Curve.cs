/*
 * Holds one curve's samples and drawing style in public fields, filled by a constructor that sets
 * colour, width, fangda, show flag and description.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GraphControl
{
    public class Curve               //ÇúÏßÀà
    {
        public double[] datas;       //»æÍ¼Êý¾Ý
        /// <summary>
        /// Volatile, so each read or write of the count goes to memory rather than a cached copy.
        /// </summary>
        public volatile int datascounter; //»æÍ¼ÊýÄ¿

        public float linewith;        //ÏßÌõ¿í¶È
        public Color linecolor;       //ÏßÌõÑÕÉ«
        public float fangda;
        public float offset;           //»æÍ¼Æ«ÒÆÁ¿
        public bool show;             //ÊÇ·ñ»æÍ¼
        public string description_str;  //ÇúÏßÃèÊö×Ö·û´®

        public Curve(Color LineColor, float Linewidth, float FanDa, bool Show, string Description)     //¹¹ÔìÄ¬ÈÏº¯Êý
        {
            linewith = Linewidth;
            fangda = FanDa;
            show = Show;
            description_str = Description;
            // datas and offset are not set here, so datas stays null until assigned.
            datascounter = 0;
            linecolor = LineColor;
        }

        public Curve()
        {
        }
    }
}
