using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading;
using Garvanex.Infrastructure.Utililities;

namespace Install.Updater;

/// <summary>
/// The updater's requests to the update service. A message goes as a GET on the service path
/// with the query <c>ticket</c> (SHA-256 of the ticket id, which names the upgrade without
/// sending it), <c>data</c> (the request as Base64 JSON), <c>time</c> (Unix seconds) and
/// <c>signature</c>: the HMAC-SHA256, keyed with the ticket id, of
/// <c>servicePath + "\n" + data + "\n" + time</c>. The answer is JSON.
/// </summary>
public static class Protocol
{
    /// <summary>
    /// The SHA-256 hash of the service's certificate; when set, only that certificate is accepted.
    /// </summary>
    public static byte[] PinnedCertHash { get; set; }

    public static T ExecuteSignedGet<T>(Uri baseUri, string servicePath, string ticketId, object request, CancellationToken token)
    {
        token.ThrowIfCancellationRequested();

        var data = SerializeJsonToBase64(request);
        var time = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(CultureInfo.InvariantCulture);
        var query = "ticket=" + HashHelper.ToHex(SHA256Hash(ticketId))
                    + "&data=" + Uri.EscapeDataString(data)
                    + "&time=" + time
                    + "&signature=" + Sign(ticketId, servicePath, data, time);

        var webRequest = (HttpWebRequest)WebRequest.Create(new Uri(baseUri, servicePath + "?" + query));
        webRequest.Method = "GET";
        webRequest.ServerCertificateValidationCallback = OnReqServerCertificateValidationCallback;

        using (token.Register(webRequest.Abort))
        using (var response = webRequest.GetResponse())
        using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
        {
            return JsonSerializer.Deserialize<T>(reader.ReadToEnd());
        }
    }

    /// <summary>
    /// The signature of one request; the service computes the same to check it.
    /// </summary>
    public static string Sign(string ticketId, string servicePath, string data, string time)
    {
        using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(ticketId));
        return HashHelper.ToHex(hmac.ComputeHash(Encoding.UTF8.GetBytes(servicePath + "\n" + data + "\n" + time)));
    }

    /// <summary>
    /// The UTF-8 text of Base64 data, or null when it is not Base64.
    /// </summary>
    public static string DecodeBase64(string data)
    {
        try
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(data));
        }
        catch (FormatException)
        {
            return null;
        }
    }

    public static string SerializeJsonToBase64(object value)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(value)));
    }

    /// <summary>
    /// With a pin, the certificate whose SHA-256 hash is the pin; without, a certificate the system
    /// trusts.
    /// </summary>
    public static bool OnReqServerCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        var pin = PinnedCertHash;
        if (pin == null)
            return errors == SslPolicyErrors.None;

        return certificate != null && SHA256Hash(certificate.GetRawCertData()).SequenceEqual(pin);
    }

    private static byte[] SHA256Hash(string text)
    {
        return SHA256Hash(Encoding.UTF8.GetBytes(text));
    }

    private static byte[] SHA256Hash(byte[] bytes)
    {
        using var sha = SHA256.Create();
        return sha.ComputeHash(bytes);
    }
}
