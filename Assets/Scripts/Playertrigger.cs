/*
 * One static flag; being static, it outlives scene loads and new runs.
 */
using UnityEngine;

public class Playertrigger : MonoBehaviour {
	static public bool Bomb_bool;
}
