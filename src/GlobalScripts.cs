/*
 * Holds game-wide values in public static fields, so every script that reads or writes them shares
 * one copy. Nothing here resets them or controls the order in which they are read and written.
 */
using UnityEngine;
public static class GlobalScripts {

    public static bool soundBool = true;
    public static int LevelTargetCount = 0;
	public static int initEnemyCount = 0;
	public static int currEnemyHealth = 0;
	public static int Speed_Animal = 0;
    public static int BackValueMissionStatement = 0;
    public static int  NextValu = 0 ;
    public static int Mode = 0;
    public enum GameState 
    {
        GameReady,
        GameWelcome,
        GamePlaying
    }
    /// <summary>
    /// Starts as GameReady; by enum order GameReady is 0, GameWelcome 1 and GamePlaying 2.
    /// </summary>
    public static GameState gameState = GameState.GameReady;
    public static bool playerOnTriggerAnimal = false;
    /// <summary>
    /// With no initializer this starts at 0f.
    /// </summary>
    public static float damage_player;
    public static bool HeadShot = false;
    public static int DimndCount = 0;
    public static int CurrLevelIndex = 0;
    public static bool Levelsuccesflag = false;
    public static bool Levelfaildflag = false;
    public static bool currIndex = false;

}
