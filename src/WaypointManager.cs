using UnityEngine;

/// <summary>
/// A minimap waypoint, tagged "Minimap Waypoint"; the mission shows the one whose step is the shared
/// current step.
/// </summary>
public class WaypointManager : MonoBehaviour {
	public static int stepAtual;
	public int step;
	public MissionManager mission;
	
	public void makeVisible () {
		renderer.enabled = true;
	}
	
	public void makeInvisible () {
		renderer.enabled = false;
	}
	
	/// <summary>
	/// Finishes the current step and moves the mission on.
	/// </summary>
	public void justDoIt () {
		stepAtual++;
		mission.nextState();
	}
	
	// The player walking into the waypoint of the current step finishes it.
	void OnTriggerEnter (Collider other) {
		if (step == stepAtual && other.gameObject.tag == "Player")
			justDoIt();
	}
}
