/*
 * Builds the closed outline of a rectangular panel with finger joints on all four edges, as a
 * chain of axis-parallel Linie segments. The full constructor stores the measures and calls
 * BerechneGeometrie. BerechneGeometrie clears linienListe and walks the edges in the order bottom,
 * right, top and left. Each new segment starts at the End of the segment added just before it, so
 * the last segment ends at the first start point. The invert flag swaps which stretches of every
 * edge stick out and which are cut back by m. Setting a property later does not rebuild the list,
 * so BerechneGeometrie must be called again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Kästli
{
    public class Boden
    {
        private float x;                                                    //virtuelle Werkstoffbreite 
        private float y;                                                    //virtuelle Werkstoffhöhe
        /// <summary>
        /// One value, m, serves both directions: it is the depth of every finger and also how far
        /// the straight base edges are inset from 0 and from x or y.
        /// </summary>
        private float m;                                                        //Zinkenreichweite horizontal
        private float d;                                                       //Dicke des Materials
        /// <summary>
        /// anzahlZinkenX counts the fingers on the bottom and top edges, and anzahlZinkenY counts
        /// those on the right and left edges.
        /// </summary>
        private int anzahlZinkenX;   //Anzahl Zinken
        private int anzahlZinkenY;
        /// <summary>
        /// Filled only by BerechneGeometrie. A list handed in through LinienListe is the one that
        /// gets cleared and refilled.
        /// </summary>
        private List<Linie> linienListe;
        private bool invert;

        public Point Size
        {
            get
            {
                // Convert.ToInt16 rounds to the nearest whole number, with ties going to even. It
                // throws an OverflowException for widths or heights outside the Int16 range.
                return new Point(Convert.ToInt16(x), Convert.ToInt16(y));
            }
        }
        public float X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }
        public float Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }
        public float ZinkenTiefe
        {
            get
            {
                return m;
            }
            set
            {
                m = value;
            }
        }
        public float Materialdicke
        {
            get
            {
                return d;
            }
            set
            {
                d = value;
            }
        }
        public int AnzahlZinkenX
        {
            get
            {
                return anzahlZinkenX;
            }
            set
            {
                anzahlZinkenX = value;
            }
        }
        public int AnzahlZinkenY
        {
            get
            {
                return anzahlZinkenY;
            }
            set
            {
                anzahlZinkenY = value;
            }
        }

        public List<Linie> LinienListe
        {
            get
            {
                return linienListe;
            }
            set
            {
                linienListe = value;
            }
        }
        public bool Invert
        {
            get
            {
                return invert;
            }
            set
            {
                invert = value;
            }
        }
        #region Konstruktoren
        /// <summary>
        /// Leaves every measure at zero and the list empty, and computes no geometry. The field d
        /// keeps its default of zero.
        /// </summary>
        public Boden()
        {
            x = y = m = anzahlZinkenX = anzahlZinkenY = 0;
            linienListe = new List<Linie>();
            invert = false;
        }
        /// <summary>
        /// The parameter order differs from the field order: vertikalDicke becomes the finger depth
        /// m, and materialDicke is only stored in d.
        /// </summary>
        public Boden(float breite, float tiefe, float materialDicke, float vertikalDicke, int anzahlZinkenBreite, int anzahlZinkenTiefe, bool invert) 
        {
            linienListe = new List<Linie>();
            x = breite;
            y = tiefe;
            m = vertikalDicke;
            d = materialDicke;
            anzahlZinkenX = anzahlZinkenBreite;
            anzahlZinkenY = anzahlZinkenTiefe;
            this.invert = invert;

            BerechneGeometrie();
        }
        #endregion
        #region Funktionen

        /// <summary>
        /// Each edge is split into 2n+1 equal stretches that alternate between base and finger,
        /// with n being the finger count for that edge. Without invert, the base rectangle runs
        /// from m to x-m, and the fingers reach out to 0 or to x and y. With invert, the outer edge
        /// lies on 0, x and y, and notches go in by m. The list then holds 8n+8k+4 lines without
        /// invert and 8n+8k+8 lines with it.
        /// </summary>
        public void BerechneGeometrie()
        {
            // Without this Clear, a second call would append a second outline to the first.
            linienListe.Clear();
            //Boden untere Kante
            int anzVertikaleBodenLinienX = ((anzahlZinkenX * 2) + 1);
            // The divisor 2n+1 is always odd, so it can never be zero. For example, x=100, m=10
            // and anzahlZinkenX=2 give 5 stretches of (100-20)/5 = 16. A count of 0 gives one
            // straight stretch of x-2m.
            double längeVertikaleBodenLinienX = (x - (2 * m)) / anzVertikaleBodenLinienX;
            int anzVertikaleBodenLinienY = ((anzahlZinkenY * 2) + 1);
            // This is the same split along y, using anzahlZinkenY and the same inset m.
            double längeVertikaleBodenLinienY = (y - (2 * m)) / anzVertikaleBodenLinienY;
            if (!invert)
            {
                // Without invert, the outline starts at (m, m). With the example numbers, the
                // bottom edge runs from 10 to 10+5*16 = 90 = x-m. Along the way, each finger drops
                // down by m to y=0 and rises back up to m.
                linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, new PointD(m, m)));
                for (int index = 0; index < anzahlZinkenX; index++)
                {
                    // Every segment reads its start from the End of the last list entry. The order
                    // of the Add calls is therefore the order of the outline, and swapping two of
                    // them would shift everything that follows.
                    linienListe.Add(new Linie(Linie.Orientation.vonu, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                }
            }
            else
            {
                // With invert, the outline starts at the corner (0,0) with a stretch of s+m, which
                // is 26 in the example. The notches go up to y=m, and the loop stops at x-m = 90.
                linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX + m, new PointD(0, 0)));
                for (int index = 0; index < anzahlZinkenX; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vuno, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                }
                // This closing piece of length m brings the bottom edge to the corner (x, 0).
                linienListe.Add(new Linie(Linie.Orientation.vlnr, m, linienListe[linienListe.Count - 1].End));
            }

            //Boden rechte Seite 
            if (!invert)
            {
                // Without invert, the right edge runs upward at x-m, from (x-m, m) to (x-m, y-m).
                // Each finger steps out by m to x and back.
                linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenY; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                }
            }
            else
            {
                // With invert, the edge starts at the corner with m+sY. The notches step in to
                // x-m, and after the loop the point is at y-m.
                linienListe.Add(new Linie(Linie.Orientation.vuno, m + längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenY; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                }
                // The final piece of length m reaches the corner (x, y).
                linienListe.Add(new Linie(Linie.Orientation.vuno, m, linienListe[linienListe.Count - 1].End));
            }

            //Boden obere Seite (invertiert)

            if (!invert)
            {
                // Without invert, the top edge runs from right to left, from (x-m, y-m) to (m,
                // y-m). Its fingers rise by m to y.
                linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenX; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vuno, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                }
            }
            else
            {
                // The inverted top starts at (x, y) and steps down into notches at y-m. The piece
                // on the next numbered line after the loop ends it at (0, y).
                linienListe.Add(new Linie(Linie.Orientation.vrnl, m + längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenX; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vonu, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                }
                linienListe.Add(new Linie(Linie.Orientation.vrnl, m, linienListe[linienListe.Count - 1].End));
            }

            //Boden linke Seite 
            if (!invert)
            {
                // The non-inverted left edge runs down at x=m, and its fingers reach out to 0. It
                // ends at (m, m), which is exactly where the first bottom segment began.
                linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenY; index++)
                {

                    linienListe.Add(new Linie(Linie.Orientation.vrnl, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                }


            }
            else
            {
                // The inverted left edge runs down along x=0 with notches in to m. The last piece
                // of length m closes the outline at (0,0).
                linienListe.Add(new Linie(Linie.Orientation.vonu, m + längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenY; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, m, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                }
                linienListe.Add(new Linie(Linie.Orientation.vonu, m, linienListe[linienListe.Count - 1].End));
            }

        }


        #endregion
    }
}
