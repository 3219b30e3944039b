using UnityEngine;

/// <summary>
/// A mission made of steps; its waypoints call nextState as each step is done.
/// </summary>
public abstract class MissionManager : MonoBehaviour {
	public abstract void nextState ();
}
