/*
 * Tests the builder, wire encoding and parsing of AckAndEnvelopeContainer, which holds an ack and
 * an envelope. The helpers Ack, Envelope and Text build and read the two parts, and Write encodes
 * a container to bytes. Each test either checks bytes against a known encoding or checks fields
 * after parsing, so the shared helpers must stay consistent.
 */
using System;
using System.IO;
using System.Text;
using Akka.Remote.Proto;
using Google.ProtocolBuffers;
using Xunit;

public class ContainerTests
{
    // Ack 5 and envelope "hi": field 1 holding 08 05, field 2 holding 0A 02 'h' 'i'.
    private static readonly byte[] AckFiveHi = { 0x0A, 0x02, 0x08, 0x05, 0x12, 0x04, 0x0A, 0x02, 0x68, 0x69 };

    private static AcknowledgementInfo Ack(ulong cumulativeAck)
    {
        return AcknowledgementInfo.CreateBuilder().SetCumulativeAck(cumulativeAck).Build();
    }

    private static RemoteEnvelope Envelope(string text)
    {
        return RemoteEnvelope.CreateBuilder().SetMessage(ByteString.CopyFrom(Encoding.UTF8.GetBytes(text))).Build();
    }

    private static string Text(AckAndEnvelopeContainer container)
    {
        return Encoding.UTF8.GetString(container.Envelope.Message.ToByteArray());
    }

    private static byte[] Write(AckAndEnvelopeContainer container)
    {
        MemoryStream stream = new MemoryStream();
        CodedOutputStream output = CodedOutputStream.CreateInstance(stream);
        container.WriteTo(output);
        // CodedOutputStream buffers its writes, so without this flush stream.ToArray could return
        // fewer bytes than were written.
        output.Flush();
        return stream.ToArray();
    }

    [Fact]
    public void BuilderSetsMergesAndClearsPartsWithoutChangingBuiltMessages()
    {
        AckAndEnvelopeContainer.Builder builder = AckAndEnvelopeContainer.CreateBuilder().SetAck(Ack(1));
        // Built messages must not change later, so this one is checked after the builder has gone
        // on to change.
        AckAndEnvelopeContainer first = builder.Build();

        // MergeAck merges into the ack already set, so the scalar cumulative ack of 2 replaces 1.
        AckAndEnvelopeContainer second = builder.MergeAck(Ack(2)).MergeEnvelope(Envelope("hi")).Build();
        builder.ClearAck();

        Assert.Equal(1UL, first.Ack.CumulativeAck);
        Assert.False(first.HasEnvelope);
        Assert.Equal(2UL, second.Ack.CumulativeAck);
        Assert.Equal("hi", Text(second));
        Assert.False(builder.HasAck);
        // A cleared ack reads back as the shared default instance, not as null.
        Assert.Same(AcknowledgementInfo.DefaultInstance, builder.Ack);
        Assert.True(builder.HasEnvelope);
    }

    [Fact]
    public void WriteGivesTheWireBytes()
    {
        AckAndEnvelopeContainer container = AckAndEnvelopeContainer.CreateBuilder().SetAck(Ack(5)).SetEnvelope(Envelope("hi")).Build();

        Assert.Equal(AckFiveHi, Write(container));
    }

    [Fact]
    public void ParseReadsFieldsMergesSplitAckAndKeepsUnknownFields()
    {
        // The ack comes in two parts, the second holding only unknown field 3; field 4 is unknown
        // to the container.
        byte[] input = { 0x0A, 0x02, 0x08, 0x05, 0x12, 0x04, 0x0A, 0x02, 0x68, 0x69, 0x0A, 0x02, 0x18, 0x07, 0x20, 0x09 };

        AckAndEnvelopeContainer container = AckAndEnvelopeContainer.ParseFrom(input);

        Assert.Equal(5UL, container.Ack.CumulativeAck);
        Assert.Equal("hi", Text(container));
        // Re-encoding puts the merged ack first, now 4 bytes long and holding fields 1 and 3, then
        // the envelope, with unknown field 4 kept at the end.
        byte[] expected = { 0x0A, 0x04, 0x08, 0x05, 0x18, 0x07, 0x12, 0x04, 0x0A, 0x02, 0x68, 0x69, 0x20, 0x09 };
        Assert.Equal(expected, Write(container));
    }

    [Fact]
    public void ParseDelimitedReadsMessagesOneAfterAnother()
    {
        MemoryStream stream = new MemoryStream();
        // A single length byte is enough here because 10 is below 128.
        stream.WriteByte((byte)AckFiveHi.Length);
        stream.Write(AckFiveHi);
        // Length prefix 4, then an ack of 7 with no envelope.
        stream.Write(new byte[] { 0x04, 0x0A, 0x02, 0x08, 0x07 });
        stream.Position = 0;

        AckAndEnvelopeContainer first = AckAndEnvelopeContainer.ParseDelimitedFrom(stream);
        AckAndEnvelopeContainer second = AckAndEnvelopeContainer.ParseDelimitedFrom(stream);

        Assert.Equal(5UL, first.Ack.CumulativeAck);
        Assert.Equal("hi", Text(first));
        Assert.Equal(7UL, second.Ack.CumulativeAck);
        Assert.False(second.HasEnvelope);
    }

    [Fact]
    public void IncompletePartsAreRefusedAndAbsentPartsAllowed()
    {
        // An empty ack or envelope lacks its required contents and is refused. An empty container
        // is accepted because both of its parts are optional.
        Assert.Throws<InvalidProtocolBufferException>(() => AckAndEnvelopeContainer.ParseFrom(new byte[] { 0x0A, 0x00 }));
        Assert.Throws<InvalidProtocolBufferException>(() => AckAndEnvelopeContainer.ParseFrom(new byte[] { 0x12, 0x00 }));
        Assert.False(AckAndEnvelopeContainer.ParseFrom(new byte[0]).HasAck);
        // Passing an unfinished envelope builder fails when the builder is built, before anything
        // is set.
        Assert.Throws<InvalidOperationException>(() => AckAndEnvelopeContainer.CreateBuilder().SetEnvelope(RemoteEnvelope.CreateBuilder()));
    }

    [Fact]
    public void MergeFromAnotherMessageTypeIsRefused()
    {
        Assert.Throws<ArgumentException>(() => AckAndEnvelopeContainer.CreateBuilder().MergeFrom(Ack(1)));
    }

    [Fact]
    public void ZeroTagIsRefused()
    {
        // Protocol buffers never use a field number of zero, so a zero tag is refused.
        Assert.Throws<InvalidProtocolBufferException>(() => AckAndEnvelopeContainer.ParseFrom(new byte[] { 0x00 }));
    }
}
