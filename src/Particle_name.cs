/// <summary>
/// Particle effect names numbered 0 to 3, starting from Task_Complition.
/// </summary>
public enum Particle_name
{
    Task_Complition = 0,
    Ending_celebrations,
    Play_button,
    Eatings
}
