// Stands in for the CAD host's API (Tekla.Structures.Model): the host is a CAD program that is not
// on these machines and is not rebuilt. The base of every model object: identity, storage in the
// shared in-memory model (global positions), user properties.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Identifier
    {
        public int ID;

        public Identifier() { }
        public Identifier(int id) { ID = id; }

        public bool IsValid() { return ID > 0; }
    }

    public abstract class ModelObject
    {
        public Identifier Identifier { get; set; }

        private Dictionary<string, object> userProperties = new Dictionary<string, object>();

        protected ModelObject() { Identifier = new Identifier(); }

        /// <summary>Stores a copy with global positions under a fresh id (also when this object had one).</summary>
        public virtual bool Insert()
        {
            var copy = Clone();
            copy.Transform(Model.CurrentPlane.TransformationMatrixToGlobal);
            Identifier = new Identifier(++Model.LastId);
            copy.Identifier = new Identifier(Identifier.ID);
            Model.Store[Identifier.ID] = copy;
            return true;
        }

        /// <summary>Re-reads the stored object into this one (positions in the current plane).</summary>
        public virtual bool Select()
        {
            ModelObject stored;
            if (Identifier == null || !Model.Store.TryGetValue(Identifier.ID, out stored)) return false;
            if (!GetType().IsAssignableFrom(stored.GetType())) return false;
            CopyFrom(stored);
            Transform(Model.CurrentPlane.TransformationMatrixToLocal);
            return true;
        }

        /// <summary>Replaces the stored object by this one (positions taken as in the current plane).</summary>
        public virtual bool Modify()
        {
            if (Identifier == null || !Model.Store.ContainsKey(Identifier.ID)) return false;
            var copy = Clone();
            copy.Transform(Model.CurrentPlane.TransformationMatrixToGlobal);
            Model.Store[Identifier.ID] = copy;
            return true;
        }

        /// <summary>Removes the object and what hangs on it (its booleans and reinforcement).</summary>
        public virtual bool Delete()
        {
            if (Identifier == null || !Model.Store.Remove(Identifier.ID)) return false;
            foreach (var pair in new List<KeyValuePair<int, ModelObject>>(Model.Store))
                if (pair.Value.StoredFatherId == Identifier.ID) Model.Store.Remove(pair.Key);
            return true;
        }

        public bool SetUserProperty(string name, string value) { return SetUserPropertyValue(name, value); }
        public bool SetUserProperty(string name, int value) { return SetUserPropertyValue(name, value); }
        public bool SetUserProperty(string name, double value) { return SetUserPropertyValue(name, value); }

        public bool GetUserProperty(string name, ref string value)
        {
            object v; if (!TryGetUserProperty(name, out v) || !(v is string)) return false;
            value = (string)v; return true;
        }
        public bool GetUserProperty(string name, ref int value)
        {
            object v; if (!TryGetUserProperty(name, out v) || !(v is int)) return false;
            value = (int)v; return true;
        }
        public bool GetUserProperty(string name, ref double value)
        {
            object v; if (!TryGetUserProperty(name, out v) || !(v is double || v is int)) return false;
            value = Convert.ToDouble(v); return true;
        }

        private bool SetUserPropertyValue(string name, object value)
        {
            userProperties[name] = value;
            ModelObject stored;
            if (Identifier != null && Model.Store.TryGetValue(Identifier.ID, out stored) && stored != this)
                stored.userProperties[name] = value;
            return true;
        }

        private bool TryGetUserProperty(string name, out object value)
        {
            ModelObject stored;
            if (Identifier != null && Model.Store.TryGetValue(Identifier.ID, out stored))
                return stored.userProperties.TryGetValue(name, out value);
            return userProperties.TryGetValue(name, out value);
        }

        // The id of the object this one hangs on (booleans, reinforcement), fixed when stored.
        internal virtual int StoredFatherId { get { return 0; } }

        /// <summary>A deep copy (fresh points) of this object.</summary>
        internal ModelObject Clone()
        {
            var copy = (ModelObject)Activator.CreateInstance(GetType());
            copy.CopyFrom(this);
            return copy;
        }

        /// <summary>Copies every value of the other object into this one (fresh points).</summary>
        internal virtual void CopyFrom(ModelObject other)
        {
            Identifier = new Identifier(other.Identifier.ID);
            userProperties = new Dictionary<string, object>(other.userProperties);
        }

        /// <summary>Moves every position of this object through the matrix.</summary>
        internal virtual void Transform(Matrix matrix) { }

        internal static void TransformInPlace(Point p, Matrix matrix)
        {
            if (p == null) return;
            Point t = matrix.Transform(p);
            p.X = t.X; p.Y = t.Y; p.Z = t.Z;
        }
    }
}
