namespace Alvatec.Innovacion.Movilidad.Tests;

/// <summary>
/// Answers every request with what it is given, and counts what was sent.
/// </summary>
internal sealed class ScriptedHandler(Func<HttpResponseMessage> answer) : HttpClientHandler
{
    public int Sent { get; private set; }

    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        Sent++;
        return Task.FromResult(answer());
    }
}
