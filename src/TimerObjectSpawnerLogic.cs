/// <summary>
/// Asked by TimerObjectSpawner before each spawn; every one on the object must agree.
/// </summary>
public interface TimerObjectSpawnerLogic
{
    bool canSpawn();
}
