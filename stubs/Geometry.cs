// Stand-in for AutoCAD's geometry library (Autodesk.AutoCAD.Geometry), which AutoCAD itself provides and
// which is not rebuilt here: only the members that acdbmgdbrep, its example and its tests call.
using System;
using System.Globalization;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
  public struct Point3d
  {
    public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }

    public double X { get; }
    public double Y { get; }
    public double Z { get; }

    public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", X, Y, Z); }
  }

  public struct Vector3d { }

  // Wraps a native box (AcGeBoundBlock3d) that the BRep side fills: its minimum and maximum point.
  public sealed class BoundBlock3d : DisposableWrapper
  {
    public BoundBlock3d() : base(AcBrNative.New(new Point3d[2]), true) { }

    public Point3d GetMinimumPoint() { return AcBrNative.Get<Point3d[]>(UnmanagedObject)[0]; }

    public Point3d GetMaximumPoint() { return AcBrNative.Get<Point3d[]>(UnmanagedObject)[1]; }
  }
}
