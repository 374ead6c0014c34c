using UnityEngine;

/// <summary>
/// Marker component referenced by BattlePlayer.D; it carries no behaviour of its own.
/// </summary>
public class DontShow : MonoBehaviour {

}
