/// <summary>
/// Scene identifiers with int values 0 to 3, starting with Main_Menu.
/// </summary>
public enum SceneToLoad : int
{
    Main_Menu = 0,
    Selection_Scene = 1,
    GamePlay = 2,
    Store_Scene = 3

}
