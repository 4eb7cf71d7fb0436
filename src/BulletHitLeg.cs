/*
 * Applies 50 leg damage through the assigned DamageManager, if one is set, before the base hit
 * handling.
 */
using UnityEngine;

public class BulletHitLeg : AS_BulletHiter {
	public DamageManager damagemanager;

	void Strat(){
	}

	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		if (damagemanager) {
			damagemanager.ApplyDamageLeg(50);
		}
		base.OnHit (hit, bullet);
	}
}
