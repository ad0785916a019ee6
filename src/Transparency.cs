/// <summary>
/// Two values: Zero_One is 0 and One_Zero is 1.
/// </summary>
public enum Transparency
{
    Zero_One = 0, One_Zero = 1
}
