using UnityEngine;

/// <summary>
/// Holds the overworld's clips: area music, battle music, trainer voices and battle sounds.
/// </summary>
public class Audio_Story : MonoBehaviour
{
    // Area music
    public AudioClip PalletTown, Viridian, ViridianForest, Route2, Center, Mart, PewterCity, NetherLution, BrockGym, Cave, Cerulean, Olopton;

    // Battle music
    public AudioClip WildBattle, TrainerBattle, BrockBattle;

    // Trainer shouts; one is picked at random when a trainer sees the player.
    public AudioClip[] voices;

    // Battle sounds
    public AudioClip Hit1, Bite, Scratch, Punch, Fire, Bubble, SFX1, BagNoise;
}
