namespace Kästli
{
    /// <summary>
    /// Point with double coordinates, used for the start and end of a Linie.
    /// </summary>
    public struct PointD
    {
        private double x;
        private double y;
        public double X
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
        public double Y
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
        public PointD(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
