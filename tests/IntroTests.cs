using UnityEngine;
using Xunit;
using static TestSupport;

/// <summary>The starter pick with the Professor (Tut), built by play/Scenes/Intro.cs.</summary>
public class IntroTests
{
	static void Begin(string savedSlot1)
	{
		Host.Reset();
		FreshSave();
		if (savedSlot1 != null) ZPlayerPrefs.SetString("Slot1", savedSlot1);
		Host.LoadScene("Tut");
		Time.timeScale = 4;
		// The prompt (txt2) comes with cam2 after the Professor's lines, about 36 s in.
		Assert.True(Host.RunUntil(() => Host.Find("txt2").activeSelf, 60 * 12));
		// Tap Charmander on the screen (cam2 looks at the three starters).
		Program.Run("mousepos 390 360");
		Program.Run("mouse 0 down");
		Host.Run(1);
		Program.Run("mouse 0 up");
		Assert.True(Host.RunUntil(() => Seen("[scene] Menu"), 60 * 4));
	}

	[Fact]
	public void TapOnAStarter_SavesItAsSlot1AndGoesToTheMenu()
	{
		Begin(null);
		Assert.True(Seen("txt: Take good care of your partner, it will take you far!"));
		Assert.True(Seen("txt: A magnificant world lies ahead of you! Good luck and have fun!"));
		Assert.Equal("Charmander", ZPlayerPrefs.GetString("Slot1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Completed"));
		Assert.Equal(1, PlayerPrefs.GetInt("IO"));
	}

	[Fact]
	public void SavedStarter_IsNotOverwrittenByATap()
	{
		Begin("Squirtle");
		Assert.Equal("Squirtle", ZPlayerPrefs.GetString("Slot1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Completed"));
	}
}
