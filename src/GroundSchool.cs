/*
 * The digit after "GroundSchool" in the loaded scene name picks the step. Steps 2 and 3 play a
 * video built from the AppManager's language and current plane. Step 1 goes to MultiMedia and step
 * 2 goes to a scene chosen by plane index. Step 3 records the plane as completed and last played,
 * then returns to HUB.
 */
using UnityEngine;

public class GroundSchool : MonoBehaviour 
{
	void Start () 
	{
		// "GroundSchool" is 12 characters long, so Substring(12,1) is the step digit:
		// "GroundSchool2" gives 2.
		int Lev = int.Parse(Application.loadedLevelName.Substring(12,1));
		
		string currentLanguage = GameObject.Find("AppManager").GetComponent<AppManager>().language;
		// The planeList entry at planeIndex is turned into text inside the movie path.
		object plane = GameObject.Find("AppManager").GetComponent<AppManager>().planeList[GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex];
		if (Lev != 1)
			Handheld.PlayFullScreenMovie (""+ currentLanguage + "/" + plane + "/video" + Lev + ".m4v", Color.black, FullScreenMovieControlMode.CancelOnInput);
		Resources.UnloadUnusedAssets();
		print ("Played: " + currentLanguage + "/" + plane + "/video" + Lev + ".mp4");
		
		if(Lev == 1)
			Application.LoadLevelAsync("MultiMedia");
		if (Lev == 2) 
		{
			int next = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;
			
			// Plane indices 4 and 5 both load EnemyPlaneClickThrough. Index 3 loads synchronously.
			// Any index not listed loads nothing.
			if(next==0) //BASICS OF FLIGHT
				Application.LoadLevelAsync("PrinciplesOfFlight");
			else if(next==1)
				Application.LoadLevelAsync("Technology");
			else if(next==2)
				Application.LoadLevelAsync("Ground");
			else if(next==4)
				Application.LoadLevelAsync("EnemyPlaneClickThrough");
			else if(next==5)
				Application.LoadLevelAsync("EnemyPlaneClickThrough");
			else if(next==6)
				Application.LoadLevelAsync("AirWarfare");
			else if(next==3)
				Application.LoadLevel("AircraftTypes");
		}
		if (Lev == 3)
		{
			// Completion keys are one higher than the index. Finishing plane 0 sets
			// completedScenes1, which the HUB reads as unlocking entry 1.
			PlayerPrefs.SetInt("completedScenes" + (GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex+1),1);
			// Plane 5 also sets completedScenes5, so it marks both key 5 and key 6.
			if (GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex == 5)
				PlayerPrefs.SetInt("completedScenes5",1);
			
			GameObject.Find("AppManager").GetComponent<AppManager>().lastPlayedLevel = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;
			// The last played plane is stored twice: once on the field directly and once through
			// the SetLastLevelPlayed message.
			GameObject.Find("AppManager").SendMessage("SetLastLevelPlayed", GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex);
			
			Application.LoadLevelAsync("HUB");
		}
	}
}
