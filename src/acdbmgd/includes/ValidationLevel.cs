/*
 * Declares three enums whose members take the default values 0, 1, 2 in order.
 */
namespace Autodesk.AutoCAD.BoundaryRepresentation
{
public enum PointContainment
{
  Inside,
  Outside,
  OnBoundary,
}

public enum ShellType
{
  ShellUnclassified,
  ShellExterior,
  ShellInterior,
}

public enum ValidationLevel
{
  FullValidation,
  NoValidation,
}

}
