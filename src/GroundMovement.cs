/*
 * Steers a CharacterController vehicle along the waypoints Mission{missionNum}GroundWaypoint1, 2
 * and so on, which it finds in Start. Vehicles that are neither rail carts nor trail leaders also
 * get German or Allied truck materials, textures and meshes for three detail levels, picked by
 * tag. Rail carts and trail leaders get a higher speed and a wider arrival radius instead. Each
 * fixed step aims at the current waypoint, moves to the next when near enough, and reports
 * progress to GamePlayManager and path completion to AppManager.
 */
using System;
using UnityEngine;

[Serializable]
public class GroundMovement : MonoBehaviour
{
	public Transform[] waypoint;

	public float speed = 0.5f;

	public int currentWaypoint;

	public bool loop = true;

	private CharacterController character;

	public Vector3 target;

	public bool pause;

	public float turnSpeed;

	public bool isRailCart;

	public bool isTrailLeader;

	public float distanceToWayPointLimit;

	public int totalWaypoints;

	public GameObject PlaneLOD0;

	public GameObject PlaneLOD1;

	public GameObject PlaneLOD2;

	public string typeOfGroundEnemy;

	public string typeOfVehicle;

	public string typeOfTruck;

	public string missionNum;

	public int i;

	public GameObject Icon;

	public GameObject frontCart;

	public Vector3 crashOffset;

	public float crashTimer;

	public bool slowDownToStop;

	public virtual void Start()
	{
		totalWaypoints = 13;
		character = (CharacterController)GetComponent(typeof(CharacterController));
		if (!isRailCart && !isTrailLeader)
		{
			// Counts consecutive waypoint names from i + 1 and stores each in waypoint[i - 1].
			// With waypoints 1-3 present, i ends at 3 and slots 0-2 are filled. The serialized
			// array must already hold that many slots.
			while (GameObject.Find("Mission" + missionNum + "GroundWaypoint" + (i + 1)) != null)
			{
				i++;
				waypoint[i - 1] = GameObject.Find("Mission" + missionNum + "GroundWaypoint" + i).transform;
			}
			totalWaypoints = i;
			speed = 0.15f;
			distanceToWayPointLimit = 5;
			if (gameObject.tag == "planeBuildingEnemy")
			{
				typeOfGroundEnemy = "German";
			}
			else
			{
				typeOfGroundEnemy = "Allied";
			}
			typeOfVehicle = "Truck";
			typeOfTruck = "Regular";
			// A start waypoint set before Start snaps the vehicle onto that waypoint and makes the
			// next one its target.
			if (currentWaypoint > 0)
			{
				transform.position = waypoint[currentWaypoint].position;
				transform.rotation = waypoint[currentWaypoint].rotation;
				currentWaypoint++;
			}
			((Renderer)PlaneLOD0.GetComponent(typeof(Renderer))).material = Resources.Load("3DGame/Materials/" + typeOfGroundEnemy + "Material") as Material;
			((Renderer)PlaneLOD0.GetComponent(typeof(Renderer))).material.mainTexture = Resources.Load("3DGame/Textures/GroundEnemies/" + typeOfGroundEnemy + typeOfTruck + "Diffuse") as Texture;
			((MeshFilter)PlaneLOD0.GetComponent(typeof(MeshFilter))).mesh = (Mesh)Resources.Load("3DGame/Models/GroundEnemies/" + typeOfVehicle + typeOfGroundEnemy + "_LOD0", typeof(Mesh));
			((Renderer)PlaneLOD1.GetComponent(typeof(Renderer))).material = Resources.Load("3DGame/Materials/" + typeOfGroundEnemy + "Material") as Material;
			((Renderer)PlaneLOD1.GetComponent(typeof(Renderer))).material.mainTexture = Resources.Load("3DGame/Textures/GroundEnemies/" + typeOfGroundEnemy + typeOfTruck + "Diffuse") as Texture;
			((MeshFilter)PlaneLOD1.GetComponent(typeof(MeshFilter))).mesh = (Mesh)Resources.Load("3DGame/Models/GroundEnemies/" + typeOfVehicle + typeOfGroundEnemy + "_LOD1", typeof(Mesh));
			((Renderer)PlaneLOD2.GetComponent(typeof(Renderer))).material = Resources.Load("3DGame/Materials/" + typeOfGroundEnemy + "Material") as Material;
			((Renderer)PlaneLOD2.GetComponent(typeof(Renderer))).material.mainTexture = Resources.Load("3DGame/Textures/GroundEnemies/" + typeOfGroundEnemy + typeOfTruck + "Diffuse") as Texture;
			((MeshFilter)PlaneLOD2.GetComponent(typeof(MeshFilter))).mesh = (Mesh)Resources.Load("3DGame/Models/GroundEnemies/" + typeOfVehicle + typeOfGroundEnemy + "_LOD2", typeof(Mesh));
		}
		else if (isTrailLeader || isRailCart)
		{
			while (GameObject.Find("Mission" + missionNum + "GroundWaypoint" + (i + 1)) != null)
			{
				i++;
				waypoint[i - 1] = GameObject.Find("Mission" + missionNum + "GroundWaypoint" + i).transform;
			}
			distanceToWayPointLimit = 10;
			totalWaypoints = i;
			speed = 0.2f;
		}
	}

