using UnityEngine;

public class Track_point : MonoBehaviour {

	private GameObject Robo_A;
	private GameObject Robo_B;

	void Awake()
	{
		Robo_A = GameObject.FindWithTag ("Robo_ACol");
		Robo_B = GameObject.FindWithTag ("Robo_BCol");

	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Sits 3 units above the midpoint of both tagged fighters, which must exist when Awake
		// runs.
		transform.position = 
			(Robo_A.GetComponent<Transform>().position + 
			Robo_B.GetComponent<Transform>().position) / 2 + 
			new Vector3(0, 3f, 0);
		            
	
	}
}
