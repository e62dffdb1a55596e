/*
 * Runs the example program on the cube file next to the test assembly, captures what it prints,
 * and checks the counts, the first face, the last vertex, the bound block and the mesh line.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ExampleTests
{
  [Fact]
  public void ExamplePrintsTheCubesWalk()
  {
    StringWriter output = new StringWriter();
    TextWriter console = Console.Out;
    Console.SetOut(output);
    try
    {
      Assembly.Load("example").EntryPoint.Invoke(null, new object[] { new[] { Path.Combine(AppContext.BaseDirectory, "cube.obj") } });
    }
    finally
    {
      // Restored even when the program throws, so later tests write to the real console.
      Console.SetOut(console);
    }
    string text = output.ToString();
    Assert.Contains("complexes 1, shells 1, faces 6, edges 12, vertices 8", text);
    Assert.Contains("face 1: (0,0,0) (0,1,0) (1,1,0) (1,0,0)", text);
    Assert.Contains("vertex 8 (0,1,1): edges 3, loops 3", text);
    Assert.Contains("bound block (0,0,0) (1,1,1), check True", text);
    Assert.Contains("mesh elements, nodes each: 4 4 4 4 4 4", text);
  }
}
