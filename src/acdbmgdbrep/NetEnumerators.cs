/*
 * Exposes native boundary-representation traversers as .NET enumerators over complexes, shells,
 * faces, edges, vertices, loops, 2D elements and nodes. EnumeratorBase drives the native traverser
 * through Module1 calls and uses a before-first flag, so the first MoveNext reports the
 * traverser's starting position instead of stepping past it. Each sealed subclass reads the same
 * unmanaged pointer as its own traverser type. Its Current builds a fresh wrapper object, has the
 * native getter fill it, and passes the returned status to Interop.Check. The non-generic
 * IEnumeratorCurrent returns that typed Current, so IEnumerator and IEnumerator<T> callers see the
 * same objects.
 */
namespace Autodesk.AutoCAD.BoundaryRepresentation {
	/// <summary>
	/// Base class for all Brep-related enumerators.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrTraverser")
	]
	public abstract partial class EnumeratorBase : Autodesk.AutoCAD.Runtime.RXObject, System.Collections.IEnumerator {
		/// <summary>
		/// Reinterprets the wrapped unmanaged pointer as the base traverser type; because the
		/// method is not virtual, MoveNext, Reset, IsNull and BrepChanged here always use this
		/// version even when subclasses hide it with a more specific one.
		/// </summary>
		internal unsafe AcBrTraverser *GetImpObj() {
            return (AcBrTraverser *) this.UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Returns true if the enumerator is null
		/// </summary>
		public unsafe bool IsNull {
			// The U1 marshaling makes the managed bool travel as a single byte, matching a
			// one-byte native boolean rather than the default four-byte form.
			[return: System.Runtime.InteropServices.MarshalAs(
             System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				return Module1.acBrTraverserIsNull(this.GetImpObj());
			}
		}

		/// <summary>
		/// Returns true is the brep was chnaged
		/// </summary>
		public unsafe bool BrepChanged {
			[return: System.Runtime.InteropServices.MarshalAs(
             System.Runtime.InteropServices.UnmanagedType.U1)]
			get {
				return Module1.acBrTraverserBrepChanged(this.GetImpObj());
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(
		System.Runtime.InteropServices.UnmanagedType.U1)]
		public virtual unsafe bool MoveNext() {
            // The first call after construction or Reset does not advance, so the element the
            // native traverser starts on is reported first. With three elements, calls one to
            // three return true on elements one, two and three, and the fourth call advances past
            // the end and returns false. With no elements, the first call returns false
            // immediately.
            if (m_beforeFirst) {
                m_beforeFirst = false;
            }
            else {
                Module1.acBrTraverserNext(this.
                    GetImpObj());
            }
			// Success is simply the negation of the native done test, so no separate count or
			// index is kept on the managed side.
			return !Module1.acBrTraverserDone(this.GetImpObj());
		}

		public virtual unsafe void Reset() {
            // The flag is set again so that the next MoveNext reads the reset position instead of
            // skipping it; resetting only the native traverser would lose the first element.
            m_beforeFirst = true;
			Module1.acBrTraverserReset(this.GetImpObj());
		}
	}

	/// <summary>
	/// Enumerator for Complex entities of a Brep object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepComplexTraverser")
	]
	public sealed class BrepComplexEnumerator : EnumeratorBase,
        System.Collections.Generic.IEnumerator<Complex> {
		/// <summary>
		/// Serves the non-generic IEnumerator.Current by forwarding to the typed property, so every
		/// read through either interface allocates and fills a new wrapper.
		/// </summary>
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		/// <summary>
		/// Hides the base accessor with the same pointer typed as the complex traverser, which the
		/// complex getter needs as its first argument.
		/// </summary>
		internal unsafe AcBrBrepComplexTraverser *GetImpObj() {
            return (AcBrBrepComplexTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe Complex Current {
			get {
                // A new Complex is created on every read, so two reads at the same position yield
                // two distinct managed objects filled from the same native element.
                Complex value = new Complex();
                // The native getter writes into the new object's own implementation pointer, and
                // its status is passed to Interop.Check before the object is handed back.
                Interop.Check(Module1.acBrBrepComplexTraverserGetComplex(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Shell entities of a Brep object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepShellTraverser")
	]
	public sealed class BrepShellEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Shell> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		/// <summary>
		/// The typed pointer selects the shell traverser overload of the native getter used by
		/// Current below.
		/// </summary>
		internal unsafe AcBrBrepShellTraverser *GetImpObj() {
            return (AcBrBrepShellTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe Shell Current {
			get {
                // Yields Shell objects from the Brep-level traverser; ComplexShellEnumerator
                // yields the same type through a different native getter.
                Shell value = new Shell();
				Interop.Check(Module1.acBrBrepShellTraverserGetShell(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Face entities of a Brep object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepFaceTraverser")
	]
	public sealed class BrepFaceEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Face> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		/// <summary>
		/// Same unmanaged pointer as the base, viewed as a face traverser.
		/// </summary>
		internal unsafe AcBrBrepFaceTraverser *GetImpObj() {
            return (AcBrBrepFaceTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe Face Current {
			get {
                // Each read builds a fresh Face and asks the native face getter to fill it at the
                // current position.
                Face value = new Face();
				Interop.Check(Module1.acBrBrepFaceTraverserGetFace(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Edge entities of a Brep object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepEdgeTraverser")
	]
	public sealed class BrepEdgeEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Edge> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		/// <summary>
		/// Typed view needed by the Brep edge getter; MoveNext still moves through the base-typed
		/// pointer.
		/// </summary>
		internal unsafe AcBrBrepEdgeTraverser *GetImpObj() {
            return (AcBrBrepEdgeTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe Edge Current {
			get {
                // A new Edge per read; results are not cached, so repeated reads of Current repeat
                // the native call.
                Edge value = new Edge();
				Interop.Check(Module1.acBrBrepEdgeTraverserGetEdge(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Vertex entities of a Brep object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepVertexTraverser")
	]
	public sealed class BrepVertexEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Vertex> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrBrepVertexTraverser *GetImpObj() {
            return (AcBrBrepVertexTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe Vertex Current {
			get {
                // Fills a fresh Vertex from the Brep-level vertex traverser; LoopVertexEnumerator
                // yields the same type from a loop-level traverser.
                Vertex value = new Vertex();
				Interop.Check(Module1.acBrBrepVertexTraverserGetVertex(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Shell entities of a Complex.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrComplexShellTraverser")
	]
	public sealed class ComplexShellEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Shell> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		/// <summary>
		/// Views the pointer as the complex-to-shell traverser used by the getter below.
		/// </summary>
		internal unsafe AcBrComplexShellTraverser *GetImpObj() {
            return (AcBrComplexShellTraverser *) 
                this.UnmanagedObject.ToPointer();
		}

		public unsafe Shell Current {
			get {
                Shell value = new Shell();
				Interop.Check(Module1.acBrComplexShellTraverserGetShell(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Loop entities of an Edge object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrEdgeLoopTraverser")
	]
	public sealed class EdgeLoopEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<BoundaryLoop> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrEdgeLoopTraverser *GetImpObj() {
            return (AcBrEdgeLoopTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe BoundaryLoop Current {
			get {
                // Edge, face and vertex loop enumerators all return BoundaryLoop, each filled by
                // its own native getter.
                BoundaryLoop value = new BoundaryLoop();
				Interop.Check(Module1.acBrEdgeLoopTraverserGetLoop(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Node entities of a Element2d object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrElement2dNodeTraverser")
	]
	public sealed class Element2dNodeEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Node> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		/// <summary>
		/// Typed view for the node getter of a 2D element traverser.
		/// </summary>
		internal unsafe AcBrElement2dNodeTraverser *GetImpObj() {
            return (AcBrElement2dNodeTraverser *) 
                this.UnmanagedObject.ToPointer();
		}

		public unsafe Node Current {
			get {
                // Creates a Node per read and fills it through the element-to-node native getter,
                // checked like the other getters.
                Node value = new Node();
				Interop.Check(Module1.acBrElement2dNodeTraverserGetNode(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Loop entities of a Face object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrFaceLoopTraverser")
	]
	public sealed class FaceLoopEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<BoundaryLoop> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrFaceLoopTraverser *GetImpObj() {
            return (AcBrFaceLoopTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe BoundaryLoop Current {
			get {
                // Loops come from the face-level traverser here; the BoundaryLoop wrapper type is
                // the same one returned by the edge and vertex loop enumerators.
                BoundaryLoop value = new BoundaryLoop();
				Interop.Check(Module1.acBrFaceLoopTraverserGetLoop(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Edge entities of a Loop object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrLoopEdgeTraverser")
	]
	public sealed class LoopEdgeEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Edge> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrLoopEdgeTraverser *GetImpObj() {
            return (AcBrLoopEdgeTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe Edge Current {
			get {
                Edge value = new Edge();
				// Fills a fresh Edge from the loop-to-edge traverser at the current position.
				Interop.Check(Module1.acBrLoopEdgeTraverserGetEdge(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Vertex entities of a Loop object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrLoopVertexTraverser")
	]
	public sealed class LoopVertexEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Vertex> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrLoopVertexTraverser *GetImpObj() {
            return (AcBrLoopVertexTraverser *) 
                this.UnmanagedObject.ToPointer();
		}

		public unsafe Vertex Current {
			get {
                Vertex value = new Vertex();
				// Each read allocates a new Vertex filled by the loop-to-vertex native getter.
				Interop.Check(Module1.acBrLoopVertexTraverserGetVertex(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Element2d entities of a Mesh2d object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrMesh2dElement2dTraverser")
	]
	public sealed class Mesh2dElement2dEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Element2d> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrMesh2dElement2dTraverser *GetImpObj() {
            return (AcBrMesh2dElement2dTraverser *) 
                this.UnmanagedObject.ToPointer();
		}

		public unsafe Element2d Current {
			get {
                // Returns Element2d wrappers from the mesh traverser; these can in turn be walked
                // for nodes with Element2dNodeEnumerator.
                Element2d value = new Element2d();
				Interop.Check(Module1.acBrMesh2dElement2dTraverserGetElement2d(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Face entities of a Shell object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrShellFaceTraverser")
	]
	public sealed class ShellFaceEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Face> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrShellFaceTraverser *GetImpObj() {
            return (AcBrShellFaceTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe Face Current {
			get {
                Face value = new Face();
				// Faces come from the shell-to-face traverser; BrepFaceEnumerator returns the same
				// type through a Brep-level getter.
				Interop.Check(Module1.acBrShellFaceTraverserGetFace(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Loop entities of a Vertex object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrVertexLoopTraverser")
	]
	public sealed class VertexLoopEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<BoundaryLoop> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrVertexLoopTraverser *GetImpObj() {
            return (AcBrVertexLoopTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe BoundaryLoop Current {
			get {
                BoundaryLoop value = new BoundaryLoop();
				// Fills a fresh BoundaryLoop from the vertex-to-loop traverser, with the status
				// passed to Interop.Check.
				Interop.Check(Module1.acBrVertexLoopTraverserGetLoop(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}

	/// <summary>
	/// Enumerator for Edge entities of a Vertex object.
	/// </summary>
	[
	Autodesk.AutoCAD.Runtime.Wrapper("AcBrVertexEdgeTraverser")
	]
	public sealed class VertexEdgeEnumerator : EnumeratorBase, 
        System.Collections.Generic.IEnumerator<Edge> {
		protected sealed override object IEnumeratorCurrent {
			get {
                return this.Current;
			}
		}

		internal unsafe AcBrVertexEdgeTraverser *GetImpObj() {
            return (AcBrVertexEdgeTraverser *) this.UnmanagedObject.ToPointer();
		}

		public unsafe Edge Current {
			get {
                Edge value = new Edge();
				// Last of the typed getters: a new Edge per read, filled from the vertex-to-edge
				// traverser at the current position.
				Interop.Check(Module1.acBrVertexEdgeTraverserGetEdge(
                    this.GetImpObj(), value.GetImpObj()));
				return value;
			}
		}
	}
}
