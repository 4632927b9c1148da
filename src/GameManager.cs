using UnityEngine;

public class GameManager
{
    public static GameManager Instance { get; }
    public InputPlayerController playerController;
    public PlayingSceneParam playingSceneParam;
}
