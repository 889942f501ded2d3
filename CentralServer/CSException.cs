using System;

namespace CentralServer
{
    /// <summary>
    /// The server's errors.
    /// </summary>
    public enum Error
    {
        None = 0,
        /// <summary>
        /// The user name or password is wrong.
        /// </summary>
        LoginFailed = 1,
        /// <summary>
        /// The session was closed.
        /// </summary>
        NotConnected = 2,
        /// <summary>
        /// An object the request names is not stored.
        /// </summary>
        ObjectNotFound = 3,
        /// <summary>
        /// A built-in object can't be changed that way.
        /// </summary>
        SystemObject = 4,
        /// <summary>
        /// An update names an object twice or gives an operation the server can't apply.
        /// </summary>
        InvalidRequest = 5,
        /// <summary>
        /// The call needs a device or a native window the server can't reach.
        /// </summary>
        NotAvailable = 6,
        /// <summary>
        /// A configuration database of another version.
        /// </summary>
        ConfErrVersionIncompatible = 7,
    }

    /// <summary>
    /// Results of calls that report success or a failure without throwing.
    /// </summary>
    public enum CSResult
    {
        Ok = 0,
        Failed = 1,
        AccessDenied = 2,
        NotFound = 3,
    }

    /// <summary>
    /// An error the server answered with.
    /// </summary>
    [Serializable]
    public class CSException : Exception
    {
        public CSException(Error errorCode)
            : base(GetErrorMessage((int)errorCode))
        {
            ErrorCode = errorCode;
        }

        public CSException(Error errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public Error ErrorCode { get; }

        /// <summary>
        /// The text of an error number.
        /// </summary>
        public static string GetErrorMessage(int errorCode)
        {
            switch ((Error)errorCode)
            {
                case Error.None:
                    return "No error.";
                case Error.LoginFailed:
                    return "The user name or the password is wrong.";
                case Error.NotConnected:
                    return "The connection to the server is closed.";
                case Error.ObjectNotFound:
                    return "The object does not exist.";
                case Error.SystemObject:
                    return "A built-in object can't be changed this way.";
                case Error.InvalidRequest:
                    return "The server can't apply this request.";
                case Error.NotAvailable:
                    return "The server can't reach the device or window this needs.";
                case Error.ConfErrVersionIncompatible:
                    return "The configuration database has another version.";
                default:
                    return "Server error " + errorCode + ".";
            }
        }
    }
}
