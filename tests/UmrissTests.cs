/*
 * Checks the outlines that Boden and Front build. Every line list must form a closed chain, each
 * line starting where the previous one ends, from a start point that depends on invert. Boden's
 * points must span exactly its 100 by 80 panel. Calling BerechneGeometrie again must rebuild the
 * list, and reading Size with X of 40000 must throw OverflowException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace Kästli.Tests
{
    public class UmrissTests
    {
        // Each line starts at the previous End and the last one ends at the first Begin.
        private static void PrüfeGeschlossen(List<Linie> linienListe, PointD start)
        {
            // PointD is a struct, so these asserts compare coordinates by value.
            Assert.Equal(start, linienListe[0].Begin);
            for (int index = 1; index < linienListe.Count; index++)
            {
                Assert.Equal(linienListe[index - 1].End, linienListe[index].Begin);
            }
            Assert.Equal(start, linienListe[linienListe.Count - 1].End);
        }

        [Theory]
        [InlineData(false, 10)]
        [InlineData(true, 0)]
        public void BodenIstGeschlossenUndFülltDiePlatte(bool invert, double start)
        {
            Boden boden = new Boden(100, 80, 4, 10, 2, 1, invert);
            PrüfeGeschlossen(boden.LinienListe, new PointD(start, start));
            // Only End points are scanned; in a closed chain every Begin is also some End, so all
            // corners are covered.
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (Linie linie in boden.LinienListe)
            {
                minX = Math.Min(minX, linie.End.X);
                minY = Math.Min(minY, linie.End.Y);
                maxX = Math.Max(maxX, linie.End.X);
                maxY = Math.Max(maxY, linie.End.Y);
            }
            Assert.Equal(new[] { 0.0, 0.0, 100.0, 80.0 }, new[] { minX, minY, maxX, maxY });
        }

        [Fact]
        public void BodenBerechneGeometrieBautNeu()
        {
            Boden boden = new Boden();
            boden.X = 100;
            boden.Y = 80;
            boden.ZinkenTiefe = 10;
            boden.AnzahlZinkenX = 2;
            boden.AnzahlZinkenY = 1;
            boden.Invert = true;
            boden.BerechneGeometrie();
            // The second call must still leave 32 lines, so a rebuild replaces the list instead of
            // adding to it.
            boden.BerechneGeometrie();
            Assert.Equal(32, boden.LinienListe.Count);
            PrüfeGeschlossen(boden.LinienListe, new PointD(0, 0));
        }

        [Fact]
        public void BodenSizeJenseitsShortWirft()
        {
            Boden boden = new Boden();
            boden.X = 40000;
            Assert.Throws<OverflowException>(() => boden.Size);
        }

        [Theory]
        [InlineData(true, false, 0, 0)]
        [InlineData(true, true, 10, 5)]
        [InlineData(false, false, 0, 0)]
        [InlineData(false, true, 10, 5)]
        public void FrontIstGeschlossen(bool zinkenOben, bool invert, double startX, double startY)
        {
            // Front starts at (0,0) without invert and at (10,5) with invert, whatever zinkenOben
            // is, and Size stays (120,85) in all four cases.
            Front front = new Front(120, 85, 5, 10, 2, 1, zinkenOben, invert);
            PrüfeGeschlossen(front.LinienListe, new PointD(startX, startY));
            Assert.Equal(new Point(120, 85), front.Size);
        }
    }
}
