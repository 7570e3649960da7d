// Stand-in for PerpetuumSoft.Framework.Drawing (PerpetuumSoft report engine): a pair of lengths and the
// units Report converts between. The stand-in's internal unit is 1/300 inch.
namespace PerpetuumSoft.Framework.Drawing
{
    public enum Unit
    {
        Centimeter,
        InternalUnit
    }

    public struct Vector
    {
        private readonly double x;
        private readonly double y;

        public Vector(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public double X
        {
            get { return x; }
        }

        public double Y
        {
            get { return y; }
        }

        public Vector ConvertUnits(Unit from, Unit to)
        {
            double k = InchesPer(from) / InchesPer(to);
            return new Vector(x * k, y * k);
        }

        private static double InchesPer(Unit unit)
        {
            switch (unit)
            {
                case Unit.Centimeter:
                    return 1 / 2.54;
                default:
                    return 1 / 300.0;
            }
        }
    }
}
