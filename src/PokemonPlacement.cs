/*
 * Component with a private CharacterMotor field and an empty Start method.
 */
using UnityEngine;

public class PokemonPlacement : MonoBehaviour {

    CharacterMotor motor;
	void Start () {
	
	}
	
}
