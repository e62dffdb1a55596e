/*
 * Wraps native boundary-representation objects (brep, complex, shell, face, loop, edge, vertex)
 * and mesh objects (node, 2D element, mesh) in managed classes that keep the native address in
 * their base wrapper. Each GetImpObj reinterprets that address as the matching native type.
 * Properties pass it to AcBrNative calls and turn any status other than Success into this
 * namespace's Exception. Navigation getters first build an empty result wrapper, then let the
 * native call fill it in place. Each collection stores an owner and an optional start element and
 * hands both to a fresh enumerator, so the traversal itself happens in the enumerator types.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
	/// <summary>
	/// Abstract root of the topology wrappers. Each subclass declares its own GetImpObj, which
	/// hides this one and returns a narrower pointer type. The queries here always use this
	/// non-virtual version, so they pass the AcBrEntity view of the address.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrEntity")]
	public abstract class BrepEntity : Autodesk.AutoCAD.Runtime.RXObject
	{
		/// <summary>
		/// The KeepAlive here covers only the read of UnmanagedObject. Callers that then use the
		/// returned pointer call GC.KeepAlive(this) again after their native call, so the wrapper
		/// cannot be collected while native code still uses its address.
		/// </summary>
		internal unsafe AcBrEntity* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrEntity*)ptr;
		}
		
        /// <summary>
        /// Wraps an existing native address and forwards autoDelete unchanged to the RXObject base.
        /// </summary>
        internal BrepEntity(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// The U1 marshaling attribute on the getter's return describes the bool as one byte for
		/// native interop; managed callers see an ordinary bool.
		/// </summary>
		public unsafe bool IsNull
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
			{
				// The call is non-virtual, so even on a Face or Edge instance this uses
				// BrepEntity.GetImpObj and hands native code the base-typed pointer.
				bool result =  AcBrNative.acbr_entity_isnull(this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		
		/// <summary>
		/// Returns the native result directly as a bool. Unlike the getters below, nothing here
		/// inspects a status or throws.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool CheckEntity()
		{
			bool result =  AcBrNative.acbr_entity_check(this.GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		
		public unsafe Autodesk.AutoCAD.Geometry.BoundBlock3d BoundBlock
		{
			get
			{
				AcBr.ErrorStatus es;
				
				// The result is built first so the native call can write the box straight into its
				// storage, through the address taken from its UnmanagedObject. No copy back is
				// needed.
				Autodesk.AutoCAD.Geometry.BoundBlock3d result = new Autodesk.AutoCAD.Geometry.BoundBlock3d();
				AcBrEntity* impObj = GetImpObj();
				AcGeBoundBlock3d* ptr = (AcGeBoundBlock3d*) result.UnmanagedObject.ToPointer();
				es = AcBrNative.acbr_entity_get_boundblock(impObj, ptr);
				// Any non-Success status throws before KeepAlive runs, and the partly filled
				// result is dropped. The cast maps the native enum to the public ErrorStatus by
				// underlying value; for example, native value 3 becomes public value 3.
				if (es != AcBr.ErrorStatus.Success)
				{
					throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)es);
				}
				// This sits after the native call so the wrapper stays reachable for as long as
				// impObj is in use.
				GC.KeepAlive(this);return result;
			}
		}
		
		public unsafe Autodesk.AutoCAD.BoundaryRepresentation.Brep Brep
		{
			get
			{
				AcBr.ErrorStatus es;
				
				// A fresh Brep supplies its own native object via acbr_brep_new, and
				// acbr_entity_get_brep then fills that object from this entity.
				Brep result = new Brep();
				AcBrEntity* impObj = GetImpObj();
				AcBrBrep* ptr = result.GetImpObj();
				es = AcBrNative.acbr_entity_get_brep(impObj, ptr);
				if (es != AcBr.ErrorStatus.Success)
				{
					throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)es);
				}
				GC.KeepAlive(this);return result;
			}
		}
		
		public unsafe bool IsBrepChanged
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
			{
				// Reports the native flag directly; nothing here caches or resets it.
				bool result =  AcBrNative.acbr_entity_isbrepchanged(this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		
		/// <summary>
		/// Returns RXObject's hash unchanged.
		/// </summary>
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	
	/// <summary>
	/// A concrete subclass that adds nothing, so a BrepEntity can be instantiated around an
	/// existing native address without picking a topology type. Its constructor is protected
	/// internal.
	/// </summary>
	internal class ImpBrepEntity : BrepEntity
	{
		protected internal ImpBrepEntity(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
	}

	/// <summary>
	/// Holds only the loop and an optional start edge. No native call happens here; all traversal
	/// is left to LoopEdgeEnumerator.
	/// </summary>
	public sealed class LoopEdgeCollection : System.Collections.Generic.IEnumerable<Edge>
	{
		private BoundaryLoop m_loop;
		
		private Edge m_edge;
		
		/// <summary>
		/// Both explicit interface versions forward to the public GetEnumerator. A foreach over the
		/// concrete type binds to the typed enumerator, while callers holding IEnumerable get the
		/// same enumerator through its interface.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Edge> System.Collections.Generic.IEnumerable<Edge>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		/// <summary>
		/// Internal. In this code it is created by BoundaryLoop.Edges with a null edge and by
		/// GetEdgesStartingFrom with the caller's edge.
		/// </summary>
		internal LoopEdgeCollection(BoundaryLoop loop, Edge edge)
		{
			m_loop = loop;
			m_edge = edge;
		}
		
		/// <summary>
		/// Returns a new enumerator on each call, built from the same loop and start, so two
		/// foreach loops never share a position.
		/// </summary>
		public LoopEdgeEnumerator GetEnumerator()
		{
			return new LoopEdgeEnumerator(m_loop, m_edge);
		}
	}

	
	/// <summary>
	/// Same shape as LoopEdgeCollection, for vertices: it stores the loop and an optional start
	/// vertex for LoopVertexEnumerator.
	/// </summary>
	public sealed class LoopVertexCollection : System.Collections.Generic.IEnumerable<Vertex>
	{
		private BoundaryLoop m_loop;
		
		private Vertex m_vertex;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Vertex> System.Collections.Generic.IEnumerable<Vertex>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal LoopVertexCollection(BoundaryLoop loop, Vertex vertex)
		{
			m_loop = loop;
			m_vertex = vertex;
		}
		
		public LoopVertexEnumerator GetEnumerator()
		{
			return new LoopVertexEnumerator(m_loop, m_vertex);
		}
	}

	
	/// <summary>
	/// Wrapper for a native loop. Its GetImpObj hides the base one, so members here pass AcBrLoop
	/// pointers while inherited members still pass the AcBrEntity view of the same address.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrLoop")]
	public sealed class BoundaryLoop : BrepEntity
	{
		internal BoundaryLoop(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Allocates a new native loop with acbr_loop_new and marks the wrapper autoDelete true.
		/// </summary>
		public unsafe BoundaryLoop() : base(new IntPtr(AcBrNative.acbr_loop_new()), true)
		{
		}
		
		internal unsafe AcBrLoop* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrLoop*)ptr;
		}
		
		public unsafe Autodesk.AutoCAD.BoundaryRepresentation.Face Face
		{
			get
			{
				AcBr.ErrorStatus es;
				
				// An empty Face is allocated first so acbr_loop_get_face has a native object to
				// fill. If the call fails, the throw leaves that Face for the collector.
				Face result = new Face();
				AcBrLoop* impObj = GetImpObj();
				AcBrFace* ptr = result.GetImpObj();
				es = AcBrNative.acbr_loop_get_face(impObj, ptr);
				if (es != AcBr.ErrorStatus.Success)
				{
					throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)es);
				}
				GC.KeepAlive(this);return result;
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.LoopEdgeCollection Edges
		{
			get
			{
				
				// A null start leaves the choice of first edge to LoopEdgeEnumerator. Nothing is
				// fetched or validated here.
				return new LoopEdgeCollection(this, null);
			}
		}
		
		/// <summary>
		/// startFrom is stored as given. It is not checked here for null or for belonging to this
		/// loop.
		/// </summary>
		public Autodesk.AutoCAD.BoundaryRepresentation.LoopEdgeCollection GetEdgesStartingFrom(Edge startFrom)
		{
			
			return new LoopEdgeCollection(this, startFrom);
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.LoopVertexCollection Vertices
		{
			get
			{
				
				// Passes null, like Edges; GetVerticesStartingFrom passes the caller's vertex
				// instead.
				return new LoopVertexCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.LoopVertexCollection GetVerticesStartingFrom(Vertex startFrom)
		{
			
			return new LoopVertexCollection(this, startFrom);
		}
	}

	
	/// <summary>
	/// Pairs a shell with an optional start face; ShellFaceEnumerator does the traversal.
	/// </summary>
	public sealed class ShellFaceCollection : System.Collections.Generic.IEnumerable<Face>
	{
		private Shell m_shell;
		
		private Face m_face;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Face> System.Collections.Generic.IEnumerable<Face>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal ShellFaceCollection(Shell shell, Face face)
		{
			m_shell = shell;
			m_face = face;
		}
		
		public ShellFaceEnumerator GetEnumerator()
		{
			// Builds a new enumerator per call, so iteration can restart from the stored start
			// each time.
			return new ShellFaceEnumerator(m_shell, m_face);
		}
	}

	
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrShell")]
	public sealed partial class Shell : BrepEntity
	{
		/// <summary>
		/// Wraps an existing native shell address, forwarding autoDelete unchanged.
		/// </summary>
		internal Shell(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Starts from a new native shell from acbr_shell_new, with autoDelete true. Face.Shell
		/// relies on this to get its fill target.
		/// </summary>
		public unsafe Shell() : base(new IntPtr(AcBrNative.acbr_shell_new()), true)
		{
		}
		
		/// <summary>
		/// Returns the same address as the base view, reinterpreted as AcBrShell for
		/// acbr_shell_get_complex and for Face.Shell's fill call.
		/// </summary>
		internal unsafe AcBrShell* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrShell*)ptr;
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.ShellFaceCollection Faces
		{
			get
			{
				
				// A null start leaves the first face to ShellFaceEnumerator; GetFacesStartingFrom
				// supplies a specific one.
				return new ShellFaceCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.ShellFaceCollection GetFacesStartingFrom(Face startFrom)
		{
			
			return new ShellFaceCollection(this, startFrom);
		}
		
		public unsafe Autodesk.AutoCAD.BoundaryRepresentation.Complex Complex
		{
			get
			{
				AcBr.ErrorStatus es;
				
				// An empty Complex is created first and filled by acbr_shell_get_complex. On
				// failure the call throws with the native status cast to the public enum.
				Complex result = new Complex();
				AcBrShell* impObj = GetImpObj();
				AcBrComplex* ptr = result.GetImpObj();
				es = AcBrNative.acbr_shell_get_complex(impObj, ptr);
				if (es != AcBr.ErrorStatus.Success)
				{
					throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)es);
				}
				GC.KeepAlive(this);return result;
			}
		}
	}

	
	/// <summary>
	/// Holds a vertex and an optional first loop; the walk itself lives in VertexLoopEnumerator.
	/// </summary>
	public sealed class VertexLoopCollection : System.Collections.Generic.IEnumerable<BoundaryLoop>
	{
		private Vertex m_vertex;
		
		private BoundaryLoop m_loop;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<BoundaryLoop> System.Collections.Generic.IEnumerable<BoundaryLoop>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal VertexLoopCollection(Vertex vertex, BoundaryLoop loop)
		{
			m_vertex = vertex;
			m_loop = loop;
		}
		
		public VertexLoopEnumerator GetEnumerator()
		{
			return new VertexLoopEnumerator(m_vertex, m_loop);
		}
	}

	
	/// <summary>
	/// Holds a vertex and an optional first edge for VertexEdgeEnumerator, which does the
	/// iterating.
	/// </summary>
	public sealed class VertexEdgeCollection : System.Collections.Generic.IEnumerable<Edge>
	{
		private Vertex m_vertex;
		
		private Edge m_edge;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Edge> System.Collections.Generic.IEnumerable<Edge>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal VertexEdgeCollection(Vertex vertex, Edge edge)
		{
			m_vertex = vertex;
			m_edge = edge;
		}
		
		public VertexEdgeEnumerator GetEnumerator()
		{
			return new VertexEdgeEnumerator(m_vertex, m_edge);
		}
	}

	
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrVertex")]
	public sealed partial class Vertex : BrepEntity
	{
		internal Vertex(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// acbr_vertex_new provides the fresh native vertex. Edge.Vertex1 and Vertex2 use this
		/// constructor to make their fill targets.
		/// </summary>
		public unsafe Vertex() : base(new IntPtr(AcBrNative.acbr_vertex_new()), true)
		{
		}
		
		/// <summary>
		/// Typed as AcBrVertex so Edge's getters can pass it to acbr_edge_get_vertex1 and
		/// acbr_edge_get_vertex2.
		/// </summary>
		internal unsafe AcBrVertex* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrVertex*)ptr;
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.VertexLoopCollection Loops
		{
			get
			{
				
				// Null start for VertexLoopEnumerator; GetLoopsStartingFrom supplies a specific
				// loop instead.
				return new VertexLoopCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.VertexLoopCollection GetLoopsStartingFrom(BoundaryLoop startFrom)
		{
			
			return new VertexLoopCollection(this, startFrom);
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.VertexEdgeCollection Edges
		{
			get
			{
				
				// Null start for VertexEdgeEnumerator; GetEdgesStartingFrom passes the caller's
				// edge unchecked.
				return new VertexEdgeCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.VertexEdgeCollection GetEdgesStartingFrom(Edge startFrom)
		{
			
			return new VertexEdgeCollection(this, startFrom);
		}
	}

	
	/// <summary>
	/// Pairs a brep with an optional start shell for BrepShellEnumerator.
	/// </summary>
	public sealed class BrepShellCollection : System.Collections.Generic.IEnumerable<Shell>
	{
		private Brep m_brep;
		
		private Shell m_shell;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Shell> System.Collections.Generic.IEnumerable<Shell>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal BrepShellCollection(Brep brep, Shell shell)
		{
			m_brep = brep;
			m_shell = shell;
		}
		
		public BrepShellEnumerator GetEnumerator()
		{
			return new BrepShellEnumerator(m_brep, m_shell);
		}
	}

	
	/// <summary>
	/// Pairs a brep with an optional start face for BrepFaceEnumerator.
	/// </summary>
	public sealed class BrepFaceCollection : System.Collections.Generic.IEnumerable<Face>
	{
		private Brep m_brep;
		
		private Face m_face;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Face> System.Collections.Generic.IEnumerable<Face>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal BrepFaceCollection(Brep brep, Face face)
		{
			m_brep = brep;
			m_face = face;
		}
		
		public BrepFaceEnumerator GetEnumerator()
		{
			return new BrepFaceEnumerator(m_brep, m_face);
		}
	}

	
	/// <summary>
	/// Pairs a brep with an optional start complex for BrepComplexEnumerator.
	/// </summary>
	public sealed class BrepComplexCollection : System.Collections.Generic.IEnumerable<Complex>
	{
		private Brep m_brep;
		
		private Complex m_complex;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Complex> System.Collections.Generic.IEnumerable<Complex>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal BrepComplexCollection(Brep brep, Complex complex)
		{
			m_brep = brep;
			m_complex = complex;
		}
		
		public BrepComplexEnumerator GetEnumerator()
		{
			return new BrepComplexEnumerator(m_brep, m_complex);
		}
	}

	
	/// <summary>
	/// Pairs a brep with an optional start edge for BrepEdgeEnumerator.
	/// </summary>
	public sealed class BrepEdgeCollection : System.Collections.Generic.IEnumerable<Edge>
	{
		private Brep m_brep;
		
		private Edge m_edge;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Edge> System.Collections.Generic.IEnumerable<Edge>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal BrepEdgeCollection(Brep brep, Edge edge)
		{
			m_brep = brep;
			m_edge = edge;
		}
		
		public BrepEdgeEnumerator GetEnumerator()
		{
			return new BrepEdgeEnumerator(m_brep, m_edge);
		}
	}

	
	/// <summary>
	/// Pairs a brep with an optional start vertex for BrepVertexEnumerator.
	/// </summary>
	public sealed class BrepVertexCollection : System.Collections.Generic.IEnumerable<Vertex>
	{
		private Brep m_brep;
		
		private Vertex m_vertex;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Vertex> System.Collections.Generic.IEnumerable<Vertex>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal BrepVertexCollection(Brep brep, Vertex vertex)
		{
			m_brep = brep;
			m_vertex = vertex;
		}
		
		public BrepVertexEnumerator GetEnumerator()
		{
			return new BrepVertexEnumerator(m_brep, m_vertex);
		}
	}

	
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrBrep")]
	public sealed partial class Brep : BrepEntity
	{
		internal Brep(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// acbr_brep_new supplies the native object. BrepEntity.Brep relies on this constructor for
		/// an empty target to fill.
		/// </summary>
		public unsafe Brep() : base(new IntPtr(AcBrNative.acbr_brep_new()), true)
		{
		}
		
		/// <summary>
		/// Typed as AcBrBrep so the BrepEntity.Brep getter can hand it to acbr_entity_get_brep.
		/// </summary>
		internal unsafe AcBrBrep* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrBrep*)ptr;
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepShellCollection Shells
		{
			get
			{
				
				// Shells, Faces, Complexes, Edges and Vertices each pair this brep with a null
				// start. The matching StartingFrom methods pass the caller's element instead.
				return new BrepShellCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepShellCollection GetShellsStartingFrom(Shell startFrom)
		{
			
			return new BrepShellCollection(this, startFrom);
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepFaceCollection Faces
		{
			get
			{
				
				return new BrepFaceCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepFaceCollection GetFacesStartingFrom(Face startFrom)
		{
			
			return new BrepFaceCollection(this, startFrom);
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepComplexCollection Complexes
		{
			get
			{
				
				return new BrepComplexCollection(this, null);
			}
		}
		
		/// <summary>
		/// Same as Complexes, but with startFrom stored as given.
		/// </summary>
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepComplexCollection GetComplexsStartingFrom(Complex startFrom)
		{
			
			return new BrepComplexCollection(this, startFrom);
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepEdgeCollection Edges
		{
			get
			{
				
				return new BrepEdgeCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepEdgeCollection GetEdgesStartingFrom(Edge startFrom)
		{
			
			return new BrepEdgeCollection(this, startFrom);
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepVertexCollection Vertices
		{
			get
			{
				
				return new BrepVertexCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.BrepVertexCollection GetVerticesStartingFrom(Vertex startFrom)
		{
			
			return new BrepVertexCollection(this, startFrom);
		}
	}

	
	/// <summary>
	/// Holds a complex and an optional start shell; ComplexShellEnumerator does the walking.
	/// </summary>
	public sealed class ComplexShellCollection : System.Collections.Generic.IEnumerable<Shell>
	{
		private Complex m_complex;
		
		private Shell m_shell;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Shell> System.Collections.Generic.IEnumerable<Shell>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal ComplexShellCollection(Complex complex, Shell shell)
		{
			m_complex = complex;
			m_shell = shell;
		}
		
		public ComplexShellEnumerator GetEnumerator()
		{
			return new ComplexShellEnumerator(m_complex, m_shell);
		}
	}

	
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrComplex")]
	public sealed partial class Complex : BrepEntity
	{
		internal Complex(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// A new native complex from acbr_complex_new. Shell.Complex creates one this way as its
		/// fill target.
		/// </summary>
		public unsafe Complex() : base(new IntPtr(AcBrNative.acbr_complex_new()), true)
		{
		}
		
		/// <summary>
		/// Typed as AcBrComplex for acbr_shell_get_complex, which writes through this pointer.
		/// </summary>
		internal unsafe AcBrComplex* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrComplex*)ptr;
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.ComplexShellCollection Shells
		{
			get
			{
				
				// Null start; GetShellsStartingFrom passes a specific shell.
				return new ComplexShellCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.ComplexShellCollection GetShellsStartingFrom(Shell startFrom)
		{
			
			return new ComplexShellCollection(this, startFrom);
		}
	}

	
	/// <summary>
	/// Holds an edge and an optional start loop for EdgeLoopEnumerator.
	/// </summary>
	public sealed class EdgeLoopCollection : System.Collections.Generic.IEnumerable<BoundaryLoop>
	{
		private Edge m_edge;
		
		private BoundaryLoop m_loop;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<BoundaryLoop> System.Collections.Generic.IEnumerable<BoundaryLoop>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal EdgeLoopCollection(Edge edge, BoundaryLoop loop)
		{
			m_edge = edge;
			m_loop = loop;
		}
		
		public EdgeLoopEnumerator GetEnumerator()
		{
			return new EdgeLoopEnumerator(m_edge, m_loop);
		}
	}

	
	/// <summary>
	/// Wrapper for a native edge. It exposes Vertex1, Vertex2 and an EdgeLoopCollection, and its
	/// GetImpObj yields AcBrEdge pointers.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrEdge")]
	public sealed class Edge : BrepEntity
	{
		internal Edge(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// acbr_edge_new supplies the native edge, and autoDelete is true.
		/// </summary>
		public unsafe Edge() : base(new IntPtr(AcBrNative.acbr_edge_new()), true)
		{
		}
		
		internal unsafe AcBrEdge* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrEdge*)ptr;
		}
		
		/// <summary>
		/// Each read allocates a new Vertex and has acbr_edge_get_vertex1 fill it, so two reads
		/// give two distinct wrapper objects.
		/// </summary>
		public unsafe Autodesk.AutoCAD.BoundaryRepresentation.Vertex Vertex1
		{
			get
			{
				AcBr.ErrorStatus es;
				
				Vertex result = new Vertex();
				AcBrEdge* impObj = GetImpObj();
				AcBrVertex* ptr = result.GetImpObj();
				es = AcBrNative.acbr_edge_get_vertex1(impObj, ptr);
				if (es != AcBr.ErrorStatus.Success)
				{
					throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)es);
				}
				GC.KeepAlive(this);return result;
			}
		}
		
		/// <summary>
		/// Mirrors Vertex1 using acbr_edge_get_vertex2, and failures surface the same way.
		/// </summary>
		public unsafe Autodesk.AutoCAD.BoundaryRepresentation.Vertex Vertex2
		{
			get
			{
				AcBr.ErrorStatus es;
				
				Vertex result = new Vertex();
				AcBrEdge* impObj = GetImpObj();
				AcBrVertex* ptr = result.GetImpObj();
				es = AcBrNative.acbr_edge_get_vertex2(impObj, ptr);
				if (es != AcBr.ErrorStatus.Success)
				{
					throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)es);
				}
				GC.KeepAlive(this);return result;
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.EdgeLoopCollection Loops
		{
			get
			{
				
				// Null start for EdgeLoopEnumerator; GetLoopsStartingFrom passes the caller's
				// loop.
				return new EdgeLoopCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.EdgeLoopCollection GetLoopsStartingFrom(BoundaryLoop startFrom)
		{
			
			return new EdgeLoopCollection(this, startFrom);
		}
	}

	
	/// <summary>
	/// Holds a face and an optional start loop for FaceLoopEnumerator.
	/// </summary>
	public sealed class FaceLoopCollection : System.Collections.Generic.IEnumerable<BoundaryLoop>
	{
		private Face m_face;
		
		private BoundaryLoop m_loop;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<BoundaryLoop> System.Collections.Generic.IEnumerable<BoundaryLoop>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal FaceLoopCollection(Face face, BoundaryLoop loop)
		{
			m_face = face;
			m_loop = loop;
		}
		
		public FaceLoopEnumerator GetEnumerator()
		{
			return new FaceLoopEnumerator(m_face, m_loop);
		}
	}

	
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrFace")]
	public sealed partial class Face : BrepEntity
	{
		internal Face(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// acbr_face_new supplies the native face. BoundaryLoop.Face builds its fill target this
		/// way.
		/// </summary>
		public unsafe Face() : base(new IntPtr(AcBrNative.acbr_face_new()), true)
		{
		}
		
		/// <summary>
		/// Typed as AcBrFace for acbr_loop_get_face and for acbr_face_get_shell.
		/// </summary>
		internal unsafe AcBrFace* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrFace*)ptr;
		}
		
		/// <summary>
		/// Same fill-in pattern: a new Shell is created, then acbr_face_get_shell writes into it.
		/// Each read returns a new Shell object.
		/// </summary>
		public unsafe Autodesk.AutoCAD.BoundaryRepresentation.Shell Shell
		{
			get
			{
				AcBr.ErrorStatus es;
				
				Shell result = new Shell();
				AcBrFace* impObj = GetImpObj();
				AcBrShell* ptr = result.GetImpObj();
				es = AcBrNative.acbr_face_get_shell(impObj, ptr);
				if (es != AcBr.ErrorStatus.Success)
				{
					throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)es);
				}
				GC.KeepAlive(this);return result;
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.FaceLoopCollection Loops
		{
			get
			{
				
				return new FaceLoopCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.FaceLoopCollection GetLoopsStartingFrom(BoundaryLoop startFrom)
		{
			
			return new FaceLoopCollection(this, startFrom);
		}
	}

}

/// <summary>
/// Implements AutoCAD's IExtensionApplication load and unload hooks, with no work in either. The
/// class sits outside any namespace.
/// </summary>
public class ExtensionApplication_App : Autodesk.AutoCAD.Runtime.IExtensionApplication
{
	/// <summary>
	/// Virtual, so a subclass can override either hook; here both simply return.
	/// </summary>
	public virtual void Initialize()
	{
		return;
	}
	
	public virtual void Terminate()
	{
		return;
	}
}

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
	/// <summary>
	/// Carries the boundary-representation ErrorStatus alongside the usual message and inner
	/// exception, and keeps it across serialization.
	/// </summary>
	[System.Serializable]
	public class Exception : System.Exception, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// The message and inner exception go to System.Exception, and the status goes into m_es.
		/// </summary>
		public Exception(ErrorStatus es, string message, System.Exception innerException) : base(message, innerException)
		{
			m_es = es;
		}
		
		public Exception(ErrorStatus es, string message) : base(message)
		{
			m_es = es;
		}
		
		/// <summary>
		/// The message is null, so System.Exception falls back to its default text. This is the
		/// overload the wrappers in this file throw.
		/// </summary>
		public Exception(ErrorStatus es) : base(null)
		{
			m_es = es;
		}
		
		/// <summary>
		/// InvalidInput survives only when the parameterless constructor runs. Every other
		/// constructor overwrites it, the deserializing one with the value from the stream.
		/// </summary>
		private ErrorStatus m_es = Autodesk.AutoCAD.BoundaryRepresentation.ErrorStatus.InvalidInput;
		
		public Exception()
		{
		}
		
		/// <summary>
		/// Reads the status back under the key AcadErrorStatus, which must match the key
		/// GetObjectData writes. If the key is absent, GetInt32 throws SerializationException.
		/// </summary>
		protected Exception(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			if (info == null)
			{
				throw new System.ArgumentNullException("info");
			}
			m_es = (ErrorStatus)info.GetInt32("AcadErrorStatus");
		}
		
		/// <summary>
		/// Settable, so a handler can change the status before rethrowing or serializing.
		/// </summary>
		public ErrorStatus ErrorStatus
		{
			get
			{
				return m_es;
			}
			set
			{
				m_es = value;
			}
		}
		
		/// <summary>
		/// Writes the base state first, then the status as an int under the same key the
		/// deserializing constructor reads; the int is cast back to ErrorStatus on read.
		/// </summary>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			if (info == null)
			{
				throw new System.ArgumentNullException("info");
			}
			base.GetObjectData(info, context);
			info.AddValue("AcadErrorStatus", (int)m_es);
		}
	}

	
	internal static class Interop
	{
		/// <summary>
		/// Applies the same rule the getters write inline: Success returns silently, and any other
		/// status throws Exception with the status cast by underlying value.
		/// </summary>
		public static void Check(AcBr.ErrorStatus es)
		{
			if (es != AcBr.ErrorStatus.Success)
			{
				throw new Exception((ErrorStatus)es);
			}
		}
	}

	
	/// <summary>
	/// Root of the mesh wrappers (Element, Element2d, Node, Mesh). It parallels BrepEntity but
	/// makes its own native IsNull and IsBrepChanged calls.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrMeshEntity")]
	public abstract class MeshEntity : Autodesk.AutoCAD.Runtime.RXObject
	{
		internal unsafe AcBrMeshEntity* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrMeshEntity*)ptr;
		}
		
		internal MeshEntity(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		public unsafe bool IsNull
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
			{
				// Uses MeshEntity.GetImpObj even on subclasses, since the call is non-virtual.
				bool result =  AcBrNative.acbr_meshentity_isnull(this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public override int GetHashCode() { return base.GetHashCode(); }
		
		public unsafe bool IsBrepChanged
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
			{
				// Returns the native flag directly, with no caching.
				bool result =  AcBrNative.acbr_meshentity_isbrepchanged(this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
	}

	
	/// <summary>
	/// Abstract layer with no members of its own beyond the pass-through constructor.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrElement")]
	public abstract class Element : MeshEntity
	{
		internal Element(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}

	
	/// <summary>
	/// Holds a 2D element and an optional start node for Element2dNodeEnumerator. In this code it
	/// is built only by Element2d.Nodes and GetNodesStartingFrom.
	/// </summary>
	public sealed class Element2dNodeCollection : System.Collections.Generic.IEnumerable<Node>
	{
		private Element2d m_element;
		
		private Node m_node;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Node> System.Collections.Generic.IEnumerable<Node>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal Element2dNodeCollection(Element2d element, Node node)
		{
			m_element = element;
			m_node = node;
		}
		
		public Element2dNodeEnumerator GetEnumerator()
		{
			return new Element2dNodeEnumerator(m_element, m_node);
		}
	}

	
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrElement2d")]
	public sealed partial class Element2d : Element
	{
		internal Element2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// Allocates a new native 2D element through acbr_element2d_new, with autoDelete true.
		/// </summary>
		public unsafe Element2d() : base(new IntPtr(AcBrNative.acbr_element2d_new()), true)
		{
		}
		
		/// <summary>
		/// The same address the MeshEntity view uses, typed as AcBrElement2d.
		/// </summary>
		internal unsafe AcBrElement2d* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrElement2d*)ptr;
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.Element2dNodeCollection Nodes
		{
			get
			{
				// Null start leaves the first node to the enumerator; GetNodesStartingFrom passes
				// the caller's node unchecked.
				return new Element2dNodeCollection(this, null);
			}
		}
		
		public Autodesk.AutoCAD.BoundaryRepresentation.Element2dNodeCollection GetNodesStartingFrom(Node startFrom)
		{
			return new Element2dNodeCollection(this, startFrom);
		}
	}

	
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrNode")]
	public sealed partial class Node : MeshEntity
	{
		internal Node(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		/// <summary>
		/// A new native node from acbr_node_new, with autoDelete true.
		/// </summary>
		public unsafe Node() : base(new IntPtr(AcBrNative.acbr_node_new()), true)
		{
		}
		
		/// <summary>
		/// Reinterprets the wrapper's address as AcBrNode.
		/// </summary>
		internal unsafe AcBrNode* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrNode*)ptr;
		}
	}

	
	/// <summary>
	/// Derives directly from RXObject, outside both the BrepEntity and MeshEntity trees, yet offers
	/// the same IsNull and IsBrepChanged checks through its own native calls.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrHit")]
	public sealed class Hit : Autodesk.AutoCAD.Runtime.RXObject
	{
		internal unsafe AcBrHit* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrHit*)ptr;
		}
		
		internal Hit(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		
		public unsafe bool IsNull
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
			{
				// KeepAlive follows the native call, so the wrapper outlives the pointer's use.
				bool result =  AcBrNative.acbr_hit_isnull(this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public unsafe bool IsBrepChanged
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
			{
				bool result =  AcBrNative.acbr_hit_isbrepchanged(this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		
		/// <summary>
		/// Keeps RXObject's hash.
		/// </summary>
		public sealed override int GetHashCode() { return base.GetHashCode(); }
	}

	
	/// <summary>
	/// A plain value holder whose internal fields are filled by code in this assembly, while
	/// outside callers only read them through the properties.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrMassProps")]
	public struct MassProperties
	{
		internal double volume;
		
		internal double mass;
		
		internal Autodesk.AutoCAD.Geometry.Point3d centroid;
		
		internal Autodesk.AutoCAD.Geometry.Vector3d radiiGyration;
		
		internal Autodesk.AutoCAD.Geometry.Vector3d momInertia;
		
		internal Autodesk.AutoCAD.Geometry.Vector3d prodInertia;
		
		internal Autodesk.AutoCAD.Geometry.Vector3d prinMoments;
		
		/// <summary>
		/// Read through the PrincipalAxes indexer. The struct itself never allocates this array, so
		/// a default MassProperties has null here.
		/// </summary>
		internal Autodesk.AutoCAD.Geometry.Vector3d[] prinAxes;
		
		public double Volume
		{
			get
			{
				return volume;
			}
		}
		
		public double Mass
		{
			get
			{
				return mass;
			}
		}
		
		public Autodesk.AutoCAD.Geometry.Point3d Centroid
		{
			get
			{
				return centroid;
			}
		}
		
		public Autodesk.AutoCAD.Geometry.Vector3d MomentsOfIntertia
		{
			get
			{
				return momInertia;
			}
		}
		
		public Autodesk.AutoCAD.Geometry.Vector3d ProductsOfIntertia
		{
			get
			{
				return prodInertia;
			}
		}
		
		public Autodesk.AutoCAD.Geometry.Vector3d PrincipalMoments
		{
			get
			{
				return prinMoments;
			}
		}
		
		public Autodesk.AutoCAD.Geometry.Vector3d RadiiOfGyration
		{
			get
			{
				return radiiGyration;
			}
		}
		
		/// <summary>
		/// IndexerName gives this indexer the metadata name PrincipalAxes instead of Item, which is
		/// the name languages without indexer syntax see.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("PrincipalAxes")]
		public Autodesk.AutoCAD.Geometry.Vector3d this[int index]
		{
			get
			{
				// No bounds check of its own: a null array throws NullReferenceException, and an
				// index past the end throws IndexOutOfRangeException.
				return prinAxes[index];
			}
		}
	}

	
	/// <summary>
	/// Abstract mesh layer that only forwards the native address and the autoDelete flag to
	/// MeshEntity.
	/// </summary>
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrMesh")]
	public abstract class Mesh : MeshEntity
	{
		internal Mesh(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}

	
	[Autodesk.AutoCAD.Runtime.WrapperAttribute("AcBrMesh2dFilter")]
	public sealed partial class Mesh2dFilter : Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
		/// <summary>
		/// This type derives from DisposableWrapper rather than RXObject, but reads and
		/// reinterprets its address the same way as the other wrappers.
		/// </summary>
		internal unsafe AcBrMesh2dFilter* GetImpObj()
		{
			void* ptr = this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcBrMesh2dFilter*)ptr;
		}
	}

	
	/// <summary>
	/// Pairs a Mesh2d with an optional start element; Mesh2dElement2dEnumerator does the walking.
	/// </summary>
	public sealed class Mesh2dElement2dCollection : System.Collections.Generic.IEnumerable<Element2d>
	{
		private Mesh2d m_mesh;
		
		private Element2d m_element;
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		System.Collections.Generic.IEnumerator<Element2d> System.Collections.Generic.IEnumerable<Element2d>.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		
		internal Mesh2dElement2dCollection(Mesh2d mesh, Element2d element)
		{
			m_mesh = mesh;
			m_element = element;
		}
		
		/// <summary>
		/// Creates a fresh enumerator per call from the stored mesh and start element.
		/// </summary>
		public Mesh2dElement2dEnumerator GetEnumerator()
		{
			return new Mesh2dElement2dEnumerator(m_mesh, m_element);
		}
	}
}
