/*
 * Holds the inspector-assigned menu objects that MenuButtonClicks copies in its own Start. Awake
 * hides the lock sprite of each level that saved progress marks unlocked, so the lock sprites are
 * set before any button checks them. Start then resets the shared arrow page and restores the
 * saved sound setting to both the toggle buttons and the global volume.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {
	public GameObject MainMenuPanel;
	public GameObject ExitDialogPanel;
	public GameObject chapterPanelsBG;
	public GameObject chapterPanel;
	public GameObject SoundOnBtn;
	public GameObject SoundOffBtn;
	public GameObject rightArrowBtn;
	public GameObject leftArrowBtn;
	public GameObject loadingSprite;
	public GameObject featureGrpahics;
	public GameObject level2Lock;
	public GameObject level3Lock;
	public GameObject level4Lock;
	public GameObject level5Lock;
	public GameObject level6Lock;
	public GameObject level7Lock;
	public GameObject level8Lock;
	// Use this for initialization
	void Awake () {
		
		LockerUnclockerChecker();
	}
	void Start () {
		
		MenuButtonClicks.rightArrowNo=0;
		// The default "True" keeps sound on at first launch; any other stored value mutes.
		string soundValue=PlayerPrefs.GetString("SoundValue","True");
		print ("SoundV"+soundValue);
	if(soundValue=="True")
	{
		SoundOnBtn.SetActive(true);
		SoundOffBtn.SetActive(false);
		AudioListener.volume=1;
		
	}
		else
		{
			SoundOnBtn.SetActive(false);
			SoundOffBtn.SetActive(true);
			AudioListener.volume=0;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each LevelNLock key defaults to "True". Only the exact string "False" hides a sprite, and
	/// nothing here re-activates one, so the sprites start active in the scene. For example,
	/// Level4Lock = "False" hides level4Lock, and button "4" then loads.
	/// </summary>
	void LockerUnclockerChecker()
	{
		string level2Locked=PlayerPrefs.GetString("Level2Lock","True");
		string level3Locked=PlayerPrefs.GetString("Level3Lock","True");
		string level4Locked=PlayerPrefs.GetString("Level4Lock","True");
		string level5Locked=PlayerPrefs.GetString("Level5Lock","True");
		string level6Locked=PlayerPrefs.GetString("Level6Lock","True");
		string level7Locked=PlayerPrefs.GetString("Level7Lock","True");
		string level8Locked=PlayerPrefs.GetString("Level8Lock","True");
		
		print ("Level 2 locked value "+level2Locked);
		if(level2Locked=="False")
		{
			
			level2Lock.SetActive(false);
		}
		if(level3Locked=="False")
		{
			level3Lock.SetActive(false);
		}
		if(level4Locked=="False")
		{
			level4Lock.SetActive(false);
		}
		if(level5Locked=="False")
		{
			level5Lock.SetActive(false);
		}
		if(level6Locked=="False")
		{
			level6Lock.SetActive(false);
		}
		if(level7Locked=="False")
		{
			level7Lock.SetActive(false);
		}
		if(level8Locked=="False")
		{
			level8Lock.SetActive(false);
		}
		
		
	}
}
