// Small working replacement for the action-camera/bullet asset kit (outside code, not to be had):
// the camera controller (only its enabled switch is used), the bullet, the base class of what a
// bullet hits, and the damage manager that takes hits and removes the dead.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour { }

public class AS_Bullet : MonoBehaviour { }

// The kit's bullet calls OnHit on what it hits; the base takes nothing further.
public class AS_BulletHiter : MonoBehaviour
{
	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet) { }
}

public class DamageManager : MonoBehaviour
{
	public static int kills;
	public int HP = 100;

	public void ApplyDamageLeg (int damage)
	{
		HP -= damage;
		if (HP <= 0) {
			kills++;
			Dead (0);
		}
	}

	// Takes the body out of the scene.
	public void Dead (int suffix)
	{
		Destroy (gameObject);
	}
}
