using System;

namespace CentralServer
{
    /// <summary>
    /// A licence-plate-recognition subject.
    /// </summary>
    [Serializable]
    public class SubjectLpr : Subject
    {
    }
}
