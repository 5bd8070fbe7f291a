// Stands in for the CAD host's API (Tekla.Structures.Model): the host is a CAD program that is not
// on these machines and is not rebuilt. Booleans (cuts) hang on their father part; the father's
// GetBooleans() reads them back. The body of a part ignores its cuts.
using System;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class Boolean : ModelObject
    {
        public ModelObject Father;

        private int fatherId;

        internal override int StoredFatherId { get { return fatherId; } }

        /// <summary>Stored only on a father that is in the model.</summary>
        public override bool Insert()
        {
            if (Father == null || Father.Identifier == null || !Model.Store.ContainsKey(Father.Identifier.ID)) return false;
            return base.Insert();
        }

        internal override void CopyFrom(ModelObject other)
        {
            base.CopyFrom(other);
            Father = ((Boolean)other).Father;
            fatherId = Father != null && Father.Identifier != null ? Father.Identifier.ID : 0;
        }
    }

    /// <summary>A cut by a part: OperativePart is the cutting part itself (a copy is kept with the cut).</summary>
    public class BooleanPart : Boolean
    {
        public Part OperativePart;

        public override bool Insert()
        {
            if (OperativePart == null) return false;
            return base.Insert();
        }

        internal override void CopyFrom(ModelObject other)
        {
            base.CopyFrom(other);
            Part op = ((BooleanPart)other).OperativePart;
            OperativePart = op == null ? null : (Part)op.Clone();
        }

        internal override void Transform(Matrix matrix)
        {
            if (OperativePart != null) OperativePart.Transform(matrix);
        }
    }
}
