// Stand-in for the Windows Task Scheduler (Microsoft.Win32.TaskScheduler of the NuGet package TaskScheduler, which
// loads on Windows only): the members the updater (008) calls. A registered task is kept as a text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    /// <summary>
    /// The scheduler of this machine. Its root folder is the directory named by the environment
    /// variable <c>TASK_SCHEDULER_FOLDER</c>, else <c>TaskScheduler</c> in the temp directory.
    /// </summary>
    public sealed class TaskService : IDisposable
    {
        public const string FolderVariable = "TASK_SCHEDULER_FOLDER";

        public TaskService()
        {
            var folder = Environment.GetEnvironmentVariable(FolderVariable);
            RootFolder = new TaskFolder(string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "TaskScheduler") : folder);
        }

        public TaskFolder RootFolder { get; }

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A folder of tasks: each task is the file <c>&lt;name&gt;.task</c> in its directory, holding
    /// its definition one item a line (description, triggers, actions, run level, account).
    /// </summary>
    public sealed class TaskFolder
    {
        private const string Extension = ".task";
        private readonly string _directory;

        internal TaskFolder(string directory)
        {
            _directory = directory;
        }

        public IEnumerable<Task> AllTasks => Directory.Exists(_directory)
            ? Directory.GetFiles(_directory, "*" + Extension).Select(x => new Task(Path.GetFileNameWithoutExtension(x))).ToList()
            : new List<Task>();

        public Task RegisterTaskDefinition(string path, TaskDefinition definition, TaskCreation createType, string userId, string password, TaskLogonType logonType)
        {
            var lines = new List<string> { "Description: " + definition.RegistrationInfo.Description };
            lines.AddRange(definition.Triggers.Select(x => "Trigger: " + x));
            lines.AddRange(definition.Actions.Select(x => "Action: " + x));
            lines.Add("RunLevel: " + definition.Principal.RunLevel);
            lines.Add("User: " + userId);
            lines.Add("LogonType: " + logonType);

            Directory.CreateDirectory(_directory);
            File.WriteAllLines(PathOf(path), lines);
            return new Task(path);
        }

        public void DeleteTask(string name, bool exceptionOnNotExists = true)
        {
            if (File.Exists(PathOf(name)))
                File.Delete(PathOf(name));
            else if (exceptionOnNotExists)
                throw new FileNotFoundException("No task " + name + ".", PathOf(name));
        }

        private string PathOf(string name)
        {
            return Path.Combine(_directory, name + Extension);
        }
    }

    public sealed class Task
    {
        internal Task(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public sealed class TaskDefinition
    {
        public TaskRegistrationInfo RegistrationInfo { get; } = new TaskRegistrationInfo();

        public List<Trigger> Triggers { get; } = new List<Trigger>();

        public List<Action> Actions { get; } = new List<Action>();

        public TaskPrincipal Principal { get; } = new TaskPrincipal();
    }

    public sealed class TaskRegistrationInfo
    {
        public string Description { get; set; }
    }

    public sealed class TaskPrincipal
    {
        public TaskRunLevel RunLevel { get; set; }
    }

    public abstract class Trigger
    {
    }

    /// <summary>Starts the task when the machine boots.</summary>
    public sealed class BootTrigger : Trigger
    {
        public override string ToString()
        {
            return "Boot";
        }
    }

    public abstract class Action
    {
    }

    /// <summary>Runs a program with its arguments.</summary>
    public sealed class ExecAction : Action
    {
        public ExecAction(string path, string arguments = null)
        {
            Path = path;
            Arguments = arguments;
        }

        public string Path { get; }

        public string Arguments { get; }

        public override string ToString()
        {
            return "Exec " + Path + " " + Arguments;
        }
    }

    public enum TaskRunLevel
    {
        LUA,
        Highest
    }

    public enum TaskCreation
    {
        CreateOrUpdate = 6
    }

    public enum TaskLogonType
    {
        ServiceAccount = 5
    }
}
