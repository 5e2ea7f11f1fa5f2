using UnityEngine;

/// <summary>
/// Flies forward until within 25 units of blackCam, then faces it, breathes fire after 0.5 s and
/// returns to idle after 5 s.
/// </summary>
public class MenuDragonAI : MonoBehaviour {
	public float moveSpeed;
	public GameObject blackCam;
	public GameObject firePoint;
	bool isChangeAnim;
	// Use this for initialization
	void Start () {
	isChangeAnim=false;
	blackCam.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		float distance=Vector3.Distance(transform.position,blackCam.transform.position);
		if(distance>25)
		{
		transform.Translate(Vector3.forward*Time.deltaTime*moveSpeed);
		}
		else if(distance<=25 && !isChangeAnim)
		{
			transform.LookAt(blackCam.transform.position);
			// Set here so that these Invokes are queued once, not on every frame in range.
			isChangeAnim=true;
			Invoke ("FireStart",0.5f);
			Invoke ("FireStop",5f);
			animation.CrossFade("breath fire");
		}
		
	
		
		
		
	}
	void FireStop()
	{
	   isChangeAnim=true;
		firePoint.SetActive(false);
		animation.CrossFade("idle");
	}
void FireStart()
{
		firePoint.SetActive(true);
}
}
