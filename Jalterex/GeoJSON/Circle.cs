/*
 * Models a circle geometry as a center Point and a radius, both readable and writable, and reports
 * its type as "Circle". The parameterless constructor starts with a new Point and a radius of
 * zero, while the other constructor stores the given center reference as is, null included.
 */
namespace Jalterex.GeoJSON
{
    public class Circle : GeoJsonObj, ICircle, IGeometryObj
    {
        private Point center;
        private double radius;

        public Circle()
        {
            center = new Point();
        }

        public Circle(Point center, double radius)
        {
            this.center = center;
            this.radius = radius;
        }

        public override string type
        {
            get { return "Circle"; }
        }

        #region ICircle Members
        public Point Center
        {
            get
            {
                return center;
            }
            set
            {
                center = value;
            }
        }

        public double Radius
        {
            get
            {
                return radius;
            }

            set
            {
                radius = value;
            }
        }
        #endregion
    }
}
