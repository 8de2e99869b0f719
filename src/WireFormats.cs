/*
 * Defines two immutable protocol-buffer messages: AcknowledgementInfo, with one required unsigned
 * 64-bit field, and RemoteEnvelope, with one required bytes field. It also defines WireFormats,
 * which holds the descriptor and field-accessor table for three message types. Each message class
 * is made only through its nested Builder, which edits a private instance copy-on-write and hands
 * that instance out from BuildPartial; after that the builder copies again before any further
 * change. WriteTo and SerializedSize encode the set value as field 1 followed by any unknown
 * fields kept from parsing. MergeFrom(ICodedInputStream) reads the same layout back into a
 * builder.
 */
using System.Diagnostics;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace Akka.Remote.Proto
{
    public static class WireFormats
    {
        /// <summary>
        /// Filled only by the static constructor below; the message classes read their descriptor
        /// and accessor table from these fields rather than building their own.
        /// </summary>
        internal static MessageDescriptor internal__static_AckAndEnvelopeContainer__Descriptor;
        internal static FieldAccessorTable<AckAndEnvelopeContainer, AckAndEnvelopeContainer.Builder> internal__static_AckAndEnvelopeContainer__FieldAccessorTable;
        internal static MessageDescriptor internal__static_AcknowledgementInfo__Descriptor;
        internal static FieldAccessorTable<AcknowledgementInfo, AcknowledgementInfo.Builder> internal__static_AcknowledgementInfo__FieldAccessorTable;
        internal static MessageDescriptor internal__static_RemoteEnvelope__Descriptor;
        internal static FieldAccessorTable<RemoteEnvelope, RemoteEnvelope.Builder> internal__static_RemoteEnvelope__FieldAccessorTable;

        private static FileDescriptor descriptor;

        public static FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        static WireFormats()
        {
            // The MessageTypes indices below must match the position of each name passed here:
            // index 0 is AckAndEnvelopeContainer, 1 AcknowledgementInfo and 2 RemoteEnvelope.
            // Reordering the names without the indices would hand a class another type's
            // descriptor.
            descriptor = new FileDescriptor("WireFormats.proto", "AckAndEnvelopeContainer", "AcknowledgementInfo", "RemoteEnvelope");
            internal__static_AckAndEnvelopeContainer__Descriptor = Descriptor.MessageTypes[0];
            internal__static_AckAndEnvelopeContainer__FieldAccessorTable = new FieldAccessorTable<AckAndEnvelopeContainer, AckAndEnvelopeContainer.Builder>(internal__static_AckAndEnvelopeContainer__Descriptor);
            internal__static_AcknowledgementInfo__Descriptor = Descriptor.MessageTypes[1];
            internal__static_AcknowledgementInfo__FieldAccessorTable = new FieldAccessorTable<AcknowledgementInfo, AcknowledgementInfo.Builder>(internal__static_AcknowledgementInfo__Descriptor);
            internal__static_RemoteEnvelope__Descriptor = Descriptor.MessageTypes[2];
            internal__static_RemoteEnvelope__FieldAccessorTable = new FieldAccessorTable<RemoteEnvelope, RemoteEnvelope.Builder>(internal__static_RemoteEnvelope__Descriptor);
        }
    }

    /// <summary>
    /// Message with a single uint64 field, number 1, which IsInitialized treats as required.
    /// Instances are not changed once a builder hands them out; every write goes through Builder,
    /// which as a nested class reaches the private fields directly.
    /// </summary>
    [DebuggerNonUserCode]
    public sealed class AcknowledgementInfo : GeneratedMessage<AcknowledgementInfo, AcknowledgementInfo.Builder>
    {
        /// <summary>
        /// Shared empty instance with no field set; builders start from it, and MergeFrom compares
        /// against it to return early without copying.
        /// </summary>
        private static readonly AcknowledgementInfo defaultInstance;
        /// <summary>
        /// Field names in field order; WriteTo passes the one at index 0 to the output stream along
        /// with field number 1.
        /// </summary>
        private static readonly string[] _acknowledgementInfoFieldNames;

        /// <summary>
        /// Presence is kept apart from the value, because an explicitly set 0 must still be written
        /// and still count as initialized; cumulativeAck_ stays 0 while unset.
        /// </summary>
        private bool hasCumulativeAck;
        private ulong cumulativeAck_;

        /// <summary>
        /// -1 marks "not yet computed", since any real size is 0 or more. Caching holds because a
        /// built message's fields are not changed afterwards.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Private, so instances come only from the static constructor and from Builder.
        /// </summary>
        private AcknowledgementInfo()
        {
        }

        public static AcknowledgementInfo DefaultInstance
        {
            get { return defaultInstance; }
        }

        public override AcknowledgementInfo DefaultInstanceForType
        {
            get { return DefaultInstance; }
        }

        protected override AcknowledgementInfo ThisMessage
        {
            get { return this; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return WireFormats.internal__static_AcknowledgementInfo__Descriptor; }
        }

        protected override FieldAccessorTable<AcknowledgementInfo, AcknowledgementInfo.Builder> InternalFieldAccessors
        {
            get { return WireFormats.internal__static_AcknowledgementInfo__FieldAccessorTable; }
        }

        public bool HasCumulativeAck
        {
            get { return hasCumulativeAck; }
        }

        public ulong CumulativeAck
        {
            get { return cumulativeAck_; }
        }

        /// <summary>
        /// False until cumulativeAck has been set, which is what makes Build reject a message
        /// without it; an explicit 0 counts as set.
        /// </summary>
        public override bool IsInitialized
        {
            get
            {
                if (!hasCumulativeAck) return false;
                return true;
            }
        }

        /// <summary>
        /// Writes field 1 only when it was set, then appends the unknown fields kept from parsing
        /// so that they survive a parse-and-write round trip. For cumulativeAck 5 the field comes
        /// out as 08 05: tag 8 is field 1 shifted left by 3, with wire type 0 (varint), followed by
        /// the varint 5.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output)
        {
            int size = SerializedSize;
            string[] fieldNames = _acknowledgementInfoFieldNames;
            if (hasCumulativeAck)
            {
                output.WriteUInt64(1, fieldNames[0], CumulativeAck);
            }
            UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// Sums the tag and varint sizes plus the unknown fields, and caches the total. For
        /// cumulativeAck 300 this is 1 tag byte plus 2 varint bytes, since 300 needs two 7-bit
        /// groups, giving 3. An unset field with no unknown fields gives 0.
        /// </summary>
        public override int SerializedSize
        {
            get
            {
                int size = memoizedSerializedSize;
                if (size != -1) return size;

                size = 0;
                if (hasCumulativeAck)
                {
                    size += CodedOutputStream.ComputeUInt64Size(1, CumulativeAck);
                }
                size += UnknownFields.SerializedSize;
                memoizedSerializedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Returns the same instance unchanged; read-only state is tracked by the builder's
        /// resultIsReadOnly flag, not by the message.
        /// </summary>
        private AcknowledgementInfo MakeReadOnly()
        {
            return this;
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        /// <summary>
        /// The new builder shares this message until its first write, when PrepareBuilder copies
        /// it, so this message keeps its values.
        /// </summary>
        public override Builder ToBuilder()
        {
            return CreateBuilder(this);
        }

        public override Builder CreateBuilderForType()
        {
            return new Builder();
        }

        public static Builder CreateBuilder(AcknowledgementInfo prototype)
        {
            return new Builder(prototype);
        }

        static AcknowledgementInfo()
        {
            // The default instance is built here, before any builder exists, because every Builder
            // constructor and Clear point at it.
            defaultInstance = new AcknowledgementInfo().MakeReadOnly();
            _acknowledgementInfoFieldNames = new string[] { "cumulativeAck" };
            // The discarded call reads WireFormats.Descriptor, so WireFormats' static constructor
            // runs while this type initializes and the tables that Descriptor and
            // InternalFieldAccessors return are set up by then.
            object.ReferenceEquals(WireFormats.Descriptor, null);
        }

        /// <summary>
        /// Copy-on-write builder. result is the message being edited, and resultIsReadOnly says
        /// whether it may still be shared with others: the default instance, a prototype, or a
        /// message already returned by BuildPartial. A shared result must be copied before any
        /// write.
        /// </summary>
        [DebuggerNonUserCode]
        public sealed class Builder : GeneratedBuilder<AcknowledgementInfo, Builder>
        {
            private bool resultIsReadOnly;
            private AcknowledgementInfo result;

            protected override Builder ThisBuilder
            {
                get { return this; }
            }

            /// <summary>
            /// Starts by sharing DefaultInstance, so a builder that is never written allocates no
            /// message.
            /// </summary>
            public Builder()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// Shares cloneFrom without copying; the read-only flag makes the first write copy it,
            /// leaving cloneFrom unchanged.
            /// </summary>
            internal Builder(AcknowledgementInfo cloneFrom)
            {
                result = cloneFrom;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// Gives result a private, writable instance. The flag is cleared before
            /// MergeFrom(original) because MergeFrom itself calls PrepareBuilder; with the flag
            /// still set, that call would copy again and recurse without end. When original is
            /// DefaultInstance, MergeFrom returns at once and the fresh instance stays empty.
            /// </summary>
            private AcknowledgementInfo PrepareBuilder()
            {
                if (resultIsReadOnly)
                {
                    AcknowledgementInfo original = result;
                    result = new AcknowledgementInfo();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            /// <summary>
            /// Reads result directly, without PrepareBuilder, so checking a shared instance never
            /// forces a copy.
            /// </summary>
            public override bool IsInitialized
            {
                get { return result.IsInitialized; }
            }

            /// <summary>
            /// Forces a private copy, because the base class sets unknown fields through this
            /// property.
            /// </summary>
            protected override AcknowledgementInfo MessageBeingBuilt
            {
                get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Drops all edits by pointing back at the shared default; nothing is copied until the
            /// next write.
            /// </summary>
            public override Builder Clear()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            /// <summary>
            /// A shared result can be shared again. A private one is copied field by field through
            /// MergeFrom, so the clone and this builder never write to the same instance.
            /// </summary>
            public override Builder Clone()
            {
                if (resultIsReadOnly)
                {
                    return new Builder(result);
                }
                return new Builder().MergeFrom(result);
            }

            public override MessageDescriptor DescriptorForType
            {
                get { return AcknowledgementInfo.Descriptor; }
            }

            public override AcknowledgementInfo DefaultInstanceForType
            {
                get { return AcknowledgementInfo.DefaultInstance; }
            }

            /// <summary>
            /// Returns result without checking required fields, which Build adds, and marks it
            /// read-only. Any later setter on this builder therefore copies first, and the returned
            /// message keeps its values. Two calls with no write in between return the same
            /// instance.
            /// </summary>
            public override AcknowledgementInfo BuildPartial()
            {
                if (resultIsReadOnly)
                {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            /// <summary>
            /// Copies only the fields set in other, overwriting this builder's value, and merges
            /// other's unknown fields. Merging DefaultInstance changes nothing and returns before
            /// any copy is made.
            /// </summary>
            public override Builder MergeFrom(AcknowledgementInfo other)
            {
                if (other == AcknowledgementInfo.DefaultInstance) return this;
                PrepareBuilder();
                if (other.HasCumulativeAck)
                {
                    // Goes through the setter, whose own PrepareBuilder call does nothing here,
                    // since the flag was cleared just above.
                    CumulativeAck = other.CumulativeAck;
                }
                MergeUnknownFields(other.UnknownFields);
                return this;
            }

            /// <summary>
            /// Reads tag/value pairs until the stream ends. Tag 8 is field 1 with wire type 0, the
            /// varint for cumulativeAck; a later occurrence overwrites an earlier one. Tag 0 is
            /// invalid and throws. Any other tag is kept as an unknown field so that it can be
            /// written back.
            /// </summary>
            public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
            {
                PrepareBuilder();
                // Created only when the first unknown tag arrives, seeded with the unknown fields
                // already held. It is stored back into the message on both exit paths.
                UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string fieldName;
                while (input.ReadTag(out tag, out fieldName))
                {
                    switch (tag)
                    {
                        case 0:
                            throw InvalidProtocolBufferException.InvalidTag();
                        default:
                        {
                            // An end-group tag closes the group this message was read as;
                            // returning here leaves the rest of the stream to the caller.
                            if (WireFormat.IsEndGroupTag(tag))
                            {
                                if (unknownFields != null)
                                {
                                    UnknownFields = unknownFields.Build();
                                }
                                return this;
                            }
                            if (unknownFields == null)
                            {
                                unknownFields = UnknownFieldSet.CreateBuilder(UnknownFields);
                            }
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            break;
                        }
                        case 8:
                        {
                            // Writes result's fields directly; PrepareBuilder at the top of this
                            // method has already made result private.
                            result.hasCumulativeAck = input.ReadUInt64(ref result.cumulativeAck_);
                            break;
                        }
                    }
                }

                // Reached when the stream runs out; the collected unknown fields are stored here
                // as well, or they would be lost.
                if (unknownFields != null)
                {
                    UnknownFields = unknownFields.Build();
                }
                return this;
            }

            public bool HasCumulativeAck
            {
                get { return result.hasCumulativeAck; }
            }

            public ulong CumulativeAck
            {
                get { return result.CumulativeAck; }
                set { SetCumulativeAck(value); }
            }

            /// <summary>
            /// Any ulong is accepted, 0 included; setting the flag is what makes the message
            /// initialized.
            /// </summary>
            public Builder SetCumulativeAck(ulong value)
            {
                PrepareBuilder();
                result.hasCumulativeAck = true;
                result.cumulativeAck_ = value;
                return this;
            }
        }
    }
    /// <summary>
    /// Same structure as AcknowledgementInfo, with a single bytes field, number 1, which
    /// IsInitialized requires. The copy-on-write builder and the size caching work as they do
    /// there.
    /// </summary>
    [DebuggerNonUserCode]
    public sealed class RemoteEnvelope : GeneratedMessage<RemoteEnvelope, RemoteEnvelope.Builder>
    {
        private static readonly RemoteEnvelope defaultInstance;
        private static readonly string[] _remoteEnvelopeFieldNames;

        private bool hasMessage;
        /// <summary>
        /// Starts as ByteString.Empty, so Message gives an empty value rather than null while
        /// hasMessage is false.
        /// </summary>
        private ByteString message_ = ByteString.Empty;

        private int memoizedSerializedSize = -1;

        private RemoteEnvelope()
        {
        }

        public static RemoteEnvelope DefaultInstance
        {
            get { return defaultInstance; }
        }

        public override RemoteEnvelope DefaultInstanceForType
        {
            get { return DefaultInstance; }
        }

        protected override RemoteEnvelope ThisMessage
        {
            get { return this; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return WireFormats.internal__static_RemoteEnvelope__Descriptor; }
        }

        protected override FieldAccessorTable<RemoteEnvelope, RemoteEnvelope.Builder> InternalFieldAccessors
        {
            get { return WireFormats.internal__static_RemoteEnvelope__FieldAccessorTable; }
        }

        public bool HasMessage
        {
            get { return hasMessage; }
        }

        public ByteString Message
        {
            get { return message_; }
        }

        public override bool IsInitialized
        {
            get
            {
                if (!hasMessage) return false;
                return true;
            }
        }

        /// <summary>
        /// Writes field 1 as a length-delimited value when set. For the 2-byte payload 68 69, the
        /// output is 0A 02 68 69: tag 10 is field 1 with wire type 2, then the length, then the
        /// bytes.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output)
        {
            int size = SerializedSize;
            string[] fieldNames = _remoteEnvelopeFieldNames;
            if (hasMessage)
            {
                output.WriteBytes(1, fieldNames[0], Message);
            }
            UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// Tag size plus length-prefix size plus payload size. A 200-byte payload gives 1 + 2 + 200
        /// = 203, since 200 needs two varint bytes as a length.
        /// </summary>
        public override int SerializedSize
        {
            get
            {
                int size = memoizedSerializedSize;
                if (size != -1) return size;

                size = 0;
                if (hasMessage)
                {
                    size += CodedOutputStream.ComputeBytesSize(1, Message);
                }
                size += UnknownFields.SerializedSize;
                memoizedSerializedSize = size;
                return size;
            }
        }

        private RemoteEnvelope MakeReadOnly()
        {
            return this;
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public override Builder ToBuilder()
        {
            return CreateBuilder(this);
        }

        public override Builder CreateBuilderForType()
        {
            return new Builder();
        }

        public static Builder CreateBuilder(RemoteEnvelope prototype)
        {
            return new Builder(prototype);
        }

        static RemoteEnvelope()
        {
            defaultInstance = new RemoteEnvelope().MakeReadOnly();
            _remoteEnvelopeFieldNames = new string[] { "message" };
            // Forces WireFormats' static constructor to run, as in AcknowledgementInfo, so the
            // descriptor tables exist first.
            object.ReferenceEquals(WireFormats.Descriptor, null);
        }

        [DebuggerNonUserCode]
        public sealed class Builder : GeneratedBuilder<RemoteEnvelope, Builder>
        {
            private bool resultIsReadOnly;
            private RemoteEnvelope result;

            protected override Builder ThisBuilder
            {
                get { return this; }
            }

            public Builder()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
            }

            internal Builder(RemoteEnvelope cloneFrom)
            {
                result = cloneFrom;
                resultIsReadOnly = true;
            }

            private RemoteEnvelope PrepareBuilder()
            {
                if (resultIsReadOnly)
                {
                    RemoteEnvelope original = result;
                    result = new RemoteEnvelope();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            public override bool IsInitialized
            {
                get { return result.IsInitialized; }
            }

            protected override RemoteEnvelope MessageBeingBuilt
            {
                get { return PrepareBuilder(); }
            }

            public override Builder Clear()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            public override Builder Clone()
            {
                if (resultIsReadOnly)
                {
                    return new Builder(result);
                }
                return new Builder().MergeFrom(result);
            }

            public override MessageDescriptor DescriptorForType
            {
                get { return RemoteEnvelope.Descriptor; }
            }

            public override RemoteEnvelope DefaultInstanceForType
            {
                get { return RemoteEnvelope.DefaultInstance; }
            }

            public override RemoteEnvelope BuildPartial()
            {
                if (resultIsReadOnly)
                {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            /// <summary>
            /// An empty ByteString still counts as set when other.HasMessage is true, and it
            /// replaces this builder's bytes rather than appending to them.
            /// </summary>
            public override Builder MergeFrom(RemoteEnvelope other)
            {
                if (other == RemoteEnvelope.DefaultInstance) return this;
                PrepareBuilder();
                if (other.HasMessage)
                {
                    Message = other.Message;
                }
                MergeUnknownFields(other.UnknownFields);
                return this;
            }

            /// <summary>
            /// Tag 10 is field 1 with wire type 2, a length-prefixed run of bytes; if field 1
            /// repeats, only the last run is kept. Tag 0, end-group tags and unknown fields are
            /// handled as in AcknowledgementInfo.Builder.
            /// </summary>
            public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
            {
                PrepareBuilder();
                UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string fieldName;
                while (input.ReadTag(out tag, out fieldName))
                {
                    switch (tag)
                    {
                        case 0:
                            throw InvalidProtocolBufferException.InvalidTag();
                        default:
                        {
                            if (WireFormat.IsEndGroupTag(tag))
                            {
                                if (unknownFields != null)
                                {
                                    UnknownFields = unknownFields.Build();
                                }
                                return this;
                            }
                            if (unknownFields == null)
                            {
                                unknownFields = UnknownFieldSet.CreateBuilder(UnknownFields);
                            }
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            break;
                        }
                        case 10:
                        {
                            result.hasMessage = input.ReadBytes(ref result.message_);
                            break;
                        }
                    }
                }

                if (unknownFields != null)
                {
                    UnknownFields = unknownFields.Build();
                }
                return this;
            }

            public bool HasMessage
            {
                get { return result.hasMessage; }
            }

            public ByteString Message
            {
                get { return result.Message; }
                set { SetMessage(value); }
            }

            /// <summary>
            /// Null is rejected before PrepareBuilder, so a failed call leaves the builder as it
            /// was. An empty ByteString is accepted and still marks the field as set.
            /// </summary>
            public Builder SetMessage(ByteString value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasMessage = true;
                result.message_ = value;
                return this;
            }
        }
    }
}
