/*
 * Carries inspector-set damage values plus a shot's raycast hit and transform; SetObject fills the
 * hidden fields and returns the same object, so calls can be chained.
 */
using UnityEngine;

[System.Serializable]
public class O_DamageObj {
	public GiveDamage damageInfo = new GiveDamage();
	
	public O_DamageObj SetObject(RaycastHit hit, Transform trans){
		damageInfo.hitInfo = hit;
		damageInfo.trans = trans;
		return this;
	} 
	[System.Serializable]
	public class GiveDamage {
		public int damage;
		public TypeOfDamage typeOfDamage;
		public WeaponType weaponType;
		[HideInInspector]
		public RaycastHit hitInfo;
		[HideInInspector]
		public Transform trans;
	}
	
	public enum TypeOfDamage{
		Heavy, Regular, Light, None,
	}
	public enum WeaponType{
		Laser, Projectile, Bomb, Gas, Dart, Evil, Heavenly, Explosion, Melee,
	}
}
