using UnityEngine;

/// <summary>
/// The player of a game scene; the opening transition turns touchAble on when it ends.
/// </summary>
public class Jumper : MonoBehaviour {
	public bool touchAble;
}
