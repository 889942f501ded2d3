using System;
using System.ServiceModel;

namespace Garvanex.Infrastructure.Services;

/// <summary>
/// The contract through which the installer reports its progress to the updater.
/// </summary>
[ServiceContract]
public interface IProgressNotificationService
{
    [OperationContract(IsOneWay = true)]
    void NotifyProgress(string progressMessage, int progressPercentage);
}

public class ProgressChangedEventArgs : EventArgs
{
    public ProgressChangedEventArgs(string progressMessage, int progressPercentage)
    {
        ProgressMessage = progressMessage;
        ProgressPercentage = progressPercentage;
    }

    public string ProgressMessage { get; }

    public int ProgressPercentage { get; }
}

/// <summary>
/// Raises <see cref="ProgressChanged"/> for each report of the installer; one instance serves
/// every call.
/// </summary>
[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
public class ProgressNotificationService : IProgressNotificationService
{
    public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

    public void NotifyProgress(string progressMessage, int progressPercentage)
    {
        ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(progressMessage, progressPercentage));
    }
}
