/*
 * Menu actions: navigation values are implicit 0 to 3, while each toggle pair uses a tens digit
 * for its group (2 play, 3 sound, 4 music) and a units digit of 1 for enable and 2 for disable.
 */
namespace Assets.Scripts.Menu.Enumerations
{
    public enum MenuAction
    {
        // Navigation
        Undefined,
        Play,

        Achievements,
        Leaderboards,

        // Play
        PlayEnable = 21,
        PlayDisable = 22,

        // Sound
        SoundEnable = 31,
        SoundDisable = 32,

        // Music
        MusicEnable = 41,
        MusicDisable = 42
    }
}
