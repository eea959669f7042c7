using UnityEngine;

/// <summary>
/// Enemy movement that activation_nevInstan switches on through enabled.
/// </summary>
public class NevMeshInstan : MonoBehaviour {
}
