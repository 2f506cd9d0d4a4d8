/*
 * Pans and zooms the scene camera from keys, screen edges, the mouse wheel and right-button drags,
 * or glides toward a requested point. Each Update runs ControllCamera, then SetCameraLimits, and
 * ControllCamera ends by calling Limits to clamp this object's position. Panning uses the
 * velocities cameraRight and cameraUp, which persist between frames, decay when no key is held,
 * and are reset whenever a bound is hit. Input only counts while mainScript reports one of the
 * listed menu states.
 */
using UnityEngine;

[System.Serializable]
public class cameraScript : MonoBehaviour {
	/// <summary>
	/// Stay (0,0) until walls are found; the x component is the lower bound and y the upper.
	/// </summary>
	public Vector2 limitX ;
	public Vector2 limitY ;
	public Vector3 moveTo ;
	public bool moveToBool ;
	/// <summary>
	/// Pan velocities in units per second, clamped to ±50 and applied as negative right and up
	/// translations.
	/// </summary>
	private float cameraRight= 1.0f ;
	private float cameraUp= 1.0f ;
	private Vector3 oldMousePosition ;
	private mainScript mS_;
	private GameObject camera_;
	private GameObject cameraOutline_;
	private UnityEngine.EventSystems.EventSystem EventSystem ;
	public virtual void  Start (){
		limitX = new Vector2(0, 0);
		limitY = new Vector2(0, 0);
		camera_ = GameObject.Find("Camera");
		cameraOutline_ = GameObject.Find("CameraOutline");
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		EventSystem = (UnityEngine.EventSystems.EventSystem)GameObject.Find("EventSystem").GetComponent(typeof(UnityEngine.EventSystems.EventSystem));
	}
	public virtual void  Update (){
		ControllCamera();
		SetCameraLimits();
	}
	public virtual void  ControllCamera (){
		float to = 0f;
		float perY = 0f;
		// While a glide is active, all manual input and Limits are skipped, and only X and Z move,
		// by 20% of the remaining gap per frame. The distance check comes before the step, so one
		// more step runs after it falls within 1 unit.
		if (moveToBool == true){
			if (Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(moveTo.x, moveTo.z)) < 1) {
				moveToBool = false;
			}
			Vector3 position = transform.position;
			position.x = Mathf.Lerp(transform.position.x, moveTo.x, 0.2f);
			transform.position = position;
			position = transform.position;
			position.z = Mathf.Lerp(transform.position.z, moveTo.z, 0.2f);
			transform.position = position;
		}
		else {
			if (mS_.menuState == 0 || mS_.menuState == 23 || mS_.menuState == 182 || mS_.menuState == 222 || mS_.menuState == 223 || mS_.menuState == 224 || mS_.menuState == 225 || mS_.menuState == 226 || mS_.menuState == 227 || mS_.menuState == 289 || mS_.menuState == 290 || mS_.menuState == 319 || mS_.menuState == 320 || mS_.menuState == 331) {
				// && binds tighter than ||, so fullscreen only gates edge scrolling, not keys. At
				// 60 fps with scrollSpeed 1, each held frame adds 20/60 ≈ 0.33 to the velocity.
				if (Input.GetKey("a") || Input.GetKey("left") || Input.mousePosition.x == 0 && mS_.fullscreen == true) {
					cameraRight += Time.deltaTime * 20 * mS_.scrollSpeed;
					to = 1f;
				}
				if (Input.GetKey("d") || Input.GetKey("right") || Input.mousePosition.x == Screen.width - 1 && mS_.fullscreen == true) {
					cameraRight -= Time.deltaTime * 20 * mS_.scrollSpeed;
					to = 1f;
				}
				if (Input.GetKey("w") || Input.GetKey("up") || Input.mousePosition.y == Screen.height - 1 && mS_.fullscreen == true) {
					cameraUp -= Time.deltaTime * 20 * mS_.scrollSpeed;
					perY = 1f;
				}
				if (Input.GetKey("s") || Input.GetKey("down") || Input.mousePosition.y == 0 && mS_.fullscreen == true) {
					cameraUp += Time.deltaTime * 20 * mS_.scrollSpeed;
					perY = 1f;
				}
			}
			if (!EventSystem.IsPointerOverGameObject()) {
				// This list omits states 225 to 227, so those allow panning but not zooming.
				if (mS_.menuState == 0 || mS_.menuState == 23 || mS_.menuState == 182 || mS_.menuState == 222 || mS_.menuState == 223 || mS_.menuState == 224 || mS_.menuState == 289 || mS_.menuState == 290 || mS_.menuState == 319 || mS_.menuState == 320 || mS_.menuState == 331) {
					if (mS_.hover.Length <= 0) {
						if (Input.GetAxis("Mouse ScrollWheel") < 0 || Input.GetKey("y") || Input.GetKey(KeyCode.PageUp)) {
							camera_.GetComponent<Camera>().orthographicSize = camera_.GetComponent<Camera>().orthographicSize + 1;
						}
						if (Input.GetAxis("Mouse ScrollWheel") > 0 || Input.GetKey("x") || Input.GetKey(KeyCode.PageDown)) {
							camera_.GetComponent<Camera>().orthographicSize = camera_.GetComponent<Camera>().orthographicSize - 1;
						}
						// Size changes by 1 per frame and is kept within 5 to 25, then copied to
						// the outline camera so both frame the same area.
						if (camera_.GetComponent<Camera>().orthographicSize < 5) {
							camera_.GetComponent<Camera>().orthographicSize = 5;
						}
						if (camera_.GetComponent<Camera>().orthographicSize > 25) {
							camera_.GetComponent<Camera>().orthographicSize = 25;
						}
						cameraOutline_.GetComponent<Camera>().orthographicSize = camera_.GetComponent<Camera>().orthographicSize;
					}
				}
			}
			// A drag moves directly by twice the mouse delta, then zeroes both velocities so no
			// momentum remains after release.
			if (Input.GetMouseButton(1)) {
				cameraRight += (Input.mousePosition.x - oldMousePosition.x) * 2;
				cameraUp += (Input.mousePosition.y - oldMousePosition.y) * 2;
				camera_.transform.Translate(-(Vector3.right) * Time.deltaTime * cameraRight * mS_.scrollSpeed);
				camera_.transform.Translate(-(Vector3.up) * Time.deltaTime * cameraUp * mS_.scrollSpeed);
				cameraRight = 0;
				cameraUp = 0;
				Cursor.visible = false;
			}
			else {
				Cursor.visible = true;
			}
			if (!(cameraRight <= 50.0f)) cameraRight = 50.0f;
			if (!(cameraRight >= -50.0f)) cameraRight = -50.0f;
			// With no key held on an axis, its velocity shrinks by 8% per frame, e.g. 50 becomes
			// 46, then about 42.3.
			if (!(to != 0f) == true) cameraRight *= 0.92f;
			camera_.transform.Translate(-(Vector3.right) * Time.deltaTime * cameraRight * 1);
			if (!(cameraUp <= 50.0f)) cameraUp = 50.0f;
			if (!(cameraUp >= -50.0f)) cameraUp = -50.0f;
			if (!(perY != 0f) == true) cameraUp *= 0.92f;
			camera_.transform.Translate(-(Vector3.up) * Time.deltaTime * cameraUp * 1);
			Limits();
			// Only updated outside a glide, so the first drag after one measures from the last
			// manual frame.
			oldMousePosition = Input.mousePosition;
		}
	}
	public virtual void  SetCameraLimits (){
		// Recomputed every frame until some bound is nonzero, so it keeps searching while no walls
		// exist. Bounds start at 0, so they always include 0. Walls at x 0 and 40 give limitX
		// (-10, 40).
		if (limitX.x == 0 && limitX.y == 0 && limitY.x == 0 && limitY.y == 0) {
			GameObject[] UGAW;
			UGAW = (GameObject[])GameObject.FindGameObjectsWithTag("Wall");
			for (int index = 0; index < UGAW.Length; index++){
				if (UGAW[index].transform.position.x - 10 < limitX.x) limitX.x = UGAW[index].transform.position.x - 10;
				if (UGAW[index].transform.position.x > limitX.y) limitX.y = UGAW[index].transform.position.x;
				if (UGAW[index].transform.position.z - 10 < limitY.x) limitY.x = UGAW[index].transform.position.z - 10;
				if (UGAW[index].transform.position.z > limitY.y) limitY.y = UGAW[index].transform.position.z;
			}
		}
	}
	/// <summary>
	/// Hitting any bound stops motion on both axes. Rotation and height 15 are then reset every
	/// call.
	/// </summary>
	public virtual void  Limits (){
		Vector3 position;
		if (!(transform.position.x >= limitX.x)) {
			position = transform.position;
			position.x = limitX.x;
			transform.position = position;
			cameraRight = 0;
			cameraUp = 0;
		}
		if (!(transform.position.x <= limitX.y)) {
			position = transform.position;
			position.x = limitX.y;
			transform.position = position;
			cameraRight = 0;
			cameraUp = 0;
		}
		if (!(transform.position.z >= limitY.x)) {
			position = transform.position;
			position.z = limitY.x;
			transform.position = position;
			cameraRight = 0;
			cameraUp = 0;
		}
		if (!(transform.position.z <= limitY.y)) {
			position = transform.position;
			position.z = limitY.y;
			transform.position = position;
			cameraRight = 0;
			cameraUp = 0;
		}
		transform.eulerAngles = new Vector3(50, 45, 0);
		int _y = 15;
		position = transform.position;
		position.y = _y;
		transform.position = position;
	}
	public virtual void  Main (){
	}
}
