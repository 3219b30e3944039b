/*
 * Plays a three-shot intro with the player hidden. Each shot moves the camera, types a caption
 * into its own text mesh one character every five frames, and lasts 300 frames while the camera
 * turns more and more slowly. After the third shot, or at once when skip is set, it enables the
 * player and the tutorial manager and destroys its own object.
 */
using UnityEngine;

public class TakesManager : MonoBehaviour {
	private string textToWrite = string.Empty;
	private int indiceTexto;
	
	public GameObject player;
	public GameObject tutorialManager;
	public Camera camera0;
	public TextMesh txt0;
	public TextMesh txt1;
	public TextMesh txt2;
	
	private TextMesh txt;
	
	private int ctd;
	
	public bool skip;
	
	private int STEP;
	
	// Use this for initialization
	void Start () {
	
		player.SetActive(false);
		nextStep();
	}
	
	// Update is called once per frame
	void Update () {
		
		ctd++;
		float n = 300-ctd;
		// The turn slows linearly: frame 1 turns 299/2000 ≈ 0.15 degrees and frame 299 turns
		// 1/2000; at frame 300 the zero is replaced by 1.
		n = n == 0 ? 1 : n;
		n /= 2000f;
		camera0.transform.Rotate(new Vector3(0,-n,0));		
		
		if(ctd % 5 == 0 && indiceTexto < textToWrite.Length){
			indiceTexto++;
			txt.text = textToWrite.Substring(0, indiceTexto);
			
		}
		
		if(ctd == 300){
			nextStep();
		}
		
		if(skip){
			// Setting 3 makes nextStep advance to step 4, the final one.
			STEP=3;
			nextStep();
		}
	}
	
	void nextStep(){
		STEP++;
		ctd=0;
		indiceTexto=0;
		
		switch(STEP)
		{
			case 1:
				camera0.enabled = true;
			
				textToWrite = "December 5th, 2014...";
				txt = txt0;
				break;
			case 2:
				camera0.transform.position = new Vector3(10.26f, 9.14f, 3.0f);
				camera0.transform.rotation = Quaternion.Euler(new Vector3(0, 260.75f, 0));
			
				textToWrite = "3 months after the plague.";
				txt = txt1;
				break;
			case 3:
				camera0.transform.position = new Vector3(-7.19f, 2.83f, 2.89f);
				camera0.transform.rotation = Quaternion.Euler(new Vector3(0, 112.14f, 0));
			
				textToWrite = "- Warehouse, Los Angeles.";
				txt = txt2;
				break;
			case 4:
				player.SetActive(true);
				tutorialManager.SetActive(true);
				Destroy(this.gameObject);
				break;
		}
	}
}
