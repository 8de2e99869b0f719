// Stand-in for the Google.ProtocolBuffers runtime, which no registry serves: only the members that
// the generated messages call, with the wire encoding handed to the Google.Protobuf package.
using System;
using System.Collections.Generic;
using System.IO;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace Google.ProtocolBuffers
{
    public interface IMessage
    {
        MessageDescriptor DescriptorForType { get; }
        int SerializedSize { get; }
        void WriteTo(ICodedOutputStream output);
    }

    public interface IBuilder
    {
        void MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);
    }

    public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
    {
        private UnknownFieldSet unknownFields = UnknownFieldSet.Empty;

        public abstract TMessage DefaultInstanceForType { get; }
        protected abstract TMessage ThisMessage { get; }
        protected abstract FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }
        public abstract bool IsInitialized { get; }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();

        public MessageDescriptor DescriptorForType
        {
            get { return InternalFieldAccessors.Descriptor; }
        }

        public UnknownFieldSet UnknownFields
        {
            get { return unknownFields; }
            internal set { unknownFields = value; }
        }
    }

    public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilder
        where TMessage : GeneratedMessage<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract bool IsInitialized { get; }
        public abstract MessageDescriptor DescriptorForType { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(TMessage other);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        /// <summary>
        /// Throws for every message, even one of this builder's own type; the library's builder
        /// merges a same-typed message field by field and throws only when the types differ.
        /// </summary>
        public virtual TBuilder MergeFrom(IMessage other)
        {
            // Generated builders take their own type themselves; nothing maps fields across types.
            throw new ArgumentException("Cannot merge " + other.DescriptorForType.FullName + " into " + DescriptorForType.FullName, "other");
        }

        public virtual TBuilder MergeFrom(ICodedInputStream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data.ToByteArray());
        }

        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(data.ToByteArray(), extensionRegistry);
        }

        public TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(CodedInputStream.CreateInstance(data), extensionRegistry);
        }

        public TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(CodedInputStream.CreateInstance(input), extensionRegistry);
        }

        public TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(CodedInputStream.ReadDelimited(input), extensionRegistry);
        }

        void IBuilder.MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            MergeFrom(input, extensionRegistry);
        }

        /// <summary>
        /// Throws InvalidOperationException in this stub, where the library throws its
        /// UninitializedMessageException.
        /// </summary>
        public TMessage Build()
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException("Message missing required fields: " + DescriptorForType.FullName);
            }
            return BuildPartial();
        }

        public TMessage BuildParsed()
        {
            if (!IsInitialized)
            {
                throw new InvalidProtocolBufferException("Message missing required fields: " + DescriptorForType.FullName);
            }
            return BuildPartial();
        }

        public UnknownFieldSet UnknownFields
        {
            get { return MessageBeingBuilt.UnknownFields; }
            set { MessageBeingBuilt.UnknownFields = value; }
        }

        public TBuilder MergeUnknownFields(UnknownFieldSet unknownFields)
        {
            UnknownFields = UnknownFieldSet.CreateBuilder(UnknownFields).MergeFrom(unknownFields).Build();
            return ThisBuilder;
        }

        protected void ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields, ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            CodedInputStream binary = input as CodedInputStream;
            // A name-keyed field has no wire form to keep, so only its value is passed over.
            if (fieldName == null && binary != null)
            {
                unknownFields.fields = binary.ReadUnknownField(unknownFields.fields);
            }
            else
            {
                input.SkipField();
            }
        }
    }

    public sealed class UnknownFieldSet
    {
        internal static readonly UnknownFieldSet Empty = new UnknownFieldSet(null);

        // Null while empty. Builders merge into a copy, so a built set never changes.
        private readonly Protobuf.UnknownFieldSet fields;

        private UnknownFieldSet(Protobuf.UnknownFieldSet fields)
        {
            this.fields = fields;
        }

        public int SerializedSize
        {
            get { return fields == null ? 0 : fields.CalculateSize(); }
        }

        public void WriteTo(ICodedOutputStream output)
        {
            if (fields != null)
            {
                fields.WriteTo(((CodedOutputStream)output).output);
            }
        }

        public static Builder CreateBuilder(UnknownFieldSet original)
        {
            return new Builder().MergeFrom(original);
        }

        public sealed class Builder
        {
            internal Protobuf.UnknownFieldSet fields;

            public Builder MergeFrom(UnknownFieldSet other)
            {
                fields = Protobuf.UnknownFieldSet.MergeFrom(fields, other.fields);
                return this;
            }

            public UnknownFieldSet Build()
            {
                return new UnknownFieldSet(Protobuf.UnknownFieldSet.Clone(fields));
            }
        }
    }

    public interface ICodedInputStream
    {
        bool ReadTag(out uint fieldTag, out string fieldName);
        void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry);
        bool ReadUInt64(ref ulong value);
        bool ReadBytes(ref ByteString value);
        bool SkipField();
    }

    public sealed class CodedInputStream : ICodedInputStream
    {
        private readonly Protobuf.CodedInputStream input;

        private CodedInputStream(Protobuf.CodedInputStream input)
        {
            this.input = input;
        }

        public static CodedInputStream CreateInstance(byte[] buffer)
        {
            return new CodedInputStream(new Protobuf.CodedInputStream(buffer));
        }

        public static CodedInputStream CreateInstance(Stream input)
        {
            return new CodedInputStream(new Protobuf.CodedInputStream(input, true));
        }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            fieldTag = Read(input.ReadTag);
            return fieldTag != 0;
        }

        public void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry)
        {
            builder.MergeFrom(new CodedInputStream(Read(input.ReadBytes).CreateCodedInput()), extensionRegistry);
        }

        public bool ReadUInt64(ref ulong value)
        {
            value = Read(input.ReadUInt64);
            return true;
        }

        public bool ReadBytes(ref ByteString value)
        {
            value = new ByteString(Read(input.ReadBytes));
            return true;
        }

        public bool SkipField()
        {
            return Read(() => { input.SkipLastField(); return true; });
        }

        internal Protobuf.UnknownFieldSet ReadUnknownField(Protobuf.UnknownFieldSet fields)
        {
            return Read(() => Protobuf.UnknownFieldSet.MergeFieldFrom(fields, input));
        }

        // Reads the length prefix a byte at a time and then only the bytes it counts, so that
        // the stream is left at whatever follows the message.
        internal static byte[] ReadDelimited(Stream input)
        {
            byte[] prefix = new byte[5];
            int count = 0;
            int b;
            while (count < prefix.Length && (b = input.ReadByte()) >= 0)
            {
                prefix[count++] = (byte)b;
                if (b < 0x80) break;
            }
            byte[] data = new byte[Read(new Protobuf.CodedInputStream(prefix, 0, count).ReadLength)];
            if (input.ReadAtLeast(data, data.Length, false) < data.Length)
            {
                throw new InvalidProtocolBufferException("Delimited message cut short.");
            }
            return data;
        }

        private static T Read<T>(Func<T> read)
        {
            // Callers handle this runtime's exception type, not the one of the codec underneath.
            try
            {
                return read();
            }
            catch (Protobuf.InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message);
            }
        }
    }

    public interface ICodedOutputStream
    {
        void WriteMessage(int fieldNumber, string fieldName, IMessage value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        internal readonly Protobuf.CodedOutputStream output;

        private CodedOutputStream(Stream output)
        {
            this.output = new Protobuf.CodedOutputStream(output, true);
        }

        public static CodedOutputStream CreateInstance(Stream output)
        {
            return new CodedOutputStream(output);
        }

        public void Flush()
        {
            output.Flush();
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessage value)
        {
            output.WriteTag(fieldNumber, Protobuf.WireFormat.WireType.LengthDelimited);
            output.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteUInt64(int fieldNumber, string fieldName, ulong value)
        {
            output.WriteTag(fieldNumber, Protobuf.WireFormat.WireType.Varint);
            output.WriteUInt64(value);
        }

        public void WriteBytes(int fieldNumber, string fieldName, ByteString value)
        {
            output.WriteTag(fieldNumber, Protobuf.WireFormat.WireType.LengthDelimited);
            output.WriteBytes(value.bytes);
        }

        public static int ComputeMessageSize(int fieldNumber, IMessage value)
        {
            int size = value.SerializedSize;
            return Protobuf.CodedOutputStream.ComputeTagSize(fieldNumber) + Protobuf.CodedOutputStream.ComputeLengthSize(size) + size;
        }

        public static int ComputeUInt64Size(int fieldNumber, ulong value)
        {
            return Protobuf.CodedOutputStream.ComputeTagSize(fieldNumber) + Protobuf.CodedOutputStream.ComputeUInt64Size(value);
        }

        public static int ComputeBytesSize(int fieldNumber, ByteString value)
        {
            return Protobuf.CodedOutputStream.ComputeTagSize(fieldNumber) + Protobuf.CodedOutputStream.ComputeBytesSize(value.bytes);
        }
    }

    public sealed class ByteString
    {
        public static readonly ByteString Empty = new ByteString(Protobuf.ByteString.Empty);

        internal readonly Protobuf.ByteString bytes;

        internal ByteString(Protobuf.ByteString bytes)
        {
            this.bytes = bytes;
        }

        public static ByteString CopyFrom(byte[] bytes)
        {
            return new ByteString(Protobuf.ByteString.CopyFrom(bytes));
        }

        public byte[] ToByteArray()
        {
            return bytes.ToByteArray();
        }
    }

    public sealed class ExtensionRegistry
    {
        // This project defines no extensions; the registry is only passed along.
        public static readonly ExtensionRegistry Empty = new ExtensionRegistry();
    }

    public sealed class InvalidProtocolBufferException : IOException
    {
        internal InvalidProtocolBufferException(string message) : base(message)
        {
        }

        public static InvalidProtocolBufferException InvalidTag()
        {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }
    }

    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }

    public static class WireFormat
    {
        public static bool IsEndGroupTag(uint tag)
        {
            return Protobuf.WireFormat.GetTagWireType(tag) == Protobuf.WireFormat.WireType.EndGroup;
        }
    }
}

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        /// <summary>
        /// Descriptors here carry only a type name; the library builds its descriptors from the
        /// serialized description of the .proto file, and they also list the message fields.
        /// </summary>
        public FileDescriptor(string name, params string[] messageTypeNames)
        {
            Name = name;
            MessageTypes = Array.ConvertAll(messageTypeNames, typeName => new MessageDescriptor(typeName));
        }

        public string Name { get; private set; }
        public IList<MessageDescriptor> MessageTypes { get; private set; }
    }

    public sealed class MessageDescriptor
    {
        internal MessageDescriptor(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }
    }
}

namespace Google.ProtocolBuffers.FieldAccess
{
    public sealed class FieldAccessorTable<TMessage, TBuilder>
    {
        public FieldAccessorTable(MessageDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        public MessageDescriptor Descriptor { get; private set; }
    }
}
