namespace Install.Updater;

/// <summary>
/// The jobs the updater runs, chosen by the Task option.
/// </summary>
public enum TaskType
{
    Upgrade,
    ResetConfiguration,
}
