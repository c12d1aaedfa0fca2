/// <summary>
/// States of the Level03 runner, shared by GameController03 and PlayerControlerParallax.
/// </summary>
public enum GameState { Idle, Playing, Ended, Ready };
