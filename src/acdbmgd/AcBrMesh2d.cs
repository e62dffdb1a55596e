/*
 * Wraps a native 2D boundary-representation mesh. GetImpObj reads the unmanaged pointer and calls
 * GC.KeepAlive so the wrapper stays alive until that read is done. Each element accessor builds a
 * new collection over this mesh.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
  [Wrapper("AcBrMesh2d")]
  public sealed class Mesh2d : Mesh
  {
    internal unsafe AcBrMesh2d* GetImpObj() {void* p = UnmanagedObject.ToPointer(); GC.KeepAlive(this); return (AcBrMesh2d*)p; }

    internal Mesh2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    public Mesh2dElement2dCollection Element2ds
    {
      // A null start means the collection is not given a start element.
      get { return new Mesh2dElement2dCollection(this, null); }
    }

    public Mesh2dElement2dCollection GetElement2dsStartingFrom(Element2d startFrom)
    {
      return new Mesh2dElement2dCollection(this, startFrom);
    }
  }
}
