using UnityEngine;

public class DragonChanger : MonoBehaviour {
	public GameObject menuDragon1;
	public GameObject menuDragon2;
	public GameObject menuDragon3;
	public GameObject warror1;
	public GameObject warrior2;
	public GameObject blackSp;
	private int changeIndex;
	// Use this for initialization
	void Start () {
		changeIndex=0;
		// Both timers repeat every 6 seconds; ShowBlackSp fires one second before each change step,
		// starting at 4 seconds.
		InvokeRepeating("DragonChangerMethod",5,6f);
		InvokeRepeating("ShowBlackSp",4f,6f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void DragonChangerMethod()
	{
		changeIndex++;
		// The counter cycles 1, 2, 3; the 3 step cancels this timer, so it never wraps back to 0.
		changeIndex=changeIndex%4;
		print (changeIndex);
		if(changeIndex==1)
		{
			Destroy(menuDragon1);
			menuDragon2.SetActive(true);
		
		}
		else if(changeIndex==2)
		{
			Destroy (menuDragon2);
			warror1.SetActive(true);
			warrior2.SetActive(true);
			// From step 2 on, ShowBlackSp stops re-activating blackSp.
			CancelInvoke("ShowBlackSp");
			menuDragon3.SetActive(true);
		}
		else if(changeIndex==3)
		{
			menuDragon3.SetActive(true);
			CancelInvoke("DragonChangerMethod");
			
		}
		
	}
	void ShowBlackSp()
	{
		blackSp.SetActive(true);
	}
}
