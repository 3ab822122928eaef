/*
 * Builds the closed outline of a front panel as a chain of axis-parallel Linie segments, with
 * separate finger depths for the edges along x (mH) and the sides along y (mV). BerechneGeometrie
 * walks the bottom, right, top and left edges in turn, starting each segment at the previous End.
 * Without invert, the outer edge lies on 0, x and y, and the notches go inward. With invert, the
 * base rectangle is inset and fingers stick out. When zinkenOben is false, the top edge is one
 * straight line instead of fingers. Changing a property does not rebuild the list until
 * BerechneGeometrie is called again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Kästli
{
    public class Front
    {
        private float x;
        private float y;
        /// <summary>
        /// mH is the finger depth on the bottom and top edges, measured in y. It is also the inset
        /// subtracted twice from y when the sides are split.
        /// </summary>
        private float mH;
        /// <summary>
        /// mV is the finger depth on the right and left sides, measured in x. It is also the inset
        /// subtracted twice from x when the bottom and top are split.
        /// </summary>
        private float mV;
        private int anzahlZinkenX;
        private int anzahlZinkenY;
        /// <summary>
        /// When false, the top edge is a single straight line with no fingers.
        /// </summary>
        private bool zinkenOben;
        private List<Linie> linienListe;
        private bool invert;
        public Point Size
        {
            get
            {
                // Convert.ToInt16 rounds to the nearest whole number, with ties going to even. It
                // throws an OverflowException outside the Int16 range.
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
        public float ZinkenTiefeH
        {
            get
            {
                return mH;
            }
            set
            {
                mH = value;
            }
        }
        public float ZinkenTiefeV
        {
            get
            {
                return mV;
            }
            set
            {
                mV = value;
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
        public bool ZinkenOben
        {
            get
            {
                return zinkenOben;
            }
            set
            {
                zinkenOben = value;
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
        public Front()
        {
            // zinkenOben is not assigned here, so it keeps its default of false. No outline is
            // computed.
            x = y = mH = mV = anzahlZinkenX = anzahlZinkenY = 0;
            linienListe = new List<Linie>();
            invert = false;
        }
        /// <summary>
        /// horizontalDicke becomes mH and vertikalDicke becomes mV. The constructor ends by
        /// building the outline.
        /// </summary>
        public Front(float breite, float höhe, float horizontalDicke, float vertikalDicke, int anzahlZinkenBreite, int anzahlZinkenHöhe, bool zinkenOben, bool invert)
        {
            linienListe = new List<Linie>();
            x = breite;
            y = höhe;
            mH = horizontalDicke;
            mV = vertikalDicke;
            anzahlZinkenX = anzahlZinkenBreite;
            anzahlZinkenY = anzahlZinkenHöhe;
            this.zinkenOben = zinkenOben;
            this.invert = invert;

            BerechneGeometrie();
        }
        #endregion
        #region Funktionen

        public void BerechneGeometrie()
        {
            // Clearing first keeps repeated calls from appending a second outline to the list.
            linienListe.Clear();
            //Front untere Kante
            int anzVertikaleBodenLinienX = ((anzahlZinkenX * 2) + 1);
            // For example, x=100, mV=10 and anzahlZinkenX=2 give 5 stretches of 80/5 = 16. The
            // divisor is odd and never zero. A count of 0 gives one stretch of x-2mV.
            double längeVertikaleBodenLinienX = (x - (2 * mV)) / anzVertikaleBodenLinienX;
            if (!invert)
            {
                // Without invert, the outline starts at the corner (0,0) with mV+s = 26. The
                // notches rise to y=mH, and the loop stops at x-mV = 90.
                linienListe.Add(new Linie(Linie.Orientation.vlnr, mV + längeVertikaleBodenLinienX, new PointD(0, 0)));
                for (int index = 0; index < anzahlZinkenX; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vuno, mH, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, mH, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                }
                // This closing piece of length mV brings the bottom edge to the corner (x, 0).
                linienListe.Add(new Linie(Linie.Orientation.vlnr, mV, linienListe[linienListe.Count - 1].End));
            }
            else
            {
                // With invert, the outline starts inset at (mV, mH). The fingers drop to y=0, and
                // the edge ends at (x-mV, mH) with no closing piece.
                linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, new PointD(mV, mH)));
                for (int index = 0; index < anzahlZinkenX; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vonu, mH, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, mH, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                }
            }

            //Front rechte Seite 
            int anzVertikaleBodenLinienY = ((anzahlZinkenY * 2) + 1);
            // This is the side split along y, using mH as the inset. For example, y=60, mH=5 and
            // one finger give 3 stretches of 50/3.
            double längeVertikaleBodenLinienY = (y - (2 * mH)) / anzVertikaleBodenLinienY;

            if (!invert)
            {
                // Without invert, the right side runs up along x with notches in to x-mV. The
                // closing piece of length mH ends it at the corner (x, y).
                linienListe.Add(new Linie(Linie.Orientation.vuno, mH + längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenY; index++)
                {

                    linienListe.Add(new Linie(Linie.Orientation.vrnl, mV, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, mV, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                }
                linienListe.Add(new Linie(Linie.Orientation.vuno, mH, linienListe[linienListe.Count - 1].End));
            }
            else
            {
                // With invert, the right side runs up at x-mV with fingers out to x. It ends at
                // (x-mV, y-mH).
                linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenY; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, mV, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, mV, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vuno, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                }
            }

            //Front obere Seite (invertiert)
            if (zinkenOben)
            {
                if (!invert)
                {
                    // This mirrors the bottom edge from right to left. The notches go down to
                    // y-mH, and the edge ends at the corner (0, y).
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, mV + längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    for (int index = 0; index < anzahlZinkenX; index++)
                    {
                        linienListe.Add(new Linie(Linie.Orientation.vonu, mH, linienListe[linienListe.Count - 1].End));
                        linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                        linienListe.Add(new Linie(Linie.Orientation.vuno, mH, linienListe[linienListe.Count - 1].End));
                        linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    }

                    linienListe.Add(new Linie(Linie.Orientation.vrnl, mV, linienListe[linienListe.Count - 1].End));
                }
                else
                {
                    // This inverted top runs at y-mH with fingers up to y, and ends at (mV, y-mH).
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    for (int index = 0; index < anzahlZinkenX; index++)
                    {
                        linienListe.Add(new Linie(Linie.Orientation.vuno, mH, linienListe[linienListe.Count - 1].End));
                        linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                        linienListe.Add(new Linie(Linie.Orientation.vonu, mH, linienListe[linienListe.Count - 1].End));
                        linienListe.Add(new Linie(Linie.Orientation.vrnl, längeVertikaleBodenLinienX, linienListe[linienListe.Count - 1].End));
                    }
                }

            }
            else
            {
                // The straight top must end where the left side starts. That point is (0, y)
                // without invert, giving a length of x. With invert it is (mV, y-mH), giving a
                // length of x-2mV, which is 80 for x=100 and mV=10.
                double reduzierung = 0;
                if (invert)
                {
                    reduzierung = 2 * mV;
                }
                linienListe.Add(new Linie(Linie.Orientation.vrnl, x - reduzierung, linienListe[linienListe.Count - 1].End));
            }


            //Front linke Seite 
            if (!invert)
            {
                // The left side runs down along x=0 with notches in to mV. The piece of length mH
                // closes the outline at (0,0).
                linienListe.Add(new Linie(Linie.Orientation.vonu, mH + längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenY; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, mV, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, mV, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                }

                linienListe.Add(new Linie(Linie.Orientation.vonu, mH, linienListe[linienListe.Count - 1].End));
            }
            else
            {
                // The inverted left side runs down at x=mV with fingers out to 0. It ends at (mV,
                // mH), where the inverted bottom edge began.
                linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                for (int index = 0; index < anzahlZinkenY; index++)
                {
                    linienListe.Add(new Linie(Linie.Orientation.vrnl, mV, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vlnr, mV, linienListe[linienListe.Count - 1].End));
                    linienListe.Add(new Linie(Linie.Orientation.vonu, längeVertikaleBodenLinienY, linienListe[linienListe.Count - 1].End));
                }
            }
        }

        #endregion
    }
}
