/*
 * Runs the tutorial as a linear state machine. Start hides the weapon HUD parts and the hint
 * objects and shows the first prompt. Each nextState call moves state up by one and sets up the
 * prompt, the hints and the pickups for the step being entered. Update animates the current hint
 * and ends the steps that finish on a timer or a goal. Every frame it also shows only the minimap
 * waypoint whose step matches WaypointManager.stepAtual and keeps that waypoint as wayAtual; steps
 * that end on their own call justDoIt on it.
 */
using UnityEngine;

public class TutorialManager : MissionManager {
	public GameObject player;
	public GameObject hud_direcional;
	public GameObject setagiratoria;
	public GameObject setadedos;
	public GameObject seta2D;
	public GameObject ammo;
	public GameObject apontador3D;
	public GameObject apontador3DZombie;
	public GameObject soundCompletion;
	public GameObject zombieSound;
	public GameObject zombie;
	public GameObject invisibleWall;
	public GameObject ammo2;
	public GameObject ammo3;
	
	public GameObject HIDE_ARMA;
	public GameObject HIDE_ARMA_COUNTER;
	public GameObject HIDE_MUDAR_ARMA;
	public GameObject HIDE_FIRE_BUTTON;
	public GameObject HIDE_CROSSAIR;
	
	public TextMesh info;
	private int state;
	private Vector3 posInicialPlayer;
	private Quaternion rotInicialPlayer;
	private GameObject zumbiInstanciado;
	
	/// <summary>
	/// Frame counters for single states; each one counts only while its state is current and is
	/// never reset.
	/// </summary>
	private int ctdHead;
	private int ctdGood;
	private int ctdNice;
	private int ctdMiniMap;
	private int ctdZombie;
	private WaypointManager wayAtual;
	
	/// <summary>
	/// The values must stay consecutive from 0, because nextState only ever adds one to state.
	/// </summary>
	public const int STATE_MOVE_TUTORIAL = 0;
	public const int STATE_MOVE_HEAD = 1;
	public const int STATE_PICK_AMMO = 2;
	public const int STATE_GOOD = 3;
	public const int STATE_FIRE = 4;
	public const int STATE_NICE = 5;
	public const int STATE_MINIMAP_WAY_0 = 6;
	public const int STATE_MINIMAP_WAY_1 = 7;
	public const int STATE_WAIT_FOR_ZOMBIE_1 = 8;
	public const int STATE_ZOMBIE_1 = 9;
	public const int STATE_MINIMAP_WAY_2 = 10;
	public const int STATE_MUDAR_MAPA = 11;
	
