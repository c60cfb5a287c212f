using System;
using System.Reflection;
using System.Windows.Forms;
using LCDClock.My;
using Xunit;

namespace LCDClock.Tests
{
    public class TransparencyTests
    {
        // Shows a new dialog so that its Load runs; modeless, where the double-click's is modal, so the test goes on.
        private static Transparency Open()
        {
            var transparency = new Transparency();
            transparency.Show();
            return transparency;
        }

        // A TrackBar raises Scroll only on user input; this raises it as a drag would.
        private static void Slide(Transparency transparency, int value)
        {
            transparency.TrackBar1.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(transparency.TrackBar1, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void OpeningPutsTheSliderAtTheClockOpacity()
        {
            MyProject.Forms.Form1.Opacity = 0.37;
            var transparency = Open();
            Assert.Equal(37, transparency.TrackBar1.Value);
            transparency.Close();
        }

        [Fact]
        public void SlidingSetsTheClockOpacity()
        {
            MyProject.Forms.Form1.Opacity = 1.0;
            var transparency = Open();
            Slide(transparency, 1);
            Assert.Equal(0.01, MyProject.Forms.Form1.Opacity, 2);
            transparency.Close();
        }

        [Fact]
        public void OkClosesAndTheOpacityStays()
        {
            MyProject.Forms.Form1.Opacity = 1.0;
            var transparency = Open();
            Slide(transparency, 60);
            transparency.Button1.PerformClick();
            Assert.False(transparency.Visible);
            Assert.Equal(0.6, MyProject.Forms.Form1.Opacity, 2);
            Assert.Equal(60, Open().TrackBar1.Value);
        }
    }
}
