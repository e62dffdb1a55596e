/*
 * Carries a status whose name becomes the message, for example "BadTopology".
 */
namespace Autodesk.AutoCAD.BoundaryRepresentation {

public sealed class Exception : System.Exception {
  public Exception(ErrorStatus es)
    :base(es.ToString())
  {
  }


}
}
