// The start: does the engine's part for the main menu. It builds the menu scene in code, runs its
// frames, clicks the buttons a player types on standard input and shows what is on screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Menu {
	static void Main () {
		Build();
		Show();
		string line;
		while(Application.isPlaying && (line=Console.ReadLine())!=null)
		{
			Enter(line);
			Show();
		}
	}
	
	/// <summary>
	/// Builds the menu scene and runs its first frame, as loading it in Unity would.
	/// </summary>
	public static void Build () {
		GameObject.scene.Clear();
		Time.time=0;
		Application.isPlaying=true;
		GameObject menuHandler=new GameObject("MenuHandler");
		MenuHandler handler=menuHandler.AddComponent<MenuHandler>();
		menuHandler.AddComponent<AudioSource>();
		menuHandler.AddComponent<MenuSounds>().buttonSound=new AudioClip { name="click" };
		new GameObject("ads") { tag="ads" }.AddComponent<GoogleMobileAdsImplementation>();
		
		handler.MainMenuPanel=Make("MainMenuPanel", null, true);
		Button("btnPlay", handler.MainMenuPanel, true);
		Button("btnHelp", handler.MainMenuPanel, true);
		Button("btnExit", handler.MainMenuPanel, true);
		handler.SoundOnBtn=Button("btnSoundOn", handler.MainMenuPanel, true);
		handler.SoundOffBtn=Button("btnSoundOFF", handler.MainMenuPanel, false);
		Button("btnRate", handler.MainMenuPanel, true);
		Button("btnMore", handler.MainMenuPanel, true);
		Button("btnCross", null, true);
		handler.chapterPanelsBG=Make("chapterPanelsBG", null, false);
		Button("btnBack", handler.chapterPanelsBG, true);
		handler.rightArrowBtn=Button("btnRightArrow", handler.chapterPanelsBG, true);
		handler.rightArrowBtn.AddComponent<Animation>();
		handler.leftArrowBtn=Button("btnLeftArrow", handler.chapterPanelsBG, false);
		handler.leftArrowBtn.AddComponent<Animation>();
		handler.chapterPanel=Make("chapterPanel", handler.chapterPanelsBG, false);
		handler.chapterPanel.AddComponent<Animation>();
		Button("1", handler.chapterPanel, true);
		for(int level=2; level<=8; level++)
		{
			GameObject levelButton=Button(level.ToString(), handler.chapterPanel, true);
			typeof(MenuHandler).GetField("level"+level+"Lock").SetValue(handler, Make("level"+level+"Lock", levelButton, true));
		}
		handler.ExitDialogPanel=Make("ExitDialogPanel", null, false);
		Button("btnYes", handler.ExitDialogPanel, true);
		Button("btnNo", handler.ExitDialogPanel, true);
		handler.loadingSprite=Make("loadingSprite", null, false);
		handler.featureGrpahics=Make("featureGrpahics", null, true);
		
		DragonChanger changer=new GameObject("DragonChanger").AddComponent<DragonChanger>();
		GameObject blackCam=Make("blackCam", null, true);
		changer.menuDragon1=Dragon(1, blackCam, true);
		changer.menuDragon2=Dragon(2, blackCam, false);
		changer.menuDragon3=Dragon(3, blackCam, false);
		changer.warror1=Make("warrior1", null, false);
		changer.warrior2=Make("warrior2", null, false);
		changer.blackSp=Make("blackSp", null, false);
		MonoBehaviour.Frame();
	}
	
	/// <summary>
	/// One input line: "wait N" lets N seconds of game time pass; anything else clicks the active
	/// object of that name, as the UI does, and runs one frame.
	/// </summary>
	public static void Enter (string line) {
		if(line.StartsWith("wait "))
		{
			float seconds=float.Parse(line.Substring(5), CultureInfo.InvariantCulture);
			for(float waited=0; waited<seconds && Application.isPlaying; waited+=Time.deltaTime)
			{
				MonoBehaviour.Frame();
			}
			return;
		}
		GameObject clicked=GameObject.Find(line);
		if(clicked==null)
		{
			Console.WriteLine("no active object named "+line);
			return;
		}
		clicked.SendMessage("OnClick");
		MonoBehaviour.Frame();
	}
	
	static void Show () {
		Console.WriteLine("screen: "+string.Join(" ", GameObject.scene.Where(g => g.activeInHierarchy).Select(g => g.name)));
	}
	static GameObject Make (string name, GameObject parent, bool active) {
		GameObject made=new GameObject(name);
		made.transform.parent=parent==null ? null : parent.transform;
		made.SetActive(active);
		return made;
	}
	static GameObject Button (string name, GameObject parent, bool active) {
		GameObject button=Make(name, parent, active);
		button.AddComponent<MenuButtonClicks>();
		return button;
	}
	/// <summary>
	/// A dragon 40 units behind blackCam, facing it, so that it flies before it breathes fire.
	/// </summary>
	static GameObject Dragon (int number, GameObject blackCam, bool active) {
		GameObject dragon=Make("menuDragon"+number, null, active);
		dragon.transform.position=new Vector3(0, 0, -40);
		dragon.AddComponent<Animation>();
		MenuDragonAI ai=dragon.AddComponent<MenuDragonAI>();
		ai.moveSpeed=10;
		ai.blackCam=blackCam;
		ai.firePoint=Make("firePoint"+number, dragon, false);
		return dragon;
	}
}