	// Use this for initialization
	void Start () {
		// Start pose saved here; nothing reads it yet.
		posInicialPlayer = player.transform.position;
		rotInicialPlayer = player.transform.rotation;
		
		HIDE_ARMA.renderer.enabled = false;
		HIDE_ARMA_COUNTER.renderer.enabled = false;
		HIDE_MUDAR_ARMA.renderer.enabled = false;
		HIDE_FIRE_BUTTON.renderer.enabled = false;
		
		setagiratoria.SetActive(false);
		setadedos.SetActive(false);
		apontador3D.SetActive(false);
		seta2D.SetActive(false);
		apontador3DZombie.SetActive(false);
		
		
		// On a 16:9 screen the ratio is about 1.78, so the rotating arrow goes to x = -1.28; the
		// fire step mirrors it to +1.28.
		float ratio = (float)Screen.width/Screen.height;
		
		setagiratoria.SetActive(true);
		setagiratoria.transform.position = new Vector3(-ratio+0.5f, setagiratoria.transform.position.y, setagiratoria.transform.position.z);
		
		info.text = "Move your player";
		
		if(ammo != null)
			ammo.SetActive(false);
		if(ammo2 != null)
			ammo2.SetActive(false);
		if(ammo3 != null)
			ammo3.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Every tagged waypoint is checked each frame; if several match stepAtual, the last one
		// found becomes wayAtual.
		foreach (var way in GameObject.FindGameObjectsWithTag("Minimap Waypoint")){
			
			WaypointManager tWay = (WaypointManager)way.GetComponent("WaypointManager");
			
			if(tWay.step == WaypointManager.stepAtual){
				tWay.makeVisible();
				wayAtual = tWay;
			} else {
				tWay.makeInvisible();
			}
		}
		
		switch(state)
		{
		case STATE_MOVE_TUTORIAL:
			setagiratoria.transform.Rotate (new Vector3(0,0,2.0f) );
			break;
		case STATE_MOVE_HEAD:
			ctdHead++;
			
			// Moves the finger arrow 0.01 to the right for 100 frames, then left for 100, so it
			// swings back and forth without drifting.
			if(ctdHead % 200 < 100)
			setadedos.transform.Translate( new Vector3(+0.010f,0,0) );
			else
			setadedos.transform.Translate( new Vector3(-0.010f,0,0) );
			break;
			
		case STATE_GOOD:
			ctdGood++;
			// The waypoint is hidden every frame of this step, and justDoIt is called on it once,
			// at frame 200.
			wayAtual.makeInvisible();
			if(ctdGood == 200)
				wayAtual.justDoIt();
			break;
			
		case STATE_FIRE:
			setagiratoria.transform.Rotate (new Vector3(0,0,2.0f) );
			
			// The step is done once the current weapon's bulletsShotted goes above 5.
			if(FPS_Weapons.GetCurrentWeapon().bulletsShotted > 5) {
				wayAtual.justDoIt();
			}
			break;
			
		case STATE_NICE:
			ctdNice++;
			wayAtual.makeInvisible();
			if(ctdNice == 200)
				wayAtual.justDoIt();
			break;
		
		case STATE_MINIMAP_WAY_0:
			ctdMiniMap++;
			
			
			// A 50-frame cycle: up by 0.001 for 25 frames, then down for 25.
			if(ctdMiniMap % 50 < 25)
			seta2D.transform.Translate( new Vector3(0,+0.001f,0) );
			else
			seta2D.transform.Translate( new Vector3(0,-0.001f,0) );
			break;
			
		case STATE_WAIT_FOR_ZOMBIE_1:
			ctdZombie++;
			
			
			wayAtual.makeInvisible();
			// At frame 200 the zombie sound plays; at frame 300 the invisible wall is destroyed, a
			// zombie is spawned at a fixed point, and justDoIt is called.
			if(ctdZombie == 200)
				zombieSound.audio.Play();
			
			if(ctdZombie == 300) {
				Destroy(invisibleWall);
				zumbiInstanciado = (GameObject)Instantiate(zombie, new Vector3(-14.55f,4.175953f,-6.625078f), Quaternion.identity );
				wayAtual.justDoIt();
			}
			break;
			
		case STATE_ZOMBIE_1:
			wayAtual.makeInvisible();
			
			// A destroyed zombie compares equal to null, which ends the step; until then the 3D
			// marker follows the zombie's x and z and keeps its own height.
			if(zumbiInstanciado == null){	
				wayAtual.justDoIt();
			}else {
				apontador3DZombie.transform.position = new Vector3(zumbiInstanciado.transform.position.x, apontador3DZombie.transform.position.y, zumbiInstanciado.transform.position.z);
			}
			break;
		}
		
	}
	
	
	public override void nextState(){
		// Incrementing first means each case sets up the state being entered, not the state being
		// left.
		state++;
		
		float ratio = (float)Screen.width/Screen.height;
		
		switch(state)
		{
		case STATE_MOVE_TUTORIAL:

			break;
		case STATE_MOVE_HEAD:
			setagiratoria.SetActive(false);
			setadedos.SetActive(true);
			info.text = "Move to look around";
			break;
			
		case STATE_PICK_AMMO:
			ammo.SetActive(true);
			setadedos.SetActive(false);
			info.text = "Pick up some ammo.";
			break;
		
		case STATE_GOOD:
			// Reveals the weapon HUD pieces that Start hid, along with the crosshair.
			HIDE_ARMA.renderer.enabled = true;
			HIDE_ARMA_COUNTER.renderer.enabled = true;
			HIDE_MUDAR_ARMA.renderer.enabled = true;
			HIDE_FIRE_BUTTON.renderer.enabled = true;
			
			HIDE_CROSSAIR.renderer.enabled = true;
			
			info.text = "Good! You`re doing fine!";
			break;
			
		case STATE_FIRE:
			info.text = "Now, fire some rounds!";
			setagiratoria.SetActive(true);
			setagiratoria.transform.position = new Vector3(ratio-0.5f, setagiratoria.transform.position.y, setagiratoria.transform.position.z);
			break;
			
		case STATE_NICE:
			setagiratoria.SetActive(false);
			info.text = "We could use a minimap..";
			break;
			
		case STATE_MINIMAP_WAY_0:
			
			
			info.text = "Move to the yellow mark.";
			seta2D.SetActive(true);
			break;
			
		case STATE_MINIMAP_WAY_1:
			seta2D.SetActive(false);
			
			info.text = "Move to the yellow mark.";
			if(ammo2 != null)
				ammo2.SetActive(true);
			break;
			
		case STATE_WAIT_FOR_ZOMBIE_1:
			info.text = "I sense a zombie near...";
			if(ammo3 != null)
				ammo3.SetActive(true);
			break;
			
		case STATE_ZOMBIE_1:
			apontador3DZombie.SetActive(true);
			info.text = "A Zombie! Shoot him!";
			break;
			
		case STATE_MINIMAP_WAY_2:
			apontador3DZombie.SetActive(false);
			info.text = "Yeah! Piece of cake!";
			break;
			
		case STATE_MUDAR_MAPA:
			// Stores 1 under the MISSION_2 key before loading the menu scene, and this object is
			// unloaded with the current scene.
			PlayerPrefs.SetInt("MISSION_2", 1);
			Application.LoadLevel("LoadingMainMenu");
			break;
			
		}
	}
}
