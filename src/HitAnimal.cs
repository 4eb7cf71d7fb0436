/*
 * Kills a goat when a collider tagged "Attacking" enters this trigger: its Enemy script is
 * disabled, its "death" animation plays, the particle effect starts emitting, and deadgoat.Dead(0)
 * is called.
 */
using UnityEngine;

public class HitAnimal : MonoBehaviour {

    Animation anim;
    public GameObject GoatAnimal;
    public DamageManager deadgoat;
    public GameObject ParticalsEffect;


    // Use this for initialization
    void Start () {
        // Emission stays off until the first hit.
        ParticalsEffect.GetComponent<ParticleSystem>().enableEmission = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Attacking")
        {
            GoatAnimal.GetComponent<Enemy>().enabled = false;
            GoatAnimal.GetComponent<Animation>().Play("death");
            ParticalsEffect.GetComponent<ParticleSystem>().enableEmission = true;
            deadgoat.Dead(0);
        }
    }

}
