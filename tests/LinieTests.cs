/*
 * Checks Linie on its own: End must follow from orientation, length and Begin, setting Länge must
 * move End, and ToDXF must write decimal points even under a culture that uses a decimal comma.
 */
using System;
using System.Globalization;
using Xunit;

namespace Kästli.Tests
{
    public class LinieTests
    {
        [Theory]
        [InlineData(Linie.Orientation.vlnr, 7, 2)]
        [InlineData(Linie.Orientation.vrnl, -1, 2)]
        [InlineData(Linie.Orientation.vuno, 3, 6)]
        [InlineData(Linie.Orientation.vonu, 3, -2)]
        [InlineData((Linie.Orientation)9, 0, 0)]
        public void EndFolgtAusRichtungUndLänge(Linie.Orientation richtung, double endX, double endY)
        {
            // With Begin (3,2) and length 4, vlnr gives End (7,2), vrnl (-1,2), vuno (3,6) and
            // vonu (3,-2), while the undefined orientation 9 leaves End at (0,0).
            Linie linie = new Linie(richtung, 4, new PointD(3, 2));
            Assert.Equal(endX, linie.End.X);
            Assert.Equal(endY, linie.End.Y);
        }

        [Fact]
        public void LängeSetzenVerschiebtEnd()
        {
            Linie linie = new Linie(Linie.Orientation.vlnr, 4, new PointD(3, 2));
            // Begin stays at (3,2) and End moves to 3+10=13 along the same orientation.
            linie.Länge = 10;
            Assert.Equal("X1=3, Y1=2, X2=13, Y2=2", linie.ToString());
        }

        [Fact]
        public void ToDXFSchreibtDezimalpunktAuchMitDezimalkomma()
        {
            CultureInfo vorher = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Linie linie = new Linie(Linie.Orientation.vlnr, 2, new PointD(1.5, 2.25));
                // End X is 1.5+2=3.5, and both Z values (codes 30 and 31) are written as 0.0.
                string erwartet = string.Join(Environment.NewLine, "  0", "LINE", " 10", "1.5", " 20", "2.25", " 30", "0.0", " 11", "3.5", " 21", "2.25", " 31", "0.0");
                Assert.Equal(erwartet, linie.ToDXF());
            }
            finally
            {
                // Restoring the culture in finally keeps de-DE from leaking into other tests even
                // when the assertion fails.
                CultureInfo.CurrentCulture = vorher;
            }
        }
    }
}
