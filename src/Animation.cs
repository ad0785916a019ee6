/// <summary>
/// Two lip expression sets: LipAnim has five values, and LipAnim1 repeats only its first three.
/// </summary>
public enum LipAnim
{
    lip1 = 0,
    lip2 = 1,
    lip3 = 2,
    Sad = 3,
    Smile = 4
}
public enum LipAnim1
{
    lip1 = 0,
    lip2 = 1,
    lip3 = 2
}
