/*
 * In the HUB this sends the current plane index to every object tagged picButton. At start it
 * counts the completedScenes0 to 9 flags; when exactly 1 or 10 are set, it selects Title0 and
 * fades in selectMessage0.
 */
using UnityEngine;

public class HUBManager : MonoBehaviour
{
	public int unlockedScenes;
	public int fadeTitle;

	public virtual void Awake()
	{
		int currentPlane = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;
		GameObject[] buttons;
		buttons = GameObject.FindGameObjectsWithTag("picButton");
		for(int i = 0; i<buttons.Length; i++)
			buttons[i].SendMessage("setplaneIndex", currentPlane);
		
		
	}
	public virtual void Start()
	{
        SnapToProperChild();
    }
    public virtual void SnapToProperChild()
    {
        // unlockedScenes is not reset here, so a second call adds to the earlier total.
        for (int i = 0; i <= 9; i++)
        {
            unlockedScenes += PlayerPrefs.GetInt("completedScenes" + i);
        }

        // A count of 1 means one flag is set; a count of 10 means keys 0 through 9 are all set.
        if (unlockedScenes == 1 || unlockedScenes == 10)
        {
            GameObject.Find("Title0").SendMessage("isChoosen", true);
            GameObject.Find("selectMessage0").SendMessage("Fade", 1f);
            print("DONE");
        }
    }
}
