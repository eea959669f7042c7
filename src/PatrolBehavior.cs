using UnityEngine;

/// <summary>
/// Enemy patrol that activation_nev switches off through enabled.
/// </summary>
public class PatrolBehavior : MonoBehaviour {
}
