using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using DownloadProgressChangedEventArgs = Install.Updater.DownloadProgressChangedEventArgs;

namespace Garvanex.Infrastructure.Web;

/// <summary>
/// The response to a download, before any byte is written: a handler cancels it or names the
/// file to write to.
/// </summary>
public class ResponseReceivedEventArgs : EventArgs
{
    public ResponseReceivedEventArgs(WebResponse webResponse)
    {
        WebResponse = webResponse;
    }

    public WebResponse WebResponse { get; }

    public bool Cancel { get; set; }

    public string Path { get; set; }
}

public class DownloadCompletedEventArgs : EventArgs
{
    public DownloadCompletedEventArgs(long bytesWritten, Exception exception, bool cancelled)
    {
        BytesWritten = bytesWritten;
        Exception = exception;
        Cancelled = cancelled;
    }

    /// <summary>The length of the file written, the resumed part included.</summary>
    public long BytesWritten { get; }

    public Exception Exception { get; }

    public bool Cancelled { get; }
}

/// <summary>
/// One HTTP download into a file, resumed from an offset with a Range request. Every start ends
/// with exactly one <see cref="DownloadCompleted"/>.
/// </summary>
public class Download
{
    private const int BufferSize = 81920;
    private volatile bool _cancelled;
    private volatile HttpWebRequest _request;

    public RemoteCertificateValidationCallback ServerCertificateValidationCallback { get; set; }

    public event EventHandler<ResponseReceivedEventArgs> ResponseReceived;

    public event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;

    public event EventHandler<DownloadProgressChangedEventArgs> DownloadProgressChanged;

    /// <summary>
    /// Downloads <paramref name="uri"/> from byte <paramref name="offset"/> into the path a
    /// ResponseReceived handler names, keeping the first <paramref name="offset"/> bytes there.
    /// </summary>
    public Task Start(Uri uri, long offset)
    {
        return Task.Run(() => Run(uri, offset));
    }

    /// <summary>
    /// Stops the transfer; the bytes written so far stay.
    /// </summary>
    public void Cancel()
    {
        _cancelled = true;
        _request?.Abort();
    }

    private void Run(Uri uri, long offset)
    {
        var written = offset;
        Exception error = null;
        bool cancelled;
        try
        {
            cancelled = Transfer(uri, ref written);
        }
        catch (Exception exception)
        {
            cancelled = _cancelled;
            error = cancelled ? null : exception;
        }

        DownloadCompleted?.Invoke(this, new DownloadCompletedEventArgs(written, error, cancelled));
    }

    /// <summary>
    /// Writes the response into the file; false when it was cancelled. <paramref name="written"/>
    /// follows the file's length as it grows.
    /// </summary>
    private bool Transfer(Uri uri, ref long written)
    {
        var request = (HttpWebRequest)WebRequest.Create(uri);
        request.ServerCertificateValidationCallback = ServerCertificateValidationCallback;
        if (written > 0)
            request.AddRange(written);
        _request = request;
        if (_cancelled)
            return true;

        using var response = (HttpWebResponse)request.GetResponse();
        var args = new ResponseReceivedEventArgs(response);
        ResponseReceived?.Invoke(this, args);
        if (args.Cancel || _cancelled || string.IsNullOrEmpty(args.Path))
            return true;

        // A server that ignores the range sends the whole file again.
        if (response.StatusCode != HttpStatusCode.PartialContent)
            written = 0;

        // The file is closed before DownloadCompleted, whose handlers check and move it.
        long received = 0;
        using (var file = new FileStream(args.Path, FileMode.OpenOrCreate, FileAccess.Write))
        using (var stream = response.GetResponseStream())
        {
            file.SetLength(written);
            file.Position = written;

            var buffer = new byte[BufferSize];
            int count;
            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                file.Write(buffer, 0, count);
                written += count;
                received += count;
                DownloadProgressChanged?.Invoke(this, new DownloadProgressChangedEventArgs(received, response.ContentLength));
                if (_cancelled)
                    return true;
            }
        }

        if (response.ContentLength >= 0 && received < response.ContentLength)
            throw new IOException("The connection closed before the end of the file.");

        return false;
    }
}
