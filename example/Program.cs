/*
 * Drives the AxMyPlotCtrl wrapper from the command line. It calls ReadData before any control is
 * attached, then attaches a MyPlotCtrl with Activate, applies the four settings from the
 * arguments, reads them back and prints them. A second ReadData returns exit code 1 when the
 * folder is missing.
 */
namespace Example
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ATLServerLib;
    using AxATLServerLib;

    public static class Program
    {
        // Usage: Example DATA_FOLDER LIGHT FILL_MODE QUAD BACK_COLOUR
        public static int Main(string[] args)
        {
            var plot = new AxMyPlotCtrl();
            try
            {
                // With no control attached yet, this call is refused and never reaches ReadData.
                plot.ReadData(args[0]);
            }
            catch (AxHost.InvalidActiveXStateException e)
            {
                Console.WriteLine("Not attached yet: " + e);
            }

            var control = new MyPlotCtrl();
            MyPlotCtrl.Activate(plot, control);
            // Each of args[1] to args[4] must parse, or the exception ends the program.
            plot.SetLightParam(0, int.Parse(args[1]));
            plot.SetFillMode(uint.Parse(args[2]));
            plot.SetQuad(byte.Parse(args[3]));
            // OLE colours hold red in the low byte, so "#FF0000" becomes 255.
            plot.SetBackColor(ColorTranslator.ToOle(ColorTranslator.FromHtml(args[4])));
            plot.GetLightParams(out int light);
            plot.GetFillMode(out uint mode);
            plot.GetQuad(out byte quad);
            plot.GetBackColor(out int backColor);
            Console.WriteLine("Light {0}, fill mode {1}, quad {2}, back colour {3}", light, mode, quad, ColorTranslator.FromOle(backColor).Name);

            try
            {
                plot.ReadData(args[0]);
            }
            catch (DirectoryNotFoundException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine("Control read: " + control.Folder);
            return 0;
        }
    }
}
