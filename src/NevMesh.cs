using UnityEngine;

/// <summary>
/// Enemy movement that activation_nev and activation_nevIdle switch on through enabled.
/// </summary>
public class NevMesh : MonoBehaviour {
}
