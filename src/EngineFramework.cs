using UnityEngine;

// The game's boot component: it lives for the whole game, runs the game's coroutines and starts GameSystem.
public class EngineFramework : MonoSingleton<EngineFramework>
{
    protected override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(gameObject);
        GameSystem.Instance.Init(this);
    }
}
