using UnityEngine;
using RAIN.Navigation;
using RAIN.Navigation.NavMesh;
using RAIN.Navigation.Graph;
using RAIN.Action;
using RAIN.Core;
/// <summary>
/// Holds inspector settings only; its Start and Update do nothing.
/// </summary>
public class GoatSimpleAI : MonoBehaviour {
	public string IdleAnim = "Idle";
	public string WalkAnim = "Walking";
	public float GravityMult = 1; 
	public float Slip = 10f;  
	public int Min;
	public int Max;
	public int WalkSpeed;
	public int Thinking;
	private float fallvelocity;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
