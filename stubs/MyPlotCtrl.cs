// Stand-in for the MyPlotCtrl ActiveX control, a renderer that can't be had here: it keeps the values it is
// given and hands them back, and Activate attaches it to a host as AxHost does on Windows.
namespace ATLServerLib
{
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class MyPlotCtrl : IMyPlotCtrl
    {
        private int light;

        private uint fillMode;

        private byte quad;

        private int backColor;

        public uint FillColor { get; set; }

        public string Folder { get; private set; }

        /// <summary>
        /// Puts the control where host.GetOcx() finds it, then calls the host's AttachInterfaces, as AxHost
        /// does on Windows once it has created the control from its CLSID.
        /// </summary>
        public static void Activate(AxHost host, object control)
        {
            typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, control);
            typeof(AxHost).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host, null);
        }

        public void GetLightParams(out int pLight)
        {
            pLight = this.light;
        }

        public void SetLightParam(short lp, int nLight)
        {
            this.light = nLight;
        }

        public void GetFillMode(out uint pMode)
        {
            pMode = this.fillMode;
        }

        public void SetFillMode(uint nMode)
        {
            this.fillMode = nMode;
        }

        public void GetQuad(out byte bQuad)
        {
            bQuad = this.quad;
        }

        public void SetQuad(byte bQuad)
        {
            this.quad = bQuad;
        }

        public void GetBackColor(out int pclr)
        {
            pclr = this.backColor;
        }

        public void SetBackColor(int nClr)
        {
            this.backColor = nClr;
        }

        public void ReadData(string folder)
        {
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("Data folder not found: '" + folder + "'");
            }
            this.Folder = folder;
        }
    }
}
