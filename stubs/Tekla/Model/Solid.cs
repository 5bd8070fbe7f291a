// Stands in for the CAD host's API (Tekla.Structures.Model.Solid): the host is a CAD program that is
// not on these machines and is not rebuilt. A part's body as faces held in global positions; every
// position read from it is in the current work plane at the time of reading.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Solid
    {
        public enum SolidCreationTypeEnum { NORMAL, RAW, HIGH_ACCURACY }

        private readonly List<List<Point>> faces;

        internal Solid(List<List<Point>> globalFaces) { faces = globalFaces; }

        /// <summary>The low corner of the axis-aligned box of the body's vertices in the current plane.</summary>
        public Point MinimumPoint { get { return Extreme(-1); } }

        /// <summary>The high corner of the axis-aligned box of the body's vertices in the current plane.</summary>
        public Point MaximumPoint { get { return Extreme(1); } }

        /// <summary>Each face of the body as one closed loop (fresh points, current plane, first point not repeated).</summary>
        internal List<List<Point>> FaceLoops()
        {
            var result = new List<List<Point>>();
            foreach (List<Point> face in faces)
            {
                var loop = new List<Point>();
                foreach (Point p in face) loop.Add(Model.ToLocal(p));
                result.Add(loop);
            }
            return result;
        }

        private Point Extreme(int sign)
        {
            Point r = null;
            foreach (List<Point> face in FaceLoops())
                foreach (Point p in face)
                {
                    if (r == null) { r = p; continue; }
                    if (sign * (p.X - r.X) > 0) r.X = p.X;
                    if (sign * (p.Y - r.Y) > 0) r.Y = p.Y;
                    if (sign * (p.Z - r.Z) > 0) r.Z = p.Z;
                }
            return r ?? new Point();
        }
    }
}
