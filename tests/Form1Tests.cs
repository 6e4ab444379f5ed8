/*
 * Drives Form1 with xUnit the way a user would: fill the text boxes and unit list, click a button,
 * then read the labels' text, alignment and font. Every test reaches the form through
 * MyProject.Forms, and the constructor disposes it first so the next access builds a fresh one.
 * Calculate packs the common path into one call that returns the output label.
 */
using System.Linq;
using System.Drawing;
using Xunit;

namespace MiviVio.Tests
{
    public class Form1Tests
    {
        // Each test starts on a window that Main would make anew
        public Form1Tests()
        {
            // xUnit makes a new instance of this class per test, and the Forms getter replaces a
            // disposed form, so no input carries over.
            My.MyProject.Forms.Form1.Dispose();
        }

        // The form as Main gets it, shown, so that its Load has run and its buttons can be clicked
        static Form1 Shown()
        {
            Form1 form = My.MyProject.Forms.Form1;
            // PerformClick raises Click only on a button that can be selected, so the form must be
            // visible before any click.
            form.Show();
            return form;
        }

        static string Calculate(string warp, string time, string distance, int unit = -1)
        {
            Form1 form = Shown();
            form.txtWarp.Text = warp;
            form.txtHour.Text = time;
            form.txtDistance.Text = distance;
            form.lstTimes.SelectedIndex = unit;
            form.cmdCalc.PerformClick();
            return form.lblOutput.Text;
        }

        [Fact]
        public void StartFillsTheUnitListTitlesAndDisclaimer()
        {
            Form1 form = Shown();
            Assert.Equal(new object[] { "Seconds", "Minutes", "Hours", "Days", "Years" }, form.lstTimes.Items.Cast<object>());
            Assert.Equal("Dravonix Press\r\nWarp Calculator", form.lblMainTitle.Text);
            Assert.EndsWith("Supply two inputs\r\nGet the third", form.lblTitle.Text);
            Assert.Contains("Cochrane Constant", form.lblDisclaim.Text);
        }

        [Fact]
        public void DistanceFromWarpAndTime()
        {
            Assert.Equal("Distance Covered, Dravonix: 1140.7956 Light Years"
                + "\r\nDistance Covered, Warp^3: 0.1426 Light Years"
                + "\r\nOkuda Table:  0.2441 Light Years", Calculate("5", "10", ""));
        }

        [Fact]
        public void TimeFromWarpAndDistance()
        {
            Assert.Equal("Time to Cover, Dravonix:   4.3829 hours"
                + "\r\nTime to Cover, Warp^3: 3.9999 years"
                + "\r\nTime to Cover, Okuda Table: 2.3364 years", Calculate("5", "", "500"));
        }

        [Fact]
        public void WarpFromDistanceAndTime()
        {
            Assert.Equal("Dravonix: Warp Factor is about Warp 5"
                + "\r\nWarp Cubed: Warp Factor is about Warp 100"
                + "\r\nOut of Range for Okuda Table", Calculate("", "4.3829", "500"));
        }

        [Fact]
        public void TimeUnitConvertsToHours()
        {
            // 48 in Hours (index 2) must match 2 in Days (index 3), and with no unit selected the
            // time counts as hours.
            Assert.Equal(Calculate("5", "48", "", 2), Calculate("5", "2", "", 3));
            Assert.Equal(Calculate("5", "48", "", 2), Calculate("5", "48", ""));
        }

        [Fact]
        public void InputItCannotUse()
        {
            // Exactly two inputs are needed: all three, one alone, or a warp that is not a number
            // each give this message.
            Assert.Equal("Inappropriate Input", Calculate("5", "10", "500"));
            Assert.Equal("Inappropriate Input", Calculate("5", "", ""));
            Assert.Equal("Inappropriate Input", Calculate("five", "10", ""));
            // The other theories still report for warps outside the Okuda table; only the last
            // line names the range.
            Assert.EndsWith("\r\nWarp out of Okuda Table Range", Calculate("0.5", "10", ""));
            Assert.EndsWith("\r\nWarp out of Okuda Table", Calculate("12", "", "500"));
        }

        [Fact]
        public void ClearEmptiesTheBoxesAndRestoresTheDisclaimer()
        {
            Calculate("5", "10", "");
            Form1 form = Shown();
            form.cmdExplain.PerformClick();
            form.cmdClear.PerformClick();
            Assert.Equal("", form.txtWarp.Text + form.txtHour.Text + form.txtDistance.Text);
            Assert.StartsWith("Warp calculations may vary", form.lblDisclaim.Text);
            Assert.Equal(ContentAlignment.TopCenter, form.lblDisclaim.TextAlign);
            // Compared through a new Font's Name because the system may substitute another family
            // for Times New Roman.
            Assert.Equal(new Font("Times New Roman", 18).Name, form.lblDisclaim.Font.Name);
            Assert.Equal(18, form.lblDisclaim.Font.Size);
        }

        [Fact]
        public void ExplanationsShowTheThreeTheories()
        {
            Form1 form = Shown();
            form.cmdExplain.PerformClick();
            Assert.StartsWith("This calculator is based on the three theories", form.lblDisclaim.Text);
            Assert.Equal(ContentAlignment.TopLeft, form.lblDisclaim.TextAlign);
            Assert.Equal(new Font("Arial", 8).Name, form.lblDisclaim.Font.Name);
            Assert.Equal(8, form.lblDisclaim.Font.Size);
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Form1 form = Shown();
            form.cmdExit.PerformClick();
            Assert.True(form.IsDisposed);
            // Once disposed, the Forms getter must hand out a different form.
            Assert.NotSame(form, My.MyProject.Forms.Form1);
        }

        [Fact]
        public void OutTimeChoosesHoursDaysOrYears()
        {
            Form1 form = Shown();
            // From these cases: 0.5 hours keeps a trailing period, 95 stays in hours, 96 becomes 4
            // days (96/24) and 17532 becomes 2 years (17532/8766).
            Assert.Equal(" 0.5 hours.", form.OutTime(0.5));
            Assert.Equal(" 95 hours", form.OutTime(95));
            Assert.Equal(" 4 days", form.OutTime(96));
            Assert.Equal(" 2 years", form.OutTime(17532));
        }

        [Fact]
        public void WarpOutNamesTheNearestWarp()
        {
            Form1 form = Shown();
            // Fraction bands seen here: .3 is just over, .5 is between, .7 is just under and .95
            // rounds up to the next warp.
            Assert.Equal("Warp Factor is about Warp 6", form.WarpOut(5.95f));
            Assert.Equal("Warp Factor is just over Warp 5", form.WarpOut(5.3f));
            Assert.Equal("Warp Factor is between Warp 5 and 6", form.WarpOut(5.5f));
            Assert.Equal("Warp Factor is just under Warp 6", form.WarpOut(5.7f));
        }

        [Fact]
        public void OkudaWarpOfNinePointNineOrMoreIsPushingTen()
        {
            // A one-hour trip of 0.5704 light years is the case that lands at Warp 9.9 or above on
            // the Okuda table.
            Assert.EndsWith("\r\nOkuda Table: Warp Factor Pushing 10", Calculate("", "1", "0.5704"));
        }
    }
}
