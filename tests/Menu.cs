/*
 * Checks the menu, level 0, which every run here starts on, by sending keys and clicking the
 * buttons drawn with its skin's custom styles.
 */
using UnityEngine;
using Xunit;

public class Menu : Game
{
	[Fact]
	public void PlayOrSpaceLoadsLevelOne()
	{
		Do("key Space");
		Assert.Equal(1, Application.loadedLevel);
		Do("load 0");
		Click("customStyles[1]");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MoreAppsAndShareOpenTheirLinks()
	{
		Click("customStyles[2]");
		Click("customStyles[4]");
		Assert.Equal(1, Logged("OpenURL https://play.google.com/store/search?q=exampleapps"));
		Assert.Equal(1, Logged("OpenURL https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.lionhunt"));
	}

	[Fact]
	public void SettingsHidesTheMainButtonsAndSetsTheVolume()
	{
		Click("customStyles[3]");
		// One frame after the Settings click lets the settings view draw. Space is then ignored
		// and the level stays 0.
		Do("frame", "key Space");
		Assert.False(Drawn("customStyles[1]"));
		Assert.Equal(0, Application.loadedLevel);
		Click("customStyles[21]");
		Assert.Equal(0, AudioListener.volume);
		Click("customStyles[20]");
		Assert.Equal(1, AudioListener.volume);
		Click("customStyles[23]");
		Assert.True(Drawn("customStyles[1]"));
	}

	[Fact]
	public void HelpHidesTheMainButtonsAndItsCloseReloadsTheMenu()
	{
		var menu = GameObject.Find("Menu");
		Click("customStyles[5]");
		Do("frame");
		Assert.False(Drawn("customStyles[1]"));
		// Help's close reloads the menu in the click's frame, destroying the old Menu object, and
		// the next frame draws the main buttons again.
		Click("customStyles[15]");
		Assert.False(menu);
		Do("frame");
		Assert.True(Drawn("customStyles[1]"));
	}

	[Fact]
	public void EscapeAsksToQuit()
	{
		Do("key Escape");
		Assert.True(Drawn("customStyles[6]"));
		Assert.False(Drawn("deer"));
		// customStyles[8] closes the quit dialog and the deer texture is back a frame later, while
		// customStyles[7] quits.
		Click("customStyles[8]");
		Do("frame");
		Assert.True(Drawn("deer"));
		Do("key Escape");
		Click("customStyles[7]");
		Assert.True(Engine.quit);
	}
}
