/*
 * Moves this object along A* paths and places objects by mouse click. A left click raycasts from
 * the Main Camera, instantiates prefabObject at the hit object's position, then rescans the graph.
 * Three GUI buttons rescan, request a path to target, or return to the start position. The Seeker
 * delivers results to OnPathComplete, which stores the path and resets the waypoint index.
 * FixedUpdate then walks the waypoints in order.
 */
using UnityEngine;
using Pathfinding;

[System.Serializable]
public class pathScript : MonoBehaviour
{
	public Transform target;
	public GameObject prefabObject;
	
	private Seeker seeker;
	private Path path;
	private int currentWaypoint;
	private Vector3 startPosition,endPosition;
	private GameObject camera_;
	
    void Start()
    {
    	camera_ = GameObject.Find("Main Camera");
        seeker = (Seeker)this.GetComponent( typeof(Seeker) );
        startPosition = this.transform.position;
    }

    public void CalcPath(Vector3 t)
    {  
        // Asynchronous request: the path arrives later through OnPathComplete.
        seeker.StartPath(this.transform.position,t,OnPathComplete);
    }

    public void OnPathComplete(Path p)
    {
    	// A failed request keeps the previous path, so any walk already in progress continues.
    	if(p.error == false)
    	{
    		path = p;
    		currentWaypoint = 0;	
    	}else
    	{
    		Debug.Log(p.error);
    	}
    }

    void Update()
    {
        SetObject();
    }

    void FixedUpdate()
    {
        
        if(path == null)
        	return;
        
        if(currentWaypoint >= path.vectorPath.Count)
        	return;

        this.transform.LookAt(path.vectorPath[currentWaypoint]);
        // Moves 5 units per second toward the waypoint. Inside FixedUpdate, Time.deltaTime returns
        // the fixed step.
        this.transform.Translate(Vector3.forward * 5 * Time.deltaTime);
        
        // Zeroing pitch and roll keeps the object upright when a waypoint lies at a different
        // height.
        Vector3 euler_ = this.transform.localEulerAngles;
        euler_.x = 0;
        this.transform.localEulerAngles = euler_;
        euler_ = this.transform.localEulerAngles;
        euler_.z = 0;
        this.transform.localEulerAngles = euler_;
        
        // A waypoint counts as reached within 0.1 units. After the last one, the index check above
        // stops all movement.
        if(Vector3.Distance(this.transform.position,path.vectorPath[currentWaypoint]) < 0.1f)
        	currentWaypoint++;
    }
    
    void OnGUI()
    {
    	if(GUI.Button(new Rect(0,0,100,30),"Scan"))AstarPath.active.Scan();
    	if(GUI.Button(new Rect(0,35,100,30),"Pathfind") && target)CalcPath(target.position);
    	if(GUI.Button(new Rect(0,70,100,30),"Reset"))this.transform.position = startPosition;
    	
    }
    
    
    public void SetObject()
    {
    	if(Input.GetMouseButtonDown(0)){
    		Ray ray = camera_.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
    		RaycastHit hit = new RaycastHit();
    		// The mask excludes layers 8 and 9 and hits every other layer.
    		int l_ = (1 << 8);
			int l2_ = (1 << 9);
    		int layerMask = l_ | l2_; 
    		layerMask = ~layerMask;
    		if(Physics.Raycast(ray,out hit,100,layerMask))
    		{
    			// Uses the hit object's origin, not the exact hit point, so placements land on
    			// existing objects' positions.
    			GameObject go_ = (GameObject)Instantiate(prefabObject,hit.transform.position,Quaternion.identity);
    			AstarPath.active.Scan();
    		}
    	}
    }
    
    public void Main()
    {
    	
    }
    
}
