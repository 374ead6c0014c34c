using UnityEngine;

/// <summary>
/// The opponent's team in an online battle, filled by BattlePlayer's RecievePokemon, RecieveLevel
/// and RecieveHealth RPCs. It sits on the same object as BattleMoveList. Slot names are creature
/// names; an empty name is an empty slot.
/// </summary>
public class EnemyData : MonoBehaviour {

    public string TrainerSlot1, TrainerSlot2, TrainerSlot3, TrainerSlot4, TrainerSlot5, TrainerSlot6;
    public int Level1, Level2, Level3, Level4, Level5, Level6;
    public float Health1, Health2, Health3, Health4, Health5, Health6;
    public float MaxHealth1, MaxHealth2, MaxHealth3, MaxHealth4, MaxHealth5, MaxHealth6;
}
