/*
 * Runs an HTTP server for one URL prefix on a dedicated thread and hands each request to the
 * request handler on the thread pool. Listen restarts the worker only when the prefix changes or
 * the previous worker has ended. StopListening cancels the token, which closes the underlying
 * listener and ends the blocking wait, then joins the thread. Start success and failures go
 * through the status callback. Every log line from the worker carries the ResourceId scope
 * property, so the in-memory resource log collects it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace OnvifServer;

using NLog;

internal class HttpListener
{
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    public HttpListener(IHttpRequestHandler clientRequestHandler)
    {
        _clientRequestHandler = clientRequestHandler;
    }

    private static void Worker(IHttpRequestHandler clientRequestHandler, Func<DeviceStatus, object> updateStatusFunc,
        string prefix, int resourceId, CancellationToken token)
    {
        // ResourceTarget reads this property to route entries to this resource's log.
        using (Logger.PushScopeProperties(new Dictionary<string, object> {{OnvifLogging.ResourceTarget.IdPropertyName, resourceId}}))
        {
            Logger.Trace("");
            try
            {
                // Cancelling the token closes the listener; that makes the waiting GetContext call
                // throw, which ends the loop.
                using (var listener = new System.Net.HttpListener())
                using (token.Register(() => listener.Close()))
                {
                    listener.Prefixes.Add(prefix);
                    listener.Start();
                    // Success is reported only after Start, so a bad prefix or a port in use
                    // reaches the catch below instead.
                    updateStatusFunc(new DeviceStatus {ErrorCode = 0});
                    while (!token.IsCancellationRequested)
                    {
                        var context = listener.GetContext();
                        // Requests are handled concurrently while the loop goes straight back to
                        // waiting; passing the token keeps tasks queued after cancellation from
                        // starting.
                        Task.Run(() =>
                        {
                            try
                            {
                                clientRequestHandler.HandleRequest(context);
                            }
                            catch (Exception ex)
                            {
                                Logger.Trace(ex);
                                Logger.Warn(() => ex.Message ?? "");

                                try
                                {
                                    // A handler failure becomes a 500 when the status can still be
                                    // set; if even that fails, the device status is set to the
                                    // HTTP server error code.
                                    context.Response.StatusCode = 500;
                                }
                                catch (Exception ex2)
                                {
                                    Logger.Trace(ex2);
                                    Logger.Error(() => ex2.Message ?? "");
                                    updateStatusFunc(new DeviceStatus
                                        {ErrorCode = (int) BitResources.HttpServerCanNotStart, ErrorDescription = ex2.Message});
                                }
                            }
                            finally
                            {
                                // Closing the response sends the reply and releases the
                                // connection, whether handling succeeded or failed.
                                context.Response.Close();
                            }
                        }, token);
                    }
                }
            }
            catch (System.Net.HttpListenerException ex)
            {
                // 995 is the Windows code for an aborted operation, which a stop through the token
                // produces; it is logged at Debug and not reported as a status.
                if (ex.ErrorCode == 995)
                {
                    Logger.Debug("Operation aborted");
                }
                else
                {
                    Logger.Trace(ex);
                    Logger.Error(() => ex.Message ?? "");
                    updateStatusFunc(new DeviceStatus {ErrorCode = ex.ErrorCode, ErrorDescription = ex.Message});
                }
            }
        }
    }

    public void Listen(string prefix, int resourceId, Func<DeviceStatus, object> updateStatusFunc)
    {
        // A live worker on the same prefix is kept, so an update with the same address and port
        // does not drop connections; a changed resourceId alone does not restart it.
        if (_thread != null && _thread.IsAlive && _listeningPrefix == prefix)
        {
            return; // do not break to same prefix
        }

        // The previous worker is stopped first, so two listeners never run at once.
        StopListening();

        _listeningPrefix = prefix;
        _cancellationTokenSource = new CancellationTokenSource();
        var token = _cancellationTokenSource.Token;
        // The token is copied to a local before the thread starts, so StopListening clearing the
        // source field does not affect this worker.
        _thread = new Thread(() =>
            Worker(_clientRequestHandler, updateStatusFunc, prefix, resourceId, token));
        _thread.Start();
    }

    public void StopListening()
    {
        if (_cancellationTokenSource == null)
        {
            return;
        }

        _cancellationTokenSource.Cancel();
        // Cleared before Join, so a second call returns at once.
        _cancellationTokenSource = null;

        _listeningPrefix = string.Empty;

        // Waits for the worker loop to end; tasks still handling requests are not awaited.
        _thread.Join();
    }

    private IHttpRequestHandler _clientRequestHandler;
    private Thread _thread;
    private CancellationTokenSource _cancellationTokenSource;
    private string _listeningPrefix = string.Empty;
}
