// Replaces cs_net_lib.SetPlane of the vendor helper library: a stack of work planes over the model's
// work-plane handler, with registered points that keep their global place (they are transformed in
// place whenever the plane changes). Written from its callers in src/.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace cs_net_lib
{
    public class SetPlane
    {
        private readonly WorkPlaneHandler handler;
        private readonly Stack<TransformationPlane> saved = new Stack<TransformationPlane>();
        private readonly List<Point> points = new List<Point>();

        public SetPlane(Model model)
        {
            handler = model.GetWorkPlaneHandler();
        }

        /// <summary>Registers a point, given in the current plane; it keeps its global place from now on.</summary>
        public void Add(Point point)
        {
            if (point != null && !points.Exists(q => ReferenceEquals(q, point)))
                points.Add(point);
        }

        public void Add(Point[] points)
        {
            foreach (Point p in points)
                Add(p);
        }

        public void Add(List<Point> points)
        {
            foreach (Point p in points)
                Add(p);
        }

        /// <summary>Makes the given system (in current-plane coordinates) the current plane.</summary>
        public void Begin(CoordinateSystem coordinateSystem)
        {
            Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
        }

        /// <summary>
        /// Saves the current plane and makes the one at origin with these axes (given in the current
        /// plane's coordinates) current; the registered points are moved into it.
        /// </summary>
        public void Begin(Point origin, Vector xAxis, Vector yAxis)
        {
            TransformationPlane current = handler.GetCurrentTransformationPlane();
            Matrix toGlobal = current.TransformationMatrixToGlobal;
            // Read before any registered point (the origin may be one) is moved.
            Point o = toGlobal.Transform(origin);
            Point x = toGlobal.Transform(new Point(origin.X + xAxis.X, origin.Y + xAxis.Y, origin.Z + xAxis.Z));
            Point y = toGlobal.Transform(new Point(origin.X + yAxis.X, origin.Y + yAxis.Y, origin.Z + yAxis.Z));
            TransformationPlane plane = new TransformationPlane(o,
                new Vector(x.X - o.X, x.Y - o.Y, x.Z - o.Z), new Vector(y.X - o.X, y.Y - o.Y, y.Z - o.Z));

            saved.Push(current);
            handler.SetCurrentTransformationPlane(plane);
            Move(toGlobal, plane.TransformationMatrixToLocal);
        }

        /// <summary>Restores the plane saved by the last Begin and moves the registered points back; does nothing when no Begin is open.</summary>
        public void End()
        {
            if (saved.Count == 0)
                return;
            TransformationPlane current = handler.GetCurrentTransformationPlane();
            TransformationPlane previous = saved.Pop();
            handler.SetCurrentTransformationPlane(previous);
            Move(current.TransformationMatrixToGlobal, previous.TransformationMatrixToLocal);
        }

        private void Move(Matrix toGlobal, Matrix toLocal)
        {
            foreach (Point p in points)
                Geo.CopyPointPosition(p, toLocal.Transform(toGlobal.Transform(p)));
        }
    }
}
