/*
 * Checks how PositionController places objects at UI camera corners inset by their gap, for scene
 * 3's pause button and for a button that writes its local position.
 */
using UnityEngine;
using Xunit;

public class CornerTests : GameTest
{
	/// <summary>
	/// Compares the two-decimal invariant strings, so values that round alike match, e.g. 4.399 and
	/// 4.4 both print as 4.40.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.ToString(), actual.ToString());
	}

	[Fact]
	public void ASpriteGoesInsideTheTopLeftCornerWithItsGap()
	{
		Load(3);
		Near(new Vector3(-7.69f, 4.4f, 0), Named("PauseButton").transform.position);
	}

	[Fact]
	public void WithoutASpriteTheBottomRightCornerIsWrittenAsLocalPosition()
	{
		Load(3);
		GameObject parent = new GameObject("Parent");
		parent.transform.position = new Vector3(1, 1, 0);
		GameObject button = new GameObject("Button");
		button.SetActive(false);
		button.transform.parent = parent.transform;
		PositionController corner = button.AddComponent<PositionController>();
		Field(corner, "mCamera", Named("UICamera").GetComponent<Camera>());
		Field(corner, "gap", new Vector2(0.4f, 0.2f));
		Field(corner, "trasPosition", TransfPosition.LOCAL_POSITION);
		button.SetActive(true);
		FrameLoop.Run(FrameLoop.Step);
		Near(new Vector3(8.69f, -4.9f, 0), button.transform.localPosition);
	}
}
