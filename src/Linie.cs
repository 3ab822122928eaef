/*
 * Models one straight segment running parallel to an axis, given by a start point, one of four
 * directions and a length. It can write that segment as a DXF LINE entity. End is derived from the
 * start, direction and length whenever Länge is assigned, which lets Boden and Front chain
 * segments by feeding each End in as the next start.
 */
using System;
using System.Globalization;

namespace Kästli
{
    public class Linie
    {
        private double länge;
        private PointD begin;
        private PointD end;
        private Orientation richtung;
        /// <summary>
        /// vlnr adds the length to X and vrnl subtracts it. vuno adds the length to Y and vonu
        /// subtracts it.
        /// </summary>
        public enum Orientation
        {
            vlnr,
            vrnl,
            vuno,
            vonu
        }
        public PointD Begin
        {
            get
            {
                return begin;
            }
            // Assigning Begin alone leaves End where it was. End moves only when Länge is
            // assigned.
            set
            {
                begin = value;
            }
        }
        public PointD End
        {
            get
            {
                return end;
            }
            set
            {
                end = value;
            }
        }
        public double Länge
        {
            get
            {
                return länge;
            }
            // Each assignment recomputes End from the current begin and richtung.
            set
            {
                länge = value;
                end = BerechneEndPunkt();
            }
        }
        public Orientation Richtung
        {
            get
            {
                return richtung;
            }
            // Only the direction is stored. End is not moved until Länge is set again.
            set
            {
                richtung = value;
            }
        }
        public Linie(Orientation richtung, double länge, PointD startPunkt)
        {
            this.richtung = richtung;
            begin = startPunkt;
            // This must come after richtung and begin are set, because the Länge setter reads both
            // to derive End.
            Länge = länge;
        }
        /// <summary>
        /// For example, begin (10,10) with vonu and length 10 gives (10,0). A negative length
        /// points the other way. A value outside the four enum members returns (0,0).
        /// </summary>
        private PointD BerechneEndPunkt()
        {
            PointD rückgabe = new PointD(0, 0);
            switch (richtung)
            {
                case Orientation.vlnr:
                    rückgabe.X = begin.X + länge;
                    rückgabe.Y = begin.Y;
                    break;
                case Orientation.vrnl:
                    rückgabe.X = begin.X - länge;
                    rückgabe.Y = begin.Y;
                    break;
                case Orientation.vuno:
                    rückgabe.X = begin.X;
                    rückgabe.Y = begin.Y + länge;
                    break;
                case Orientation.vonu:
                    rückgabe.X = begin.X;
                    rückgabe.Y = begin.Y - länge;
                    break;
                default:
                    break;
            }
            return rückgabe;
        }

        public override string ToString()
        {
            // The numbers use the current culture, so the decimal separator may differ from ToDXF.
            return "X1=" + begin.X + ", Y1=" + begin.Y + ", X2=" + end.X + ", Y2=" + end.Y;
        }
        public string ToDXF()
        {
            // Emits group 0 LINE with 10/20/30 as the start x/y/z and 11/21/31 as the end, with z
            // fixed at 0.0. InvariantCulture keeps the decimal point as a dot. No newline follows
            // the last value, so the caller must separate entities.
            return "  0" + Environment.NewLine + "LINE" + Environment.NewLine + " 10" + Environment.NewLine + begin.X.ToString(CultureInfo.InvariantCulture)
                + Environment.NewLine + " 20" + Environment.NewLine + begin.Y.ToString(CultureInfo.InvariantCulture) + Environment.NewLine + " 30" + Environment.NewLine + "0.0"
                + Environment.NewLine + " 11" + Environment.NewLine + end.X.ToString(CultureInfo.InvariantCulture) + Environment.NewLine + " 21" + Environment.NewLine + end.Y.ToString(CultureInfo.InvariantCulture) + Environment.NewLine + " 31" + Environment.NewLine + "0.0";
        }
    }
}
