/// <summary>
/// Unity lifecycle-named methods; Start returns IEnumerator so it can run as a coroutine.
/// </summary>
public interface IStageEditorMain
{
    void Awake();

    System.Collections.IEnumerator Start();

    void Update();

    void OnGUI();

    void OnDrawGizmos();

    void OnEnable();

    void OnDisable();

    void OnApplicationQuit();
}
