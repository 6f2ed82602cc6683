/*
 * Runs small scene scripts through Runner and checks the printed output of the drag and push
 * components, with every frame 0.02 s long. Parallel test runs are turned off because Engine,
 * Input and GUI keep their state in static fields.
 */
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class DemoTests
{
	/// <summary>
	/// Public so GameTests can reuse it; the camera sits at z -10, in front of the objects.
	/// </summary>
	public const string Camera = "object Camera 0 0 -10\nadd Camera Camera\n";
	const string Cube = "level 0\n" + Camera + "object Cube 0 0 0\nadd Cube BoxCollider\n";

	public static string Run (string text)
	{
		StringWriter output = new StringWriter ();
		Runner.Run (text, output);
		return output.ToString ();
	}

	[Fact]
	public void PushMovesTheFirstColliderAlongTheRightAxis ()
	{
		string output = Run (Cube + "add Cube Rigidbody\nobject Pusher -3 0 0\nadd Pusher raycast\nplay 0\nrun 1\nshow");
		Assert.Contains ("Cube (1.74, 1.74, 1.74)", output);
		// Without a Rigidbody, one frame prints nothing.
		Assert.Equal ("", Run (Cube + "object Pusher -3 0 0\nadd Pusher raycast\nplay 0\nrun 0.02"));
	}

	[Fact]
	public void TouchDragsTheHitObjectKeepingTheOffset ()
	{
		string output = Run (Cube + "object Dragger 0 3 0\nadd Dragger raycast\nplay 0\ntouch 550 400\nrun 0.02\ntouch 550 400 moved\nrun 0.02\ntouch 540 420 moved\nrun 0.02\nshow");
		Assert.Contains ("Cube (-0.13, 0.26, 0)", output);
	}

	[Fact]
	public void MouseDragKeepsTheGrabOffsetUntilRelease ()
	{
		string output = Run (Cube + "object Hand 0 0 -5\nadd Hand raycastMouse\nplay 0\nmouse 0 550 400\nrun 0.02\nmove 600 384\nrun 0.02\nshow\n" +
			"release 0\nmove 700 384\nrun 0.02\nmouse 0 100 100\nmove 200 200\nrun 0.04\nshow");
		Assert.StartsWith ("MOUSEDOWN\n", output);
		Assert.Equal (2, output.Split ('\n').Count (l => l == "Cube (0.65, -0.21, 0) (0, 0, 0) BoxCollider"));
	}

	[Fact]
	public void MiddleButtonTurnsTheObjectAboutY ()
	{
		string output = Run (Cube + "object Hand 0 0 -5\nadd Hand raycastRotationMouse\nplay 0\nmouse 2 512 384\nrun 2\nshow");
		Assert.Contains ("Cube (0, 0, 0) (0, 50, 0)", output);
		// run 2 is 100 frames, so the test expects one MOUSEDOWN line per frame.
		Assert.Equal (100, output.Split ('\n').Count (l => l == "MOUSEDOWN"));
	}
}
