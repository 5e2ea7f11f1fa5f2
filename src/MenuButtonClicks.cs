/*
 * Handles clicks for every main-menu button, since this one component sits on many buttons and
 * branches on the GameObject's name. Start copies panel, button and lock-sprite references from
 * the MenuHandler component on the object named "MenuHandler", so that object must exist before
 * any click. The chapter pages are tracked in the static rightArrowNo, which the left and right
 * arrow buttons share. Level buttons named "1" to "8" skip loading while their lock sprite is
 * active. Otherwise they store SelectedLevel in PlayerPrefs, show the loading sprite and load a
 * scene one second later.
 */
using UnityEngine;

public class MenuButtonClicks : MonoBehaviour {
	private GameObject menuFinder;
	private GameObject MainMenuPanel;
	private GameObject exitDialogPanel;
	private GameObject chapterPanelBackGround;
	private GameObject chapterPanel;
	private GameObject briefingPanel;
	private GameObject SoundOnButton;
	private GameObject SoundOffButton;
	private GameObject rightArrowButton;
	private GameObject leftArrowButton;
	private GameObject level2LockSp;
	private GameObject level3LockSp;
	private GameObject level4LockSp;
	private GameObject level5LockSp;
	private GameObject level6LockSp;
	private GameObject level7LockSp;
	private GameObject level8LockSp;
	/// <summary>
	/// Static, so every button instance sees the value the last level click parsed from its name;
	/// the load methods read it only to print it.
	/// </summary>
	static int selectedLevel;
	private GameObject LoadingSprite;
	private GameObject FeatureGraphicSp;
	private MenuSounds soundObj;
	/// <summary>
	/// Shared by the separate left and right arrow instances as the chapter page, 0 to 2. Statics
	/// outlive scene loads, so MenuHandler.Start resets it to 0 each time the menu opens.
	/// </summary>
	public static int rightArrowNo;
	// Use this for initialization
	void Start () {
		 
		// Runs in Start, so every button carrying this component requests an interstitial when the
		// menu loads; an object tagged "ads" with that component must be present.
		GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().
		SendMessage("show_admob_interstitial");
		// Panels are read from MenuHandler's inspector fields because some start inactive, and
		// GameObject.Find does not return inactive objects.
		menuFinder=GameObject.Find("MenuHandler");
		MainMenuPanel=menuFinder.GetComponent<MenuHandler>().MainMenuPanel;
		exitDialogPanel=menuFinder.GetComponent<MenuHandler>().ExitDialogPanel;
		chapterPanelBackGround=menuFinder.GetComponent<MenuHandler>().chapterPanelsBG;
		chapterPanel=menuFinder.GetComponent<MenuHandler>().chapterPanel;
		LoadingSprite=menuFinder.GetComponent<MenuHandler>().loadingSprite;
		FeatureGraphicSp=menuFinder.GetComponent<MenuHandler>().featureGrpahics;
		level2LockSp=menuFinder.GetComponent<MenuHandler>().level2Lock;
		level3LockSp=menuFinder.GetComponent<MenuHandler>().level3Lock;
		level4LockSp=menuFinder.GetComponent<MenuHandler>().level4Lock;
		level5LockSp=menuFinder.GetComponent<MenuHandler>().level5Lock;
		level6LockSp=menuFinder.GetComponent<MenuHandler>().level6Lock;
		level7LockSp=menuFinder.GetComponent<MenuHandler>().level7Lock;
		level8LockSp=menuFinder.GetComponent<MenuHandler>().level8Lock;
		SoundOnButton=menuFinder.GetComponent<MenuHandler>().SoundOnBtn;
		SoundOffButton=menuFinder.GetComponent<MenuHandler>().SoundOffBtn;
		rightArrowButton=menuFinder.GetComponent<MenuHandler>().rightArrowBtn;
		leftArrowButton=menuFinder.GetComponent<MenuHandler>().leftArrowBtn;
		soundObj=menuFinder.GetComponent<MenuSounds>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// The click sound plays before the name is checked, so it plays for every click, including
		// clicks on locked levels.
		soundObj.PlayButtonSound();
		if(name=="btnPlay")
		{
			MainMenuPanel.SetActive(false);
			chapterPanelBackGround.SetActive(true);
			chapterPanel.SetActive(true);
		}
		else if(name=="btnBack")
		{
			MainMenuPanel.SetActive(true);
			chapterPanel.SetActive(false);
			chapterPanelBackGround.SetActive(false);
		}
		else if(name=="btnHelp")
		{
			MainMenuPanel.SetActive(false);
		}
		else if(name=="btnCross")
		{
			MainMenuPanel.SetActive(true);
		}
		else if(name=="btnExit")
		{
			GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().
			SendMessage("show_admob_interstitial");
			MainMenuPanel.SetActive(false);
			exitDialogPanel.SetActive(true);
		}
		else if(name=="btnRightArrow")
		{
			print(name);
			gameObject.animation.Play("animRightArrow");
			// From page 0, one click makes the page 1, shows the left arrow and plays anim_p1. A
			// second click makes it 2, plays anim_p2 and hides this button, so the page cannot go
			// past 2.
			rightArrowNo=rightArrowNo+1;
			print (rightArrowNo);
			
			if(rightArrowNo==1)
			{
				leftArrowButton.SetActive(true);
				chapterPanel.animation.Play("anim_p1");
				
			}
			else if(rightArrowNo==2)
			{
				chapterPanel.animation.Play("anim_p2");
				gameObject.SetActive(false);
				
			}
			
			
		}
		else if(name=="btnLeftArrow")
		{
			print(name);
			// This decrements before the checks. From page 1 it reaches 0, hides this button and
			// plays anim_leftp1. From page 2 it reaches 1, shows the right arrow again and plays
			// anim_leftp2.
			rightArrowNo=rightArrowNo-1;
			gameObject.animation.Play("animRightArrow");
			if(rightArrowNo==0)
			{
				gameObject.SetActive(false);
				chapterPanel.animation.Play("anim_leftp1");
				
			}
			else if(rightArrowNo==1)
			{
				rightArrowButton.SetActive(true);
				chapterPanel.animation.Play("anim_leftp2");
			}
		}
		else if(name=="btnSoundOn")
		{
			// The On button mutes. It saves "False" under SoundValue, which MenuHandler.Start
			// reads on the next menu load, and swaps itself for the Off button.
			PlayerPrefs.SetString("SoundValue", "False");
			gameObject.SetActive(false);
			SoundOffButton.SetActive(true);
			AudioListener.volume=0;
			
		}
		else if(name=="btnSoundOFF")
		{
			// This is the reverse of btnSoundOn: it saves "True", unmutes and shows the On button
			// again.
			PlayerPrefs.SetString("SoundValue", "True");
			gameObject.SetActive(false);
			SoundOnButton.SetActive(true);
			AudioListener.volume=1;
			
		}
		else if(name=="btnRate")
		{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dragon.hunter.deadly.free");
		}
		else if(name=="btnMore")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		else if(name=="btnNo")
		{
			
			MainMenuPanel.SetActive(true);
			exitDialogPanel.SetActive(false);
		}
		else if(name=="btnYes")
		{
			print ("yes");
			Application.Quit();
		}
		else if(name=="1")
		{
			// Level 1 has no lock check. int.Parse turns the name "1" into 1 for PlayerPrefs. The
			// one-second Invoke leaves time to draw the loading sprite before the scene load.
			LoadingSprite.SetActive(true);
			selectedLevel=int.Parse(name);
			PlayerPrefs.SetInt("SelectedLevel", selectedLevel);
			Invoke("GameStart",1);
		}
		else if(name=="2")
		{
			// A level counts as locked while its lock sprite is active in the hierarchy;
			// MenuHandler.Awake hides the sprites of unlocked levels before this runs.
			if(!level2LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel=int.Parse(name);
			PlayerPrefs.SetInt("SelectedLevel", selectedLevel);
			Invoke("GameStart",1);
			}
			else
			{
				print ("level 2 is locked");
			}
			
		}
		else if(name=="3")
		{
			if(!level3LockSp.activeInHierarchy)
			{
				// Levels 3 to 8 also request an interstitial before loading; levels 1 and 2 do
				// not.
				GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().
			SendMessage("show_admob_interstitial");
			LoadingSprite.SetActive(true);
			selectedLevel=int.Parse(name);
			PlayerPrefs.SetInt("SelectedLevel", selectedLevel);
			Invoke("GameStart",1);
			}
			else
			{
				print ("level 3 is locked");
			}
			
		}
		else if(name=="4")
		{
			if(!level4LockSp.activeInHierarchy)
			{
				GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().
			SendMessage("show_admob_interstitial");
			LoadingSprite.SetActive(true);
			selectedLevel=int.Parse(name);
			PlayerPrefs.SetInt("SelectedLevel", selectedLevel);
			Invoke("GameStart",1);
			}
			else
			{
				print ("level 4 is locked");
			}
			
		}
		else if(name=="5")
		{
			if(!level5LockSp.activeInHierarchy)
			{
				GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().
			SendMessage("show_admob_interstitial");
			LoadingSprite.SetActive(true);
			selectedLevel=int.Parse(name);
			PlayerPrefs.SetInt("SelectedLevel", selectedLevel);
			Invoke("GameStart",1);
			}
			else
			{
				print ("level 5 is locked");
			}
			
		}
		else if(name=="6")
		{
			if(!level6LockSp.activeInHierarchy)
			{
				GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().
			SendMessage("show_admob_interstitial");
			LoadingSprite.SetActive(true);
			selectedLevel=int.Parse(name);
			PlayerPrefs.SetInt("SelectedLevel", selectedLevel);
			// Levels 6 to 8 invoke GameStarterLevel2, loading two build indices past the menu,
			// while levels 1 to 5 load one past. With the menu at index 0, level 4 loads scene 1
			// and level 7 loads scene 2.
			Invoke("GameStarterLevel2",1);
			}
			else
			{
				print (name+"is locked");
			}
			
		}
		else if(name=="7")
		{
			if(!level7LockSp.activeInHierarchy)
			{
				GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().
			SendMessage("show_admob_interstitial");
			LoadingSprite.SetActive(true);
			selectedLevel=int.Parse(name);
			PlayerPrefs.SetInt("SelectedLevel", selectedLevel);
			Invoke("GameStarterLevel2",1);
			}
			else
			{
				print (name+"is locked");
			}
		}
		else if(name=="8")
		{
			if(!level8LockSp.activeInHierarchy)
			{
				GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().
			SendMessage("show_admob_interstitial");
			LoadingSprite.SetActive(true);
			selectedLevel=int.Parse(name);
			PlayerPrefs.SetInt("SelectedLevel", selectedLevel);
			Invoke("GameStarterLevel2",1);
			}
			else
			{
				print (name+"is locked");
			}
		}
		
		
		
	}
	/// <summary>
	/// Each of these loads the scene that is 1, 2, 3 or 4 build indices after the current one.
	/// </summary>
	void LoadingLevel1()
	{
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void LoadingLevelTwo()
	{
		Application.LoadLevel(Application.loadedLevel+2);
	}
	void LoadingLevelThree()
	{
		Application.LoadLevel(Application.loadedLevel+3);
	}
	void LoadingLevelFour()
	{
		Application.LoadLevel(Application.loadedLevel+4);
	}
	/// <summary>
	/// Called by Invoke from the level 1 to 5 branches, one second after the click.
	/// </summary>
	void GameStart()
	{
		print ("Selected level is"+selectedLevel);
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void GameStarterLevel2()
	{
		print ("Selected level is"+selectedLevel);
		Application.LoadLevel(Application.loadedLevel+2);
	}
	
}
