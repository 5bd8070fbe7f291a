// Stands in for the CAD host's API (Tekla.Structures.Model): the host is a CAD program that is not
// on these machines and is not rebuilt. One in-memory model shared by every Model instance: objects
// are stored with global positions; what is handed in or read out is in the current work plane.
using System;
using System.Collections.Generic;
using System.IO;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Model
    {
        // The shared store: id -> stored copy (global positions), in insertion order of ids.
        internal static readonly SortedDictionary<int, ModelObject> Store = new SortedDictionary<int, ModelObject>();
        internal static int LastId;
        internal static TransformationPlane CurrentPlane = new TransformationPlane();

        /// <summary>Stand-in only: empties the model, resets the work plane to global and the ids.</summary>
        public static void Clear()
        {
            Store.Clear();
            LastId = 0;
            CurrentPlane = new TransformationPlane();
        }

        public WorkPlaneHandler GetWorkPlaneHandler() { return new WorkPlaneHandler(); }

        public ModelInfo GetInfo() { return new ModelInfo(); }

        public ModelObjectSelector GetModelObjectSelector() { return new ModelObjectSelector(); }

        /// <summary>A fresh copy of the stored object, positions in the current plane; null if there is none.</summary>
        public ModelObject SelectModelObject(Identifier id)
        {
            if (id == null) return null;
            return Read(id.ID);
        }

        internal static ModelObject Read(int id)
        {
            ModelObject stored;
            if (!Store.TryGetValue(id, out stored)) return null;
            var copy = stored.Clone();
            copy.Transform(CurrentPlane.TransformationMatrixToLocal);
            return copy;
        }

        internal static Point ToGlobal(Point p) { return CurrentPlane.TransformationMatrixToGlobal.Transform(p); }
        internal static Point ToLocal(Point p) { return CurrentPlane.TransformationMatrixToLocal.Transform(p); }
    }

    public class ModelInfo
    {
        /// <summary>The model folder: environment variable MODEL_PATH, else the current folder.</summary>
        public string ModelPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("MODEL_PATH");
                return string.IsNullOrEmpty(path) ? Directory.GetCurrentDirectory() : path;
            }
        }
    }

    public class ModelObjectSelector
    {
        public ModelObjectEnumerator GetAllObjects()
        {
            var list = new List<ModelObject>();
            foreach (int id in new List<int>(Model.Store.Keys)) list.Add(Model.Read(id));
            return new ModelObjectEnumerator(list);
        }
    }

    public class WorkPlaneHandler
    {
        public TransformationPlane GetCurrentTransformationPlane() { return Model.CurrentPlane; }

        public bool SetCurrentTransformationPlane(TransformationPlane plane)
        {
            if (plane == null) return false;
            Model.CurrentPlane = plane;
            return true;
        }
    }

    public class TransformationPlane
    {
        private readonly CoordinateSystem cs;

        public TransformationPlane() : this(new CoordinateSystem()) { }
        public TransformationPlane(CoordinateSystem coordinateSystem)
            : this(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY) { }
        public TransformationPlane(Point origin, Vector xAxis, Vector yAxis)
        {
            cs = new CoordinateSystem(origin, xAxis, yAxis);
        }

        /// <summary>Maps positions in this plane to global positions.</summary>
        public Matrix TransformationMatrixToGlobal { get { return MatrixFactory.FromCoordinateSystem(cs); } }
        /// <summary>Maps global positions to positions in this plane.</summary>
        public Matrix TransformationMatrixToLocal { get { return MatrixFactory.ToCoordinateSystem(cs); } }
    }

    public class ModelObjectEnumerator : System.Collections.IEnumerator, System.Collections.IEnumerable
    {
        private readonly List<ModelObject> items;
        private int index = -1;

        internal ModelObjectEnumerator(List<ModelObject> items) { this.items = items; }

        public ModelObject Current { get { return index >= 0 && index < items.Count ? items[index] : null; } }
        object System.Collections.IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { index++; return index < items.Count; }
        public void Reset() { index = -1; }
        public int GetSize() { return items.Count; }
        public System.Collections.IEnumerator GetEnumerator() { return this; }
    }
}