	public virtual void SetCurrentWayPoint(int NewWayPoint)
	{
		currentWaypoint = NewWayPoint;
	}

	public virtual void HideAI(bool shouldShowAI)
	{
		// Only PlaneLOD0 is checked, so PlaneLOD1, PlaneLOD2 and Icon must exist whenever it does.
		if (PlaneLOD0 != null)
		{
			((Renderer)PlaneLOD0.GetComponent(typeof(Renderer))).enabled = shouldShowAI;
			((Renderer)PlaneLOD1.GetComponent(typeof(Renderer))).enabled = shouldShowAI;
			((Renderer)PlaneLOD2.GetComponent(typeof(Renderer))).enabled = shouldShowAI;
			((Renderer)Icon.GetComponent(typeof(SpriteRenderer))).enabled = shouldShowAI;
		}
	}

	public virtual void FixedUpdate()
	{
		if (!pause)
		{
			// This sends on every fixed step while the target is the second-to-last waypoint or
			// later, not just once.
			if (currentWaypoint >= totalWaypoints - 1)
			{
				GameObject.Find("AppManager").SendMessage("GroundEnemyFinishPath");
			}
			if (slowDownToStop && speed > 0)
			{
				// At a 0.02 s fixed step, speed falls by 0.0008 per step, so 0.15 reaches zero in
				// about 188 steps, roughly 3.75 seconds.
				speed = Mathf.Max(speed - Time.deltaTime / 25, 0);
			}
			// A nonzero crashOffset means CrashOffRoad ran. When the timer runs out, only this
			// component is removed, which ends all movement.
			if (crashOffset != new Vector3(0, 0, 0))
			{
				if (crashTimer > 0)
				{
					crashTimer -= Time.deltaTime;
				}
				else
				{
					Destroy(this);
				}
			}
			if (currentWaypoint < totalWaypoints)
			{
				if (waypoint[currentWaypoint] != null)
				{
					target = waypoint[currentWaypoint].position;
					if (Vector3.Distance(transform.position, waypoint[currentWaypoint].position) < distanceToWayPointLimit)
					{
						currentWaypoint++;
						GameObject.Find("GamePlayManager").SendMessage("SetOnPathCheckPointNum", currentWaypoint);
					}
					else
					{
						Quaternion quaternion = Quaternion.LookRotation(target - transform.position);
						// crashOffset adds a yaw to the heading toward the target, so the vehicle
						// turns off its path.
						transform.rotation = Quaternion.Slerp(transform.rotation, quaternion * Quaternion.Euler(crashOffset), Time.deltaTime * turnSpeed);
						// Normalising cancels the deltaTime factor, so the vehicle moves speed
						// units along its facing each fixed step.
						Vector3 vector = transform.TransformDirection(Vector3.forward * Time.deltaTime);
						character.Move(vector.normalized * speed);
					}
				}
			}
			else if (loop)
			{
				// Looping reverses the found waypoints and restarts at index 0, so the route is driven back
				// the other way.
				currentWaypoint = 0;
				System.Array.Reverse(waypoint, 0, totalWaypoints);
			}
		}
	}

	public virtual void SetSlowDownToStop()
	{
		slowDownToStop = true;
	}

	public virtual void CrashOffRoad()
	{
		Destroy(Icon);
		gameObject.tag = "Untagged";
		if (!isRailCart && !isTrailLeader)
		{
			// Only vehicles that are neither rail carts nor trail leaders veer. They yaw 25-65
			// degrees in either direction with equal odds, for 3-7 seconds before the component is
			// removed. Rail carts and trail leaders only lose their icon and tag.
			if (UnityEngine.Random.value > 0.5f)
			{
				crashOffset = new Vector3(0, UnityEngine.Random.Range(25f, 65f), 0);
			}
			else
			{
				crashOffset = new Vector3(0, -UnityEngine.Random.Range(25f, 65f), 0);
			}
			crashTimer = UnityEngine.Random.Range(3f, 7f);
		}
	}

	public virtual void SetMissionNum(string MissionNum)
	{
		missionNum = MissionNum;
	}

	public virtual void isPaused(bool paused)
	{
		pause = paused;
	}
}
