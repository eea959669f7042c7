using UnityEngine;

/// <summary>
/// Player input. attack is set by the game's shooting code; the enemy activation scripts read it.
/// </summary>
public class FPSInputController : MonoBehaviour {
	public static bool attack;
}
