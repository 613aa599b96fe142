/*
 * Walks the scene 3 pause menu through pause, resume, the sound toggle, the more-games link and
 * going home to scene 1.
 */
using UnityEngine;
using Xunit;

public class PauseMenuTests : GameTest
{
	[Fact]
	public void PauseResumeSoundMoreGamesAndHome()
	{
		Load(3);
		MultiPause menu = Find<MultiPause>();
		Assert.False(menu.PausePopUp.activeSelf);
		menu.PauseClick();
		Assert.True(menu.PausePopUp.activeSelf);
		menu.Resume();
		Assert.False(menu.PausePopUp.activeSelf);
		Printed();
		menu.Sounds();
		Assert.Contains("Button click sound", Printed());
		Assert.False(Named("SoundOnImage").activeSelf);
		Assert.True(Named("SoundOffImage").activeSelf);
		menu.MG();
		string printed = Printed();
		// The click sound plays only while sound is on, so after the first toggle neither this
		// call nor the next toggle prints it.
		Assert.DoesNotContain("Button click sound", printed);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", printed);
		menu.Sounds();
		Assert.DoesNotContain("Button click sound", Printed());
		Assert.True(Named("SoundOnImage").activeSelf);
		menu.Home();
		Assert.Equal("MenuScene", GlobalVariables.sSceneToBeLoaded);
		Assert.Equal(1, Application.loadedLevel);
	}
}
