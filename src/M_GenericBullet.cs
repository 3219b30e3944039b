using UnityEngine;

/// <summary>
/// A pooled bullet; M_SpawnerHelper clears its pool when a level is loaded.
/// </summary>
public class M_GenericBullet : MonoBehaviour {
}
