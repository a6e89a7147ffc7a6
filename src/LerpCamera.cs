using UnityEngine;

public class LerpCamera : MonoBehaviour {

	// Use this for initialization
    public Transform target;
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        if (this.transform.position != target.position)
        {
            // Covers 3*deltaTime of the remaining gap each frame, 5% at 60 fps, so it slows near
            // the target.
            this.transform.position = Vector3.Lerp(this.transform.position, target.position, Time.deltaTime*3);
            this.transform.rotation = Quaternion.Lerp(this.transform.rotation,target.rotation,Time.deltaTime*3);
        }
	}
}
