// One short test a job of the menu, through the scene as the start builds it and clicks it.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// Stores exactly these PlayerPrefs lines, opens the menu and returns what it printed.
	/// </summary>
	static string Open (params string[] prefs) {
		// WriteAllLines replaces the whole file, so each Open starts from exactly the given prefs.
		// Open() with no arguments leaves the file empty, so every key falls back to its default.
		// Build then clears the static scene and sets Time.time back to 0 and isPlaying to true,
		// so tests don't carry objects or clock over.
		File.WriteAllLines("PlayerPrefs.txt", prefs);
		return Capture(Menu.Build);
	}
	static string Run (params string[] lines) {
		return Capture(() => Array.ForEach(lines, Menu.Enter));
	}
	/// <summary>
	/// Console output goes to a fresh StringWriter that is not swapped back afterwards, so the
	/// returned text holds only what the action printed.
	/// </summary>
	static string Capture (Action action) {
		StringWriter output=new StringWriter();
		Console.SetOut(output);
		action();
		return output.ToString();
	}
	/// <summary>
	/// Find only returns objects that are still in the scene and active all the way up their
	/// parents. A lock under a hidden chapterPanel therefore counts as not shown, even if its own
	/// flag is on.
	/// </summary>
	static bool Shown (string name) {
		return GameObject.Find(name)!=null;
	}
	
	[Fact]
	public void MenuOpensWithStoredLocksAndSound () {
		string output=Open("Level2Lock=False", "Level3Lock=False", "Level5Lock=false", "Level6Lock=False", "Level7Lock=False", "Level8Lock=False");
		Assert.Contains("interstitial shown", output);
		Assert.True(Shown("btnSoundOn"));
		Assert.False(Shown("btnSoundOFF"));
		Assert.Equal(1, AudioListener.volume);
		Run("btnPlay");
		// Range(2, 7) yields levels 2 to 8. Only Level4Lock has no line and only Level5Lock is
		// stored as lowercase "false", and these are the two locks expected to stay visible.
		Assert.Equal(new[] { "level4Lock", "level5Lock" }, Enumerable.Range(2, 7).Select(i => "level"+i+"Lock").Where(Shown));
		
		Open("SoundValue=Off");
		Assert.False(Shown("btnSoundOn"));
		Assert.True(Shown("btnSoundOFF"));
		Assert.Equal(0, AudioListener.volume);
	}
	
	[Fact]
	public void PlayOpensChaptersAndBackCloses () {
		Open();
		Run("btnPlay");
		Assert.False(Shown("MainMenuPanel"));
		Assert.True(Shown("chapterPanelsBG") && Shown("chapterPanel"));
		Run("btnBack");
		Assert.True(Shown("MainMenuPanel"));
		Assert.False(Shown("chapterPanelsBG") || Shown("chapterPanel"));
	}
	
	[Fact]
	public void HelpHidesMainMenuAndCrossShowsIt () {
		Open();
		Run("btnHelp");
		Assert.False(Shown("MainMenuPanel"));
		Run("btnCross");
		Assert.True(Shown("MainMenuPanel"));
	}
	
	[Fact]
	public void ArrowsTurnChapterPages () {
		Open();
		Run("btnPlay");
		Assert.Contains("animation: chapterPanel plays anim_p1", Run("btnRightArrow"));
		Assert.True(Shown("btnLeftArrow"));
		Assert.Contains("animation: chapterPanel plays anim_p2", Run("btnRightArrow"));
		Assert.False(Shown("btnRightArrow"));
		Assert.Contains("animation: chapterPanel plays anim_leftp2", Run("btnLeftArrow"));
		Assert.True(Shown("btnRightArrow"));
		Assert.Contains("animation: chapterPanel plays anim_leftp1", Run("btnLeftArrow"));
		Assert.False(Shown("btnLeftArrow"));
	}
	
	[Fact]
	public void SoundToggleIsStoredAndKept () {
		Open("SoundValue=True");
		Run("btnSoundOn");
		Assert.Equal("False", PlayerPrefs.GetString("SoundValue", ""));
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Shown("btnSoundOn"));
		Menu.Build();
		Assert.Equal(0, AudioListener.volume);
		Run("btnSoundOFF");
		Assert.Equal("True", PlayerPrefs.GetString("SoundValue", ""));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Shown("btnSoundOn"));
		Assert.False(Shown("btnSoundOFF"));
	}
	
	[Fact]
	public void RateAndMoreOpenTheStore () {
		Open();
		Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.dragon.hunter.deadly.free", Run("btnRate"));
		Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=Example+Studio", Run("btnMore"));
	}
	
	[Fact]
	public void ExitDialogGoesBackOrQuits () {
		Open();
		Run("btnExit");
		Assert.True(Shown("ExitDialogPanel"));
		Assert.False(Shown("MainMenuPanel"));
		Run("btnNo");
		Assert.True(Shown("MainMenuPanel"));
		Assert.False(Shown("ExitDialogPanel"));
		Assert.Contains("interstitial shown", Run("btnExit"));
		Assert.Contains("quit", Run("btnYes"));
	}
	
	[Fact]
	public void LevelsLoadOnlyWhenUnlocked () {
		Open();
		Run("btnPlay");
		for(int level=2; level<=8; level++)
		{
			// "wait 1.1" runs frames of 0.02 s while the accumulated time stays below 1.1, about
			// 55 frames. So any delayed action after the click has time to happen before the
			// loading sprite is checked.
			Assert.Contains("is locked", Run(level.ToString(), "wait 1.1"));
			Assert.False(Shown("loadingSprite"));
		}
		for(int level=1; level<=8; level++)
		{
			// A level load sets Application.isPlaying to false, which also cuts a wait loop short.
			// Each level therefore rebuilds the menu, with every lock cleared, before it is
			// clicked.
			Open(Enumerable.Range(2, 7).Select(i => "Level"+i+"Lock=False").ToArray());
			Run("btnPlay");
			string output=Run(level.ToString());
			Assert.True(Shown("loadingSprite"));
			Assert.Equal(level>=3, output.Contains("interstitial shown"));
			Assert.Contains("SelectedLevel="+level, File.ReadAllText("PlayerPrefs.txt"));
			Assert.DoesNotContain("load level", Run("wait 0.9"));
			// Together with the 0.9 s wait above, this pins the load to between about 0.9 and 1.1
			// s after the click. Levels 1–5 load scene 1 and levels 6–8 load scene 2.
			Assert.Contains("load level: "+(level<=5 ? 1 : 2), Run("wait 0.2"));
		}
	}
	
	[Fact]
	public void EveryClickPlaysTheButtonSoundOnce () {
		Open();
		Assert.Single(Regex.Matches(Run("btnSoundOn"), "sound: click at volume 1"));
		// The first click is heard at volume 1 and the next at 0, so the sound toggle takes effect
		// only after its own click sound.
		Assert.Single(Regex.Matches(Run("btnHelp"), "sound: click at volume 0"));
	}
	
	[Fact]
	public void DragonsChangeInTurn () {
		Open();
		Run("wait 3.9");
		Assert.False(Shown("blackSp"));
		Run("wait 0.2");
		Assert.True(Shown("blackSp"));
		Assert.False(Shown("menuDragon2"));
		Run("wait 1");
		Assert.False(Shown("menuDragon1"));
		Assert.True(Shown("menuDragon2"));
		Assert.False(Shown("menuDragon3") || Shown("warrior1") || Shown("warrior2"));
		Run("wait 6");
		Assert.False(Shown("menuDragon2"));
		Assert.True(Shown("menuDragon3") && Shown("warrior1") && Shown("warrior2"));
		// Only output lines made of digits alone are collected from the next 20 s. Exactly one is
		// expected, "3".
		string steps=string.Join(",", Regex.Matches(Run("wait 20"), @"^\d+$", RegexOptions.Multiline));
		Assert.Equal("3", steps);
	}
	
	[Fact]
	public void DragonFliesToBlackCamAndBreathesFire () {
		Open();
		Run("wait 12");
		GameObject dragon=GameObject.Find("menuDragon3");
		Vector3 blackCam=GameObject.Find("blackCam").transform.position;
		// The dragon starts at z = -40 and blackCam stays at the origin, so its distance starts at
		// 40. After 12 s it is expected to have closed in without yet reaching 25.
		Assert.InRange(Vector3.Distance(dragon.transform.position, blackCam), 26, 39);
		Assert.Contains("animation: menuDragon3 plays breath fire", Run("wait 0.7"));
		Vector3 stopped=dragon.transform.position;
		Assert.InRange(Vector3.Distance(stopped, blackCam), 24, 25);
		Assert.False(Shown("firePoint3"));
		Run("wait 0.5");
		Assert.True(Shown("firePoint3"));
		Assert.Contains("animation: menuDragon3 plays idle", Run("wait 4.5"));
		Assert.False(Shown("firePoint3"));
		Run("wait 5");
		Assert.False(Shown("firePoint3"));
		// Once the dragon stops, about 24–25 units away, its position must not change over the
		// next 5 s.
		Assert.Equal(stopped, dragon.transform.position);
	}
}
