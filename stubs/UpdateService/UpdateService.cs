// Stand-in for the update web service the updater (008) talks to: serves its files and checks its signed messages.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using Install.Updater;

namespace UpdateService.Stub
{
    /// <summary>
    /// An update service on the loopback address at the port it is given. It serves the files it
    /// is given (with their SHA-256 in the <c>FileHash</c> header, and byte ranges), and answers the
    /// updater's signed messages for the tickets it knows: it checks the signature, records the
    /// message, answers <see cref="UpdaterMessageType.GetUpdateCommand"/> with the ticket's
    /// update data and every other message with <see cref="Action"/>. An unknown ticket or a wrong
    /// signature gets 403, an unknown path 404.
    /// </summary>
    public sealed class UpdateService : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, ServedFile> _files = new ConcurrentDictionary<string, ServedFile>();
        private readonly ConcurrentDictionary<string, Ticket> _tickets = new ConcurrentDictionary<string, Ticket>();
        private readonly List<UpdaterRequest> _messages = new List<UpdaterRequest>();
        private readonly List<long> _rangeStarts = new List<long>();
        private readonly Thread _thread;

        public UpdateService(int port)
        {
            BaseUri = new Uri("http://" + IPAddress.Loopback + ":" + port + "/");
            _listener.Prefixes.Add(BaseUri.ToString());
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true };
            _thread.Start();
        }

        public Uri BaseUri { get; }

        /// <summary>The answer to every message but GetUpdateCommand.</summary>
        public UpdaterAction Action { get; set; }

        /// <summary>Raised for each message received with a valid signature, as it comes.</summary>
        public event Action<UpdaterRequest> MessageReceived;

        /// <summary>The messages received with a valid signature, in order.</summary>
        public IReadOnlyList<UpdaterRequest> Messages
        {
            get
            {
                lock (_messages)
                {
                    return _messages.ToList();
                }
            }
        }

        /// <summary>The first byte asked for by each file request, in order.</summary>
        public IReadOnlyList<long> RangeStarts
        {
            get
            {
                lock (_rangeStarts)
                {
                    return _rangeStarts.ToList();
                }
            }
        }

        /// <summary>
        /// Serves <paramref name="content"/> at <paramref name="path"/> and returns its SHA-256 as
        /// hex text.
        /// </summary>
        public string AddFile(string path, byte[] content)
        {
            string hash;
            using (var sha = SHA256.Create())
            {
                hash = string.Concat(sha.ComputeHash(content).Select(x => x.ToString("x2")));
            }

            _files[Normalize(path)] = new ServedFile { Content = content, Hash = hash };
            return hash;
        }

        /// <summary>
        /// Damages the served copy of a file: its bytes change, its announced hash stays.
        /// </summary>
        public void CorruptFile(string path)
        {
            var file = _files[Normalize(path)];
            var content = (byte[])file.Content.Clone();
            content[content.Length / 2] ^= 0xFF;
            file.Content = content;
        }

        /// <summary>
        /// The next transfer of the file closes its connection after <paramref name="bytes"/>
        /// bytes, as a broken network would.
        /// </summary>
        public void BreakNextTransfer(string path, int bytes)
        {
            _files[Normalize(path)].BreakAfter = bytes;
        }

        /// <summary>
        /// Knows the upgrade <paramref name="ticketId"/>, whose messages go to
        /// <paramref name="servicePath"/>.
        /// </summary>
        public void AddTicket(string ticketId, string servicePath, UpdaterData updateCommand)
        {
            _tickets[Normalize(servicePath)] = new Ticket { Id = ticketId, UpdateCommand = updateCommand };
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private static string Normalize(string path)
        {
            return "/" + path.Trim('/');
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                var path = Normalize(context.Request.Url.AbsolutePath);
                if (_files.TryGetValue(path, out var file))
                    SendFile(context, path, file);
                else if (_tickets.TryGetValue(path, out var ticket))
                    AnswerMessage(context, path, ticket);
                else
                    context.Response.StatusCode = 404;

                context.Response.Close();
            }
            catch (Exception)
            {
                context.Response.Abort();
            }
        }

        private void SendFile(HttpListenerContext context, string path, ServedFile file)
        {
            var content = file.Content;
            var start = 0;
            var range = context.Request.Headers["Range"];
            if (range != null && range.StartsWith("bytes=") && range.EndsWith("-"))
            {
                start = int.Parse(range.Substring(6, range.Length - 7));
                context.Response.StatusCode = 206;
                context.Response.AddHeader("Content-Range", $"bytes {start}-{content.Length - 1}/{content.Length}");
            }

            lock (_rangeStarts)
            {
                _rangeStarts.Add(start);
            }

            context.Response.AddHeader("FileHash", file.Hash);
            context.Response.AddHeader("Content-Disposition", "inline; filename=\"" + Path.GetFileName(path) + "\"");
            context.Response.ContentLength64 = content.Length - start;

            var count = content.Length - start;
            var breakAfter = Interlocked.Exchange(ref file.BreakAfter, -1);
            if (breakAfter >= 0 && breakAfter < count)
            {
                context.Response.OutputStream.Write(content, start, breakAfter);
                context.Response.OutputStream.Flush();
                context.Response.Abort();
                throw new IOException("Transfer broken.");
            }

            context.Response.OutputStream.Write(content, start, count);
        }

        private void AnswerMessage(HttpListenerContext context, string path, Ticket ticket)
        {
            var query = context.Request.QueryString;
            var data = query["data"] ?? string.Empty;
            var expected = Hex(new HMACSHA256(Encoding.UTF8.GetBytes(ticket.Id)).ComputeHash(Encoding.UTF8.GetBytes(path.TrimStart('/') + "\n" + data + "\n" + query["time"])));
            var ticketHash = Hex(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(ticket.Id)));
            if (query["ticket"] != ticketHash || query["signature"] != expected)
            {
                context.Response.StatusCode = 403;
                return;
            }

            var request = JsonSerializer.Deserialize<UpdaterRequest>(Convert.FromBase64String(data));
            lock (_messages)
            {
                _messages.Add(request);
            }

            MessageReceived?.Invoke(request);

            object answer = request.MessageType == UpdaterMessageType.GetUpdateCommand
                ? ticket.UpdateCommand
                : new UpdaterResponse { Action = Action };
            var body = JsonSerializer.SerializeToUtf8Bytes(answer);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(x => x.ToString("x2")));
        }

        private sealed class ServedFile
        {
            public byte[] Content;
            public string Hash;
            public int BreakAfter = -1;
        }

        private sealed class Ticket
        {
            public string Id;
            public UpdaterData UpdateCommand;
        }
    }
}
