/*
 * Opens the sample window and drives its Stars1 rating control by invoking the control's protected
 * mouse handlers through reflection. It then checks the selection, the change event, hit testing
 * and each item's drawing state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using starRating;
using testStarRating;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives Stars1 of the window as Main creates it; needs a display (xvfb-run).
    /// </summary>
    public class StarRatingTests
    {
        static Form1 NewForm()
        {
            // Form1 loads its bitmaps from the working directory, as when started beside them.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            return new Form1();
        }

        static void Mouse(Control control, string handler, Point p)
        {
            // The handlers are protected, so reflection calls them directly with a single
            // left-button click event at p, and no real mouse input is needed.
            control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        [Fact]
        public void ClickOnStars1SelectsUpToItemAndReportsIt()
        {
            StringWriter debug = new StringWriter();
            Trace.Listeners.Add(new TextWriterTraceListener(debug));
            using (Form1 form = NewForm())
            {
                int raised = 0;
                form.Stars1.SelectedItemChanged += delegate { raised++; };
                // (60, 10) lies in item 3, which spans x 56 to 73.
                Mouse(form.Stars1, "OnMouseClick", new Point(60, 10));
                // The second click selects the same item again, so the setter returns early and
                // raises no second event.
                Mouse(form.Stars1, "OnMouseClick", new Point(60, 10));
                Trace.Flush();
                Assert.Equal(3, form.Stars1.SelectedItem);
                Assert.Equal(1, raised);
                // Exactly one value, 3, is expected in the trace output, matching the single
                // change.
                Assert.Equal("3", debug.ToString().Trim());
            }
        }

        [Fact]
        public void ItemAtSkipsMarginsAndGaps()
        {
            using (Form1 form = NewForm())
            {
                // Stars1: 208 by 23, margins 4 and 2, eight items 18 wide and 8 apart.
                Ratings stars = form.Stars1;
                // Item k starts at x = 4 + (k - 1) * 26, so item 1 covers x 4 to 21, the gap
                // covers 22 to 29 and item 8 covers 186 to 203. Rows 2 to 20 lie inside the top
                // and bottom margins.
                Assert.Equal(0, stars.ItemAt(new Point(3, 10)));
                Assert.Equal(1, stars.ItemAt(new Point(4, 2)));
                Assert.Equal(1, stars.ItemAt(new Point(21, 20)));
                Assert.Equal(0, stars.ItemAt(new Point(22, 10)));
                Assert.Equal(2, stars.ItemAt(new Point(30, 10)));
                Assert.Equal(8, stars.ItemAt(new Point(203, 10)));
                Assert.Equal(0, stars.ItemAt(new Point(204, 10)));
                Assert.Equal(0, stars.ItemAt(new Point(10, 1)));
                Assert.Equal(0, stars.ItemAt(new Point(10, 21)));
            }
        }

        [Fact]
        public void HoverShowsOverSelectionUntilMouseLeaves()
        {
            using (Form1 form = NewForm())
            {
                Ratings stars = form.Stars1;
                stars.SelectedItem = 3;
                // (120, 10) is in item 5 (x 108 to 125), so the hover covers items 1 to 5 and
                // takes the place of the selection of 3.
                Mouse(stars, "OnMouseMove", new Point(120, 10));
                Assert.Equal(new[] { 2, 2, 2, 2, 2, 0 }, new[] { 1, 2, 3, 4, 5, 6 }.Select(stars.StateOf));
                // x 22 is in the gap after item 1, which clears the hover and brings the selection
                // back.
                Mouse(stars, "OnMouseMove", new Point(22, 10));
                Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { 1, 2, 3, 4 }.Select(stars.StateOf));
                Mouse(stars, "OnMouseMove", new Point(40, 10));
                // Leaving the control after hovering over item 2 clears the hover, just as moving
                // into a gap does.
                stars.GetType().GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(stars, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { 1, 2, 3, 4 }.Select(stars.StateOf));
            }
        }
    }
}
