/*
 * Moves one character along paths from the Seeker toward a goal chosen by a string tag, then plays
 * a timed animator action once it arrives. FixedUpdate works as an ordered state machine: pause
 * and grab handling, then countdowns for running actions, then arrival checks per targetString,
 * then a teleport when a path runs out, then a new target picked from cS_.roomID and
 * cS_.arbeitsplatzID, then the walk step. The target fields, path and currentWaypoint are shared
 * by every method, and RemoveTarget resets them together. CalcPath requests a path asynchronously,
 * and FixedUpdate idles until OnPathComplete sets pathComplete back to true.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

[System.Serializable]
public class pathfindScript : MonoBehaviour
{
	/// <summary>
	/// Fetched from this GameObject in Start; CalcPath and CalcPathWithoutOldPos hand their
	/// requests to it.
	/// </summary>
	private Seeker seeker;
	[HideInInspector]
	public Pathfinding.Path path;
	/// <summary>
	/// Index into path.vectorPath. Once it reaches the list's Count the path is used up, which
	/// triggers a teleport or a new target.
	/// </summary>
	public int currentWaypoint = 0;
	/// <summary>
	/// The goal passed to CalcPath and measured against in the arrival checks. RemoveTarget sets it
	/// far away so that no arrival threshold can match.
	/// </summary>
	public Vector3 targetPosition;
	public GameObject targetObject;
	/// <summary>
	/// Selects which arrival branch of FixedUpdate can fire. After RemoveTarget it is empty and
	/// matches none of them.
	/// </summary>
	public String targetString = String.Empty;
	[HideInInspector]
	public Animator animator;
	private mainScript mS_;
	[HideInInspector]
	public characterScript cS_;
	/// <summary>
	/// False while a Seeker request is pending. It starts true so that FixedUpdate runs before the
	/// first request.
	/// </summary>
	public bool pathComplete = true;
	/// <summary>
	/// The objectScript this character has marked inUse. RemoveTarget clears that flag so other
	/// characters can claim the object.
	/// </summary>
	objectScript objectScriptInUse_;
	[HideInInspector]
	public SkinnedMeshRenderer myRenderer;

	[HideInInspector]
	public float actionTimer = 0.0f;
	/// <summary>
	/// Real time gathered since the last walk step. It is used as that step's delta, so throttled
	/// off-screen characters still cover the same distance over time.
	/// </summary>
	float fpsTimer = 0.0f;

	public void Start()
	{
		// Start needs an object named "Main" and a child named "GFX". The other methods use these
		// references without null checks.
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		cS_ = (characterScript)GetComponent(typeof(characterScript));
		seeker = (Seeker)GetComponent(typeof(Seeker));
		animator = (Animator)((GameObject)transform.FindChild("GFX").gameObject).GetComponent(typeof(Animator));
		myRenderer = (SkinnedMeshRenderer)this.gameObject.GetComponentInChildren(typeof(SkinnedMeshRenderer));
	}

	/// <summary>
	/// Puts the character straight onto targetObject and does nothing when there is no target.
	/// FixedUpdate calls it when a path runs out, and OnPathComplete calls it when no usable path
	/// came back.
	/// </summary>
	public void Teleport()
	{
		if(targetObject)
		{
			// The effect is spawned at the old position only when the renderer is visible. Its
			// height is set to 0 and its volume to 30% of mS_.volumeSounds.
			if(myRenderer.isVisible == true)
			{
				GameObject teleOut = (GameObject)Instantiate(mS_.prefabs[10], transform.position, Quaternion.Euler(0, 0, 0));
				AudioSource aS = (AudioSource)teleOut.GetComponent(typeof(AudioSource));
				if(aS)
					aS.volume = mS_.volumeSounds * 0.3f;

				teleOut.transform.position = new Vector3(teleOut.transform.position.x, 0, teleOut.transform.position.z);
			}
			
			transform.position = targetObject.transform.position;
		}
	}

	/// <summary>
	/// Scans every object tagged "Door" and returns the closest by straight-line distance. With no
	/// doors it returns targetObject's position, so a target must be set before calling it.
	/// </summary>
	public Vector3 FindNearestDoor()
	{
		// Set far above any real distance so the first door always replaces it.
		float min = 9999999;
		Vector3 result = targetObject.transform.position;
		
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Door");
		foreach (GameObject go in gos)
		{
			float d = 0;
			d = Vector3.Distance(transform.position, go.transform.position);
			if (d < min)
			{
				min = d;	
				result = go.transform.position;
			}
		}
		
		return result;
	}
	
	public void FixedUpdate()
	{
	
		// Freezes the animation but does not return, so the checks below still run. With gameSpeed
		// 0 the walk loop at the end runs no iterations.
		if(mS_.gameSpeed <= 0)
		{
			animator.speed = 0;
		}

		// Waits for the Seeker callback. Nothing moves or changes while a request is open.
		if(pathComplete == false)
		{
			animator.SetFloat("Speed", 0);
			return;
		}


		// While grabbed the character shows the hang pose and its target is dropped on every tick,
		// so it picks a fresh target once released.
		if(cS_.grabbed == true)
		{
			animator.speed = 1.0f;
			animator.SetFloat("Speed", 0);
			animator.SetBool("Sit", false);
			animator.SetBool("Hang", true);
			RemoveTarget();
			return;
		}

		animator.SetBool("Hang", false);

		// A menu above state 0 freezes the animator and all logic below it.
		if(mS_.menuState > 0)
		{
			animator.speed = 0;
			return;
		}

		// Animation runs at game speed. For example, gameSpeed 3 plays it three times as fast.
		animator.speed = 1.0f * mS_.gameSpeed;

		// Seated characters stay put until something clears Sit. Without cS_.rS_ the target is
		// dropped right away.
		if(animator.GetBool("Sit") == true)
		{
			animator.SetFloat("Speed", 0);
			path = null;
			if(!cS_.rS_)
				RemoveTarget();
			return;
		}

		// Each action flag below runs the same countdown, and only one is handled per tick because
		// each branch returns. At gameSpeed 2 a 10-second action ends after 5 real seconds. The WC
		// branch also snaps the character to the object's "Waypoint" child and plays a sound
		// before releasing it.
		if(animator.GetBool("WC") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 10.0f)
			{
				actionTimer = 0;
				SetToObject("Waypoint");
				RemoveTarget();
				mS_.PlaySoundWC();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Music") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 10.0f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Arcade") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 10.0f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Drink") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 10.0f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		// The action lengths differ: Schrank_High 4, Schrank_Low 1.5, Trash 2, Desk 3 and Kopierer
		// 3.15, while the others use 10.
		if(animator.GetBool("Schrank_High") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 4.0f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Schrank_Low") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 1.5f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Sessel") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 10.0f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Snack") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 10.0f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Trash") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 2.0f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Desk") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 3.0f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}

		if(animator.GetBool("Kopierer") == true)
		{
			actionTimer += Time.deltaTime * mS_.gameSpeed;
			if(actionTimer > 3.15f)
			{
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			return;
		}


		// The arrival checks follow, one per targetString, each with its own distance threshold.
		// On arrival each sets its action flag, resets actionTimer and returns, so the countdowns
		// above take over on the next tick. Arbeitsplatz instead sets Sit, copies the target's
		// pose and sets cS_.isOnWork.
		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 1.0f && targetString == "Arbeitsplatz")
			{
				animator.SetBool("Sit", true);
				animator.SetFloat("Speed", 0);
				transform.position = targetObject.transform.position;
				transform.rotation = targetObject.transform.rotation;
				cS_.isOnWork = true;
				return;
			}
		}
		else
		{
			// Unity's null test also covers a destroyed target, so a target removed from the scene
			// clears all target state. This else repeats after every arrival check.
			RemoveTarget();
		}

		// The path ended before the threshold was reached, so the character teleports onto the
		// target. That lets the distance check succeed on a later tick.
		if((path != null) && targetString == "Arbeitsplatz")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}


		if(targetObject)
		{
			// A random walk counts as finished within 1 unit. Clearing the target makes the
			// selection step below pick the next goal.
			if(Vector3.Distance(transform.position, targetPosition) < 1.0f && targetString == "Random")
			{
				animator.SetFloat("Speed", 0);
				RemoveTarget();
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		// Unlike the other exhausted-path branches this one does not return, so the checks below
		// still run in the same tick.
		if((path != null) && targetString == "Random")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
			}
		}

		if(targetObject)
		{
			// Most object actions need 0.5 units and then snap to the object's "Position" child,
			// which is a sibling of the "Waypoint" target, so the animation lines up with the
			// object.
			if(Vector3.Distance(transform.position, targetPosition) < 0.5f && targetString == "WC")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("WC", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "WC")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 0.5f && targetString == "Music")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("Music", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Music")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 0.5f && targetString == "Arcade")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("Arcade", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Arcade")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 0.5f && targetString == "Drink")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("Drink", true);
				actionTimer = 0;
				mS_.PlaySoundDrink();
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Drink")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 0.5f && targetString == "Schrank_High")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("Schrank_High", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Schrank_High")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 0.5f && targetString == "Schrank_Low")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("Schrank_Low", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Schrank_Low")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 1.0f && targetString == "Sessel")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("Sessel", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Sessel")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 0.5f && targetString == "Snack")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("Snack", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Snack")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			// Trash (0.7) and Desk (2.5) do not call SetToObject, so the character plays the
			// action wherever it stopped.
			if(Vector3.Distance(transform.position, targetPosition) < 0.7f && targetString == "Trash")
			{
				animator.SetFloat("Speed", 0);
				animator.SetBool("Trash", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Trash")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 2.5f && targetString == "Desk")
			{
				animator.SetFloat("Speed", 0);
				animator.SetBool("Desk", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Desk")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		if(targetObject)
		{
			if(Vector3.Distance(transform.position, targetPosition) < 0.5f && targetString == "Kopierer")
			{
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				animator.SetBool("Kopierer", true);
				actionTimer = 0;
				return;
			}
		}
		else
		{
			RemoveTarget();
		}

		if((path != null) && targetString == "Kopierer")
		{
			if(currentWaypoint >= path.vectorPath.Count)
			{
				Teleport();
				return;
			}
		}

		// New targets are chosen by room state. A character with a room and a workplace goes to
		// GoToArbeitsplatz, one with no room wanders anywhere, and one with a room but no
		// workplace wanders in its room. These three cases cover every combination, and each
		// returns when path is null or used up, so past here path is set and has waypoints left.
		if((cS_.roomID > 0) && cS_.arbeitsplatzID != -1)
		{
			if(path == null)
			{
			
				GoToArbeitsplatz();
				return;
			}
			if(currentWaypoint >= path.vectorPath.Count)
			{
				GoToArbeitsplatz();
				return;
			}
		}

		if(cS_.roomID <= 0)
		{
			if(path == null)
			{
				RandomTarget();
				return;
			}
			if(currentWaypoint >= path.vectorPath.Count)
			{
				RandomTarget();
				return;
			}
		}

		if((cS_.roomID > 0) && cS_.arbeitsplatzID == -1)
		{
			if(path == null)
			{
				RandomTargetInRoom();
				return;
			}
			if(currentWaypoint >= path.vectorPath.Count)
			{
				RandomTargetInRoom();
				return;
			}
		}

		// Off-screen characters only step once per 0.1 s of gathered time. Because the step length
		// uses fpsTimer, their average speed still matches visible characters.
		fpsTimer += Time.deltaTime;
		if(myRenderer.isVisible == false)
		{
			if(fpsTimer < 0.1f)
			{
				return;
			}
		}

		// One step per unit of game speed. Each step moves 1.5 × fpsTimer. For example, gameSpeed
		// 2 and fpsTimer 0.02 give two steps of 0.03, so 0.06 units this tick, or 1.5 × gameSpeed
		// units per second.
		for(int s = 0; s < mS_.gameSpeed; s++)
		{
			// The yaw is saved before LookAt snaps the facing. The translation uses the snapped
			// direction, so movement goes straight at the waypoint, and then the visible yaw is
			// set only 13% of the way from the old angle toward the new one.
			float y = transform.localEulerAngles.y;
			if(currentWaypoint < path.vectorPath.Count)
			{
				transform.LookAt(path.vectorPath[currentWaypoint]);
				transform.Translate(Vector3.forward * 1.5f * fpsTimer);
				animator.SetFloat("Speed", 1);

				float ny = Mathf.LerpAngle(y, transform.localEulerAngles.y, 0.13f);
				
				transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, ny, transform.localEulerAngles.z);
				// Pitch and roll from LookAt are zeroed so the character stays upright when a
				// waypoint sits higher or lower.
				transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);
				transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, 0);
				
				// A waypoint counts as reached within 0.1 units, and then the next one becomes the
				// heading.
				if (Vector3.Distance(transform.position, path.vectorPath[currentWaypoint]) < 0.1f)
				{
					currentWaypoint++;
				}
			}
		}
		// The gathered time has been spent on this tick's movement, so the next tick starts
		// counting again from zero.
		fpsTimer = 0;
	}

	/// <summary>
	/// Releases any claimed object, clears every action flag including Sit, and resets the target.
	/// A null path makes FixedUpdate choose a new target on its next tick. It does not touch
	/// pathComplete, so a request already running still calls OnPathComplete, which sets path.
	/// </summary>
	public void RemoveTarget()
	{
		if(objectScriptInUse_)
		{
			objectScriptInUse_.inUse = false;
		}
		objectScriptInUse_ = null;

		animator.SetBool("Sit", false);
		animator.SetBool("WC", false);
		animator.SetBool("Music", false);
		animator.SetBool("Arcade", false);
		animator.SetBool("Drink", false);
		animator.SetBool("Schrank_High", false);
		animator.SetBool("Schrank_Low", false);
		animator.SetBool("Sessel", false);
		animator.SetBool("Snack", false);
		animator.SetBool("Trash", false);
		animator.SetBool("Desk", false);
		animator.SetBool("Kopierer", false);
		
		// Far away on purpose, so none of the arrival distance checks can pass without a new
		// target.
		targetPosition = new Vector3(-9999, -9999, -9999);
		targetObject = null;
		targetString = String.Empty;
		path = null;
	}

	/// <summary>
	/// Requests a new path to the stored targetPosition from the current position. If the target no
	/// longer exists, it clears all target state instead.
	/// </summary>
	public void RecalculatePath()
	{
		if(!targetObject)
			RemoveTarget();
		else
			CalcPath(targetPosition);
	}

	/// <summary>
	/// Does the same as CalcPath: it starts a request from the current position and blocks
	/// FixedUpdate until OnPathComplete runs.
	/// </summary>
	public void CalcPathWithoutOldPos(Vector3 t)
	{
		pathComplete = false;
		seeker.StartPath(transform.position, t, OnPathComplete);
	}

	/// <summary>
	/// Starts an async request from the current position to t. Setting pathComplete first keeps
	/// FixedUpdate from walking an old path while the new one is computed.
	/// </summary>
	public void CalcPath(Vector3 t)
	{
		pathComplete = false;
		seeker.StartPath(transform.position, t, OnPathComplete);
	}

	/// <summary>
	/// Called by the Seeker. On success it stores the path and restarts at waypoint 0. On error it
	/// logs and keeps the previous path, which may be null.
	/// </summary>
	public void OnPathComplete(Pathfinding.Path p)
	{
		pathComplete = true;
		if(!p.error)
		{
			path = p;
			currentWaypoint = 0;
		}
		else
			Debug.Log(p.error);

		// With no path, or one of at most one point (for example start and goal on the same node),
		// the character teleports straight onto the target.
		if(path == null)
			Teleport();

		if(path != null)
		{
			if(path.vectorPath.Count <= 1)
				Teleport();
		}
	}

	/// <summary>
	/// Snaps position and rotation to the child named c of targetObject's parent, that is, a
	/// sibling of the targeted "Waypoint". It does nothing when there is no target.
	/// </summary>
	public void SetToObject(string c)
	{
		if(!targetObject) return;
		GameObject parent = (GameObject)targetObject.transform.parent.gameObject;
		GameObject go = (GameObject)parent.transform.FindChild(c).gameObject;
		transform.position = (Vector3)go.transform.position;
		transform.eulerAngles = go.transform.eulerAngles;
	}

	/// <summary>
	/// Claims a free object of kind c and starts a path to its "Waypoint" child. It first takes the
	/// first free match in cS_.rS_.objectScripts and returns. Otherwise it goes through
	/// mS_.lS_.scriptObjects, where each free match is taken only on a 1-in-5 roll. If no roll
	/// succeeds, the character ends up with no target, and FixedUpdate falls back to its default
	/// selection.
	/// </summary>
	public void GoToObject(string c)
	{

		if(!cS_) return;

		// Drops any previous claim first, so one character never holds two objects.
		RemoveTarget();
		GameObject result = null;

		if(cS_.rS_)
		{			
			foreach (objectScript objectScript in cS_.rS_.objectScripts)
			{
				if(c == "Music")
				if(objectScript.isMusic == true)
				{
					// A match must still exist, have its my object and not be inUse. The target is
					// the "Waypoint" child of my.
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						// The inUse mark keeps other characters from choosing this object until
						// RemoveTarget releases it.
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;
						return;
					}
				}

				if(c == "Arcade")
				if(objectScript.isArcade == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;
						return;
					}
				}

				if(c == "Drink")
				if(objectScript.isDrink == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}

				if(c == "Schrank_High")
				if(objectScript.isSchrankHigh == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}

				if(c == "Schrank_Low")
				if(objectScript.isSchrankLow == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}

				if(c == "Sessel")
				if(objectScript.isSessel == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}

				if(c == "Snack")
				if(objectScript.isSnack == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}

				if(c == "Trash")
				if(objectScript.isTrash == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}

				if(c == "Desk")
				if(objectScript.isDesk == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}

				if(c == "Kopierer")
				if(objectScript.isKopierer == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}


				if(c == "WC")
				if(objectScript.isWC == true)
				{
					if(objectScript && objectScript.my && !objectScript.inUse)
					{
						cS_.isOnWork = false;
						result = (GameObject)objectScript.my.transform.FindChild("Waypoint").gameObject;
						targetString = c;
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						objectScript.inUse = true;
						objectScriptInUse_ = objectScript;

						return;
					}
				}
			}
		}


		//global
		foreach (objectScript gos in mS_.lS_.scriptObjects)
		{		
			if(!gos) continue;

			if(c == "Music")			
			if(gos.isMusic == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						// Random.Range with ints excludes the upper bound and returns 0 to 4, so
						// roll == 1 happens with a 20% chance per free match.
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							// Break leaves the whole foreach, so at most one global object is
							// claimed.
							break;
						}
					}
				}
			}

			if(c == "Arcade")
			if(gos.isArcade == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "Drink")
			if(gos.isDrink == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "Schrank_High")
			if(gos.isSchrankHigh == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "Schrank_Low")
			if(gos.isSchrankLow == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "Sessel")
			if(gos.isSessel == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "Snack")
			if(gos.isSnack == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "Trash")
			if(gos.isTrash == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "Desk")
			if(gos.isDesk == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "Kopierer")
			if(gos.isKopierer == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}

			if(c == "WC")
			if(gos.isWC == true)
			{
				if(gos)
				{
					if(!gos.inUse)
					{
						int roll = Random.Range(0, 5);
						if(roll==1)
						{
							cS_.isOnWork = false;
							result = (GameObject)gos.gameObject.transform.FindChild("Waypoint").gameObject;
							targetString = c;
							targetPosition = result.transform.position;
							targetObject = result;
							CalcPath(targetPosition);
							gos.inUse = true;
							objectScriptInUse_ = gos;
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Drops the current target and then gives each ground object on layer 8 a 1-in-100 chance, in
	/// array order. The first hit becomes a "Random" target. With 50 eligible objects the chance
	/// that any is picked is about 1 − 0.99^50 ≈ 39%. On a miss path stays null, and FixedUpdate
	/// tries again on the next tick.
	/// </summary>
	public void RandomTarget()
	{
		if(!mS_) return;
		if(!mS_.lS_) return;
		if(!cS_) return;
		
		RemoveTarget();

		
		GameObject result = null;
		
		for(int i = 0; i < mS_.lS_.gosGround.Length; i++)
		{
			if(mS_.lS_.gosGround[i])
			{
				if(mS_.lS_.gosGround[i].layer == 8)
				if(Random.Range(0, 100) == 1)
				{
					result = (GameObject)mS_.lS_.gosGround[i];
					targetString = "Random";
					targetPosition = result.transform.position;
					targetObject = result;
					CalcPath(targetPosition);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Works like RandomTarget, but only ground objects named "GROUND_" plus cS_.rS_.ID can be
	/// picked.
	/// </summary>
	public void RandomTargetInRoom()
	{
		if(!mS_) return;
		if(!mS_.lS_) return;
		if(!cS_) return;
		if(!cS_.rS_) return;
		
		RemoveTarget();

		
		GameObject result = null;
		
		for(int i = 0; i < mS_.lS_.gosGround.Length; i++)
		{
			if(mS_.lS_.gosGround[i])
			{
				// The roll happens before the name check, so every ground object uses up a roll,
				// and a hit on a non-matching object is lost.
				if(Random.Range(0, 100) == 1)
				{
					if(mS_.lS_.gosGround[i].name == "GROUND_" + cS_.rS_.ID.ToString())
					{
						result = (GameObject)mS_.lS_.gosGround[i];
						targetString = "Random";
						targetPosition = result.transform.position;
						targetObject = result;
						CalcPath(targetPosition);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Targets the "Waypoint" child of cS_.oS_.my. It returns early without a workplace, which
	/// leaves path null so FixedUpdate calls again.
	/// </summary>
	public void GoToArbeitsplatz()
	{
		if(!cS_) return;
		if(!cS_.oS_) return;
		if(cS_.arbeitsplatzID == -1) return;
		
		RemoveTarget();
		
		targetString = "Arbeitsplatz";
		GameObject result = (GameObject)cS_.oS_.my.transform.FindChild("Waypoint").gameObject;
		targetObject = result;
		targetPosition = result.transform.position;
		// Only targetPosition is set to height 0. targetObject keeps its real height, so the
		// arrival check measures to the floor point while the seated pose copies the real
		// transform.
		targetPosition.y = 0;
		CalcPath(targetPosition);
	}
}
