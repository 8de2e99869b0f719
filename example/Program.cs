/*
 * Builds an acknowledgement-and-envelope message from a command-line unsigned number and UTF-8
 * text, and writes it to memory. It prints the bytes as spaced hex, then parses them back and
 * prints both values. It exits with 1 unless given exactly two arguments.
 */
using System;
using System.IO;
using System.Text;
using Akka.Remote.Proto;
using Google.ProtocolBuffers;

if (args.Length != 2)
{
    Console.WriteLine("usage: dotnet run --project example -- <cumulativeAck> <text>");
    return 1;
}

AckAndEnvelopeContainer container = AckAndEnvelopeContainer.CreateBuilder()
    .SetAck(AcknowledgementInfo.CreateBuilder().SetCumulativeAck(ulong.Parse(args[0])))
    .SetEnvelope(RemoteEnvelope.CreateBuilder().SetMessage(ByteString.CopyFrom(Encoding.UTF8.GetBytes(args[1]))))
    .Build();

MemoryStream stream = new MemoryStream();
CodedOutputStream output = CodedOutputStream.CreateInstance(stream);
container.WriteTo(output);
// Flush pushes any buffered bytes into the MemoryStream; taking ToArray first could miss them.
output.Flush();
byte[] bytes = stream.ToArray();
Console.WriteLine("bytes: " + BitConverter.ToString(bytes).Replace('-', ' '));

AckAndEnvelopeContainer parsed = AckAndEnvelopeContainer.ParseFrom(bytes);
Console.WriteLine("ack: " + parsed.Ack.CumulativeAck);
Console.WriteLine("text: " + Encoding.UTF8.GetString(parsed.Envelope.Message.ToByteArray()));
return 0;
