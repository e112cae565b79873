/*
 * Eases the camera toward a mount transform every frame. On start, the saved "UINumber" value
 * picks which canvas is the only one shown and which target becomes the mount. setMenuNumber
 * stores that number so the next load can use it.
 */
using UnityEngine;

public class Flying_Camera : MonoBehaviour {
	public Transform currentMount;
	public float speedFactor = 0.1f;
	public int currentTarget;
	public Transform[] alltarget;
	public GameObject[] allcanvas;

	void Start(){
		currentTarget = PlayerPrefs.GetInt ("UINumber");
		Debug.Log (currentTarget);
		for (int i = 0; i < allcanvas.Length; i++)
		{
			allcanvas[i].SetActive(false);
		}
		allcanvas [currentTarget].SetActive (true);

		// Only values 1 to 3 change the mount; any other value keeps the mount set in the
		// Inspector.
		if (currentTarget==1) {
			currentMount = alltarget[1];}
		else{
			if (currentTarget==2) {
				currentMount = alltarget[2];
			}else{
				if (currentTarget==3) {
					currentMount = alltarget[3];
				}}}
	}
	void Update () { 
		// The step is a fraction of the remaining distance. With speedFactor 0.1 at 60 fps, the
		// camera moves about 0.17% of the gap per frame, so it slows as it nears the mount.
		transform.position = Vector3.Lerp(transform.position, currentMount.position, speedFactor * Time.deltaTime);      
		transform.rotation = Quaternion.Slerp(transform.rotation, currentMount.rotation, speedFactor * Time.deltaTime);           
	}
	
	public void setMount(Transform newMount)
	{ currentMount = newMount; }

	public void deactivate(GameObject other){
		other.SetActive (false);

		Debug.Log (other.name);
	}

	public void activate(GameObject other){
		other.SetActive (true);
		
		Debug.Log (other.name);
	}

	public void setMenuNumber(int i=0){

		PlayerPrefs.SetInt("UINumber", i);
	}
}
