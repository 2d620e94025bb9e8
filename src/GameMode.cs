/// <summary>
/// menu while no level is in play (screens, or a level's end dialogs); game while a level runs.
/// </summary>
public enum GameMode
{
    menu,
    game
}
