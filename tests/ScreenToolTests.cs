/*
 * Checks which atlas and font the screen size picks, and the leak overlay. Switch reruns the
 * resolution input with its 800 by 480 size replaced by the given width and height.
 */
using Xunit;

public class ScreenToolTests
{
	static string Switch(string width, string height) =>
		Scene.Run("", new string[0], Scene.Input("resolution").Replace("Screen.width 800", "Screen.width " + width).Replace("Screen.height 480", "Screen.height " + height));

	[Fact]
	public void SmallScreenTakesTheSDAtlasAndFont()
	{
		string output = Scene.Run("", new[] { "resolution" });
		Assert.Contains("[log] Setting texture to SD\nReference.UIAtlas.replacement = SDAtlas\nReference.UIFont.replacement = SDFont\nWidth.UILabel.text = width:800\nHeight.UILabel.text = height:480", output);
	}

	[Fact]
	public void TheLongerSideCutsAt960And2048()
	{
		// The longer side sets the choice: 1136 and 960 pick HD, and 640 picks SD, so 960 is the
		// first HD size. 2048 picks the SHD font.
		Assert.Contains("Reference.UIAtlas.replacement = HDAtlas\nReference.UIFont.replacement = HDFont", Switch("640", "1136"));
		Assert.Contains("Reference.UIAtlas.replacement = HDAtlas", Switch("959", "960"));
		Assert.Contains("Reference.UIAtlas.replacement = SDAtlas", Switch("959", "640"));
		Assert.Contains("Reference.UIFont.replacement = SHDFont", Switch("2048", "1536"));
	}

	[Fact]
	public void LeakOverlayCountsLoadedObjectsLargestFirst()
	{
		string output = Scene.Run("", new[] { "leaks" });
		// The whole output must match exactly, with the counts of loaded object types listed
		// largest first.
		Assert.Equal("[gui] UnityEngine.GameObject: 3\n[gui] UnityEngine.Transform: 3\n[gui] UILabel: 2\n[gui] DetectLeaks: 1\n", output);
	}
}
