// Stand-in for the mail server that 005_Zdjecia's PasswordRecovery sends through (web.config:
// 127.0.0.1:2525): the SmtpServer package takes each message and it is written, as it came, to a
// .eml file in the folder Poczta of the current directory. Nothing is sent on.
using System.Buffers;
using SmtpServer;
using SmtpServer.ComponentModel;
using SmtpServer.Protocol;
using SmtpServer.Storage;

int port = args.Length > 0 ? int.Parse(args[0]) : 2525;
var services = new ServiceProvider();
services.Add(new Poczta());
var options = new SmtpServerOptionsBuilder().ServerName("localhost").Endpoint(e => e.Endpoint(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, port))).Build();
await new SmtpServer.SmtpServer(options, services).StartAsync(CancellationToken.None);

class Poczta : MessageStore
{
    public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction,
        ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
    {
        Directory.CreateDirectory("Poczta");
        await File.WriteAllBytesAsync(Path.Combine("Poczta", Guid.NewGuid() + ".eml"), buffer.ToArray(), cancellationToken);
        return SmtpResponse.Ok;
    }
}
