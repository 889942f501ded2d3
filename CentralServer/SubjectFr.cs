using System;

namespace CentralServer
{
    /// <summary>
    /// A face-recognition subject.
    /// </summary>
    [Serializable]
    public class SubjectFr : Subject
    {
    }
}
