using UnityEngine;

/// <summary>
/// Kill count. The game's shooting code raises it; the level clocks read and reset it.
/// </summary>
public class Status5 : MonoBehaviour {
	public static int died;
}
