using UnityEngine;

/// <summary>
/// Clips of the online battle scene: world music, battle music, move and bag sounds, and the
/// trainer voices played when a challenge starts. It sits on the same object as BattleExecuter.
/// </summary>
public class AudioBattle : MonoBehaviour {

    public AudioClip Background1, Background2, Background3;
    public AudioClip BattleMusic1, BattleMusic2;
    public AudioClip SFX1, BagNoise, Win;
    public AudioClip Hit1, Bite, Bubble, Fire, Punch, Scratch;
    public AudioClip[] voices;
}
