/*
 * Checks the AxMyPlotCtrl wrapper against the MyPlotCtrl control. Every member must throw while
 * nothing suitable is attached. Once Activate has attached a MyPlotCtrl, settings and the ReadData
 * folder must pass through to it.
 */
namespace AxATLServerLib.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ATLServerLib;
    using Xunit;

    public class AxMyPlotCtrlTests
    {
        /// <summary>
        /// The exception's ToString is compared whole, so expected gives the call kind and member
        /// name, such as "Invoke:SetQuad".
        /// </summary>
        private static void AssertRefused(string expected, Action call)
        {
            var error = Assert.Throws<AxHost.InvalidActiveXStateException>(call);
            Assert.Equal(expected, error.ToString());
        }

        /// <summary>
        /// Covers the FillColor getter and setter and all nine methods, eleven calls in all.
        /// </summary>
        private static void AssertAllRefused(AxMyPlotCtrl ax)
        {
            AssertRefused("PropertyGet:FillColor", () => { var color = ax.FillColor; });
            AssertRefused("PropertySet:FillColor", () => ax.FillColor = Color.Red);
            AssertRefused("Invoke:GetLightParams", () => ax.GetLightParams(out int light));
            AssertRefused("Invoke:SetLightParam", () => ax.SetLightParam(0, 1));
            AssertRefused("Invoke:GetFillMode", () => ax.GetFillMode(out uint mode));
            AssertRefused("Invoke:SetFillMode", () => ax.SetFillMode(1));
            AssertRefused("Invoke:GetQuad", () => ax.GetQuad(out byte quad));
            AssertRefused("Invoke:SetQuad", () => ax.SetQuad(1));
            AssertRefused("Invoke:GetBackColor", () => ax.GetBackColor(out int color));
            AssertRefused("Invoke:SetBackColor", () => ax.SetBackColor(1));
            AssertRefused("Invoke:ReadData", () => ax.ReadData("."));
        }

        [Fact]
        public void MembersAreRefusedWhileNoControlIsAttached()
        {
            AssertAllRefused(new AxMyPlotCtrl());
        }

        [Fact]
        public void ActivatingWithAnObjectThatIsNotTheControlLeavesTheWrapperUnattached()
        {
            var ax = new AxMyPlotCtrl();
            // A plain object is not an IMyPlotCtrl, so the wrapper must still refuse every member
            // after Activate.
            MyPlotCtrl.Activate(ax, new object());
            AssertAllRefused(ax);
        }

        [Fact]
        public void SettingsComeBackAsTheyWereSet()
        {
            var ax = new AxMyPlotCtrl();
            MyPlotCtrl.Activate(ax, new MyPlotCtrl());
            // MyPlotCtrl stores only the second argument, so the 2 has no effect on what
            // GetLightParams returns.
            ax.SetLightParam(2, 75);
            ax.SetFillMode(3);
            ax.SetQuad(200);
            // The colour passes through its OLE integer form and must come back equal to
            // SteelBlue.
            ax.SetBackColor(ColorTranslator.ToOle(Color.SteelBlue));
            ax.GetLightParams(out int light);
            ax.GetFillMode(out uint mode);
            ax.GetQuad(out byte quad);
            ax.GetBackColor(out int backColor);
            Assert.Equal(75, light);
            Assert.Equal(3u, mode);
            Assert.Equal(200, quad);
            Assert.Equal(Color.SteelBlue, ColorTranslator.FromOle(backColor));
        }

        [Fact]
        public void ReadDataHandsTheFolderToTheControl()
        {
            var ax = new AxMyPlotCtrl();
            var control = new MyPlotCtrl();
            MyPlotCtrl.Activate(ax, control);
            // The temp path exists, so ReadData does not throw and the control keeps the same
            // string.
            var folder = Path.GetTempPath();
            ax.ReadData(folder);
            Assert.Equal(folder, control.Folder);
        }
    }
}
