// Stand-in for the interop interface IMyPlotCtrl, which on Windows comes from the MyPlotCtrl control's
// type library. It holds only the members that AxMyPlotCtrl calls.
namespace ATLServerLib
{
    public interface IMyPlotCtrl
    {
        uint FillColor { get; set; }

        void GetLightParams(out int pLight);

        void SetLightParam(short lp, int nLight);

        void GetFillMode(out uint pMode);

        void SetFillMode(uint nMode);

        void GetQuad(out byte bQuad);

        void SetQuad(byte bQuad);

        void GetBackColor(out int pclr);

        void SetBackColor(int nClr);

        void ReadData(string folder);
    }
}
