// Stand-in for Unity Standard Assets' CharacterMotor (only the component and its enabled flag are used).
public class CharacterMotor : UnityEngine.MonoBehaviour
{
}
