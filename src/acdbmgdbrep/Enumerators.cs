using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
    #region BrepComplexEnumerator

    /// <summary>Enumerates over all the Complexes in a <code>Brep</code>.</summary>
    [Wrapper("AcBrBrepComplexTraverser")]
    public sealed class BrepComplexEnumerator : EnumeratorBase, IEnumerator<Complex>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            // The non-generic Current delegates to the typed getter, so it also allocates a new
            // Complex and can throw.
            get { return Current; }
        }

        /// <summary>
        /// Hides the base GetImpObj with the same pointer, typed as the traverser the native
        /// Current call needs.
        /// </summary>
        internal unsafe AcBrBrepComplexTraverser* GetImpObj()
        {
            return (AcBrBrepComplexTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the <code>Complex</code> currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the <code>Complex</code> class.</returns>
        public unsafe Complex Current
        {
            get
            {
                // A new Complex is created per read, so repeated reads of Current return distinct
                // objects.
                Complex c = new Complex();
                // The native call fills c's own native object and reports success as status zero.
                AcBr.ErrorStatus es = AcBr.acbrBrepComplexTraverserCurrent(GetImpObj(), c.GetImpObj());
                // Zero is success. The enum cast keeps the numeric code, so the thrown exception
                // carries the native status number unchanged.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return c;
            }
        }
    }

    #endregion

    #region BrepShellEnumerator

    /// <summary>Enumerates over all the Shells in a <code>Brep</code>.</summary>
    [Wrapper("AcBrBrepShellTraverser")]
    public sealed class BrepShellEnumerator : EnumeratorBase, IEnumerator<Shell>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
       protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrBrepShellTraverser* GetImpObj()
        {
            return (AcBrBrepShellTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Shell currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the Shell class.</returns>
        public unsafe Shell Current
        {
            get
            {
                // New Shell per read. ComplexShellEnumerator yields the same type from a Complex.
                Shell sh = new Shell();
                AcBr.ErrorStatus es = AcBr.acbrBrepShellTraverserCurrent(GetImpObj(), sh.GetImpObj());
                // A nonzero status throws, keeping its numeric code.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return sh;
            }
        }
    }

    #endregion

    #region BrepFaceEnumerator

    /// <summary>Enumerates over all the Faces in a <code>Brep</code>.</summary>
    [Wrapper("AcBrBrepFaceTraverser")]
    public sealed class BrepFaceEnumerator : EnumeratorBase, IEnumerator<Face>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrBrepFaceTraverser* GetImpObj()
        {
            return (AcBrBrepFaceTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Face currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the <code>Face</code> class.</returns>
        public unsafe Face Current
        {
            get
            {
                // New Face per read. ShellFaceEnumerator yields the same type through a
                // shell-level traverser.
                Face f = new Face();
                AcBr.ErrorStatus es = AcBr.acbrBrepFaceTraverserCurrent(GetImpObj(), f.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Face.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return f;
            }
        }
    }

    #endregion

    #region BrepEdgeEnumerator

    /// <summary>Enumerates over all the Edges in a <code>Brep</code>.</summary>
    [Wrapper("AcBrBrepEdgeTraverser")]
    public sealed class BrepEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrBrepEdgeTraverser* GetImpObj()
        {
            return (AcBrBrepEdgeTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Edge currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the Edge class.</returns>
        public unsafe Edge Current
        {
            get
            {
                // New Edge per read. Loop- and vertex-level enumerators yield the same type.
                Edge e = new Edge();
                AcBr.ErrorStatus es = AcBr.acbrBrepEdgeTraverserCurrent(GetImpObj(), e.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Edge.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return e;
            }
        }
    }

    #endregion

    #region BrepVertexEnumerator

    /// <summary>Enumerates over all the Vertices in a <code>Brep</code>.</summary>
    [Wrapper("AcBrBrepVertexTraverser")]
    public sealed class BrepVertexEnumerator : EnumeratorBase, IEnumerator<Vertex>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrBrepVertexTraverser* GetImpObj()
        {
            return (AcBrBrepVertexTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Vertex currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the Vertex class.</returns>
        public unsafe Vertex Current
        {
            get
            {
                // New Vertex per read, filled from the Brep-level traverser.
                Vertex v = new Vertex();
                AcBr.ErrorStatus es = AcBr.acbrBrepVertexTraverserCurrent(GetImpObj(), v.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Vertex.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return v;
            }
        }
    }

    #endregion

    #region ComplexShellEnumerator

    /// <summary>Enumerates over Shells in a <code>Complex</code>.</summary>
    [Wrapper("AcBrComplexShellTraverser")]
    public sealed class ComplexShellEnumerator : EnumeratorBase, IEnumerator<Shell>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrComplexShellTraverser* GetImpObj()
        {
            return (AcBrComplexShellTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the <code>Shell</code> currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the <code>Shell</code> class.</returns>
        public unsafe Shell Current
        {
            get
            {
                // Same Shell type as BrepShellEnumerator, but filled by the complex-level
                // traverser.
                Shell s = new Shell();
                AcBr.ErrorStatus es = AcBr.acbrComplexShellTraverserCurrent(GetImpObj(), s.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Shell.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return s;
            }
        }
    }

    #endregion

    #region EdgeLoopEnumerator

    /// <summary>Enumerates over BoundaryLoops in an <code>Edge</code>.</summary>
    [Wrapper("AcBrEdgeLoopTraverser")]
    public sealed class EdgeLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrEdgeLoopTraverser* GetImpObj()
        {
            return (AcBrEdgeLoopTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the BoundaryLoop currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the BoundaryLoop class.</returns>
        public unsafe BoundaryLoop Current
        {
            get
            {
                // BoundaryLoop is the managed element type. The native call receives its AcBrLoop
                // pointer.
                BoundaryLoop l = new BoundaryLoop();
                AcBr.ErrorStatus es = AcBr.acbrEdgeLoopTraverserCurrent(GetImpObj(), l.GetImpObj());
                // A nonzero status throws rather than returning an unfilled loop.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return l;
            }
        }
    }

    #endregion

    #region Element2dNodeEnumerator

    /// <summary>Enumerates over the Nodes in an Element2d.</summary>
    [Wrapper("AcBrElement2dNodeTraverser")]
    public sealed class Element2dNodeEnumerator : EnumeratorBase, IEnumerator<Node>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrElement2dNodeTraverser* GetImpObj()
        {
            return (AcBrElement2dNodeTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Node currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the Node class.</returns>
        public unsafe Node Current
        {
            get
            {
                // New Node per read, filled from the Element2d-level traverser.
                Node n = new Node();
                AcBr.ErrorStatus es = AcBr.acbrElement2dNodeTraverserCurrent(GetImpObj(), n.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Node.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return n;
            }
        }
    }

    #endregion

    #region FaceLoopEnumerator

    /// <summary>Enumerates over the BoundaryLoops in a <code>Face</code>.</summary>
    [Wrapper("AcBrFaceLoopTraverser")]
    public sealed class FaceLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrFaceLoopTraverser* GetImpObj()
        {
            return (AcBrFaceLoopTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the BoundaryLoop currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the BoundaryLoop class.</returns>
        public unsafe BoundaryLoop Current
        {
            get
            {
                // New BoundaryLoop per read, filled from the face-level traverser.
                BoundaryLoop l = new BoundaryLoop();
                AcBr.ErrorStatus es = AcBr.acbrFaceLoopTraverserCurrent(GetImpObj(), l.GetImpObj());
                // A nonzero status throws rather than returning an unfilled loop.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return l;
            }
        }
    }

    #endregion

    #region LoopEdgeEnumerator

    /// <summary>Enumerates over the Edges in an Loop.</summary>
    [Wrapper("AcBrLoopEdgeTraverser")]
    public sealed class LoopEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrLoopEdgeTraverser* GetImpObj()
        {
            return (AcBrLoopEdgeTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Edge currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the <code>Edge</code> class.</returns>
        public unsafe Edge Current
        {
            get
            {
                // New Edge per read, filled from the loop-level traverser.
                Edge e = new Edge();
                AcBr.ErrorStatus es = AcBr.acbrLoopEdgeTraverserCurrent(GetImpObj(), e.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Edge.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return e;
            }
        }
    }

    #endregion

    #region LoopVertexEnumerator

    /// <summary>Enumerates over the Vertices in a <code>Loop</code>.</summary>
    [Wrapper("AcBrLoopVertexTraverser")]
    public sealed class LoopVertexEnumerator : EnumeratorBase, IEnumerator<Vertex>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrLoopVertexTraverser* GetImpObj()
        {
            return (AcBrLoopVertexTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the <code>Vertex</code> currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the <code>Vertex</code> class.</returns>
        public unsafe Vertex Current
        {
            get
            {
                // New Vertex per read, filled from the loop-level traverser.
                Vertex v = new Vertex();
                AcBr.ErrorStatus es = AcBr.acbrLoopVertexTraverserCurrent(GetImpObj(), v.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Vertex.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return v;
            }
        }
    }

    #endregion

    #region Mesh2dElement2dEnumerator

    /// <summary>Enumerates over the elements in a Mesh2d.</summary>
    [Wrapper("AcBrMesh2dElement2dTraverser")]
    public sealed class Mesh2dElement2dEnumerator : EnumeratorBase, IEnumerator<Element2d>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrMesh2dElement2dTraverser* GetImpObj()
        {
            return (AcBrMesh2dElement2dTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Element2d currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the Element2d class.</returns>
        public unsafe Element2d Current
        {
            get
            {
                // New Element2d per read, filled from the Mesh2d-level traverser.
                Element2d e = new Element2d();
                AcBr.ErrorStatus es = AcBr.acbrMesh2dElement2dTraverserCurrent(GetImpObj(), e.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Element2d.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return e;
            }
        }
    }

    #endregion

    #region ShellFaceEnumerator

    /// <summary>Enumerates over the Faces in a Shell.</summary>
    [Wrapper("AcBrShellFaceTraverser")]
    public sealed class ShellFaceEnumerator : EnumeratorBase, IEnumerator<Face>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrShellFaceTraverser* GetImpObj()
        {
            return (AcBrShellFaceTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Face currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the <code>Face</code> class.</returns>
        public unsafe Face Current
        {
            get
            {
                // Same Face type as BrepFaceEnumerator, but filled by the shell-level traverser.
                Face f = new Face();
                AcBr.ErrorStatus es = AcBr.acbrShellFaceTraverserCurrent(GetImpObj(), f.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Face.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return f;
            }
        }
    }

    #endregion

    #region VertexLoopEnumerator

    /// <summary>Enumerates over the BoundaryLoops in a Vertex.</summary>
    [Wrapper("AcBrVertexLoopTraverser")]
    public sealed class VertexLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrVertexLoopTraverser* GetImpObj()
        {
            return (AcBrVertexLoopTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Loop currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the Loop class.</returns>
       public unsafe BoundaryLoop Current
        {
            get
            {
                // New BoundaryLoop per read, filled from the vertex-level traverser.
                BoundaryLoop l = new BoundaryLoop();
                AcBr.ErrorStatus es = AcBr.acbrVertexLoopTraverserCurrent(GetImpObj(), l.GetImpObj());
                // A nonzero status throws rather than returning an unfilled loop.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return l;
            }
        }
    }

    #endregion

    #region VertexEdgeEnumerator

    /// <summary>Enumerates over the Edges in a Vertex.</summary>
    [Wrapper("AcBrVertexEdgeTraverser")]
    public sealed class VertexEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
    {
        /// <summary>Untyped version of <code>Current</code>.</summary>
        protected override sealed object IEnumeratorCurrent
        {
            get { return Current; }
        }

        internal unsafe AcBrVertexEdgeTraverser* GetImpObj()
        {
            return (AcBrVertexEdgeTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns the Edge currently pointed-to by the enumerator.</summary>
        /// <returns>A new instance of the <code>Edge</code> class.</returns>
        public unsafe Edge Current
        {
            get
            {
                // New Edge per read, filled from the vertex-level traverser.
                Edge e = new Edge();
                AcBr.ErrorStatus es = AcBr.acbrVertexEdgeTraverserCurrent(GetImpObj(), e.GetImpObj());
                // A nonzero status throws rather than returning an unfilled Edge.
                if(es != 0)
                    throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)es);
                return e;
            }
        }
    }

#endregion
}
