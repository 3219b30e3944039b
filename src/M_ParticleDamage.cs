/*
 * Recycles a fixed ring of inactive particle copies made in Start, moving the next one to each ray
 * hit and pointing it along the surface normal.
 */
using UnityEngine;

public class M_ParticleDamage : MonoBehaviour {
	public GameObject particle;
	private GameObject[] particles;
	private int counter;
	public int count = 3;
	// Use this for initialization
	void Start () {
		particles = new GameObject[count];
		for(int i=0;i<particles.Length;i++){
			particles[i] = (GameObject)Instantiate(particle);
			particles[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ParticleDamage(RaycastHit hitInfo){
		// Wraps the index: with count 3, successive hits use slots 0, 1, 2, then 0 again.
		if(counter >= count)
			counter = 0;
		
		if(particles[counter].activeSelf)
			particles[counter].SetActive(false);
		
		particles[counter].transform.position = hitInfo.point;
		particles[counter].transform.rotation = Quaternion.LookRotation(hitInfo.normal);
		particles[counter].SetActive(true);
		counter++;
	}
}
