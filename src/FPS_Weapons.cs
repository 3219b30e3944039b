using UnityEngine;

/// <summary>
/// The player's weapon; the one enabled last is the current weapon.
/// </summary>
public class FPS_Weapons : MonoBehaviour, I_Shoot {
	private static FPS_Weapons currentWeapon;
	
	public int bulletsShotted;
	public O_HandleImpact handleImpact;
	
	void OnEnable () {
		currentWeapon = this;
	}
	
	public static FPS_Weapons GetCurrentWeapon () {
		return currentWeapon;
	}
	
	/// <summary>
	/// Counts the round and hands what the ray along the weapon hits to the impact effects and to
	/// the hit object's particle damage.
	/// </summary>
	public void Shoot () {
		bulletsShotted++;
		
		RaycastHit hitInfo;
		if (Physics.Raycast(transform.position, transform.forward, out hitInfo)) {
			handleImpact.Impact(hitInfo);
			
			M_ParticleDamage damage = hitInfo.transform.GetComponent<M_ParticleDamage>();
			if (damage != null)
				damage.ParticleDamage(hitInfo);
		}
	}
}
