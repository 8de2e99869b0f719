/*
 * Defines a protocol-buffers message that carries two optional sub-messages, an acknowledgement
 * and a remote envelope, plus a nested builder that is the only way to fill it in. Parsing creates
 * a builder, merges the wire data into it field by field, and then builds the message.
 * Serialization walks the same two fields in field-number order and appends any unknown fields
 * kept from parsing. The builder reads and writes the message's private fields directly: it
 * changes an instance it owns and hands that instance out on build, copying first whenever it must
 * change an instance that is shared. Sizes are computed once and cached on the message.
 */
using System;
using System.Diagnostics;
using System.IO;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace Akka.Remote.Proto
{
    [DebuggerNonUserCode]
    public sealed class AckAndEnvelopeContainer : GeneratedMessage<AckAndEnvelopeContainer, AckAndEnvelopeContainer.Builder>
    {
        /// <summary>
        /// Shared empty instance with neither field set; builders start from it, and merging it is
        /// skipped.
        /// </summary>
        private static readonly AckAndEnvelopeContainer defaultInstance;
        /// <summary>
        /// Field names in ordinal sorted order, which MergeFrom needs for its binary search; index
        /// i here matches index i of the tag array.
        /// </summary>
        private static readonly string[] _ackAndEnvelopeContainerFieldNames;
        /// <summary>
        /// Wire tags for the named fields: the field number shifted left three bits, or'd with wire
        /// type 2 (length-delimited), so field 1 gives 10 and field 2 gives 18.
        /// </summary>
        private static readonly uint[] _ackAndEnvelopeContainerFieldTags;

        public const int AckFieldNumber = 1;
        /// <summary>
        /// Presence flag kept apart from ack_, because the Ack getter never returns null and so
        /// cannot show whether the field was set.
        /// </summary>
        private bool hasAck;
        private AcknowledgementInfo ack_;

        public const int EnvelopeFieldNumber = 2;
        private bool hasEnvelope;
        private RemoteEnvelope envelope_;

        /// <summary>
        /// Cached result of SerializedSize; -1 means it has not been computed yet.
        /// </summary>
        private int memoizedSerializedSize = -1;

        private AckAndEnvelopeContainer()
        {
        }

        public static AckAndEnvelopeContainer DefaultInstance
        {
            get { return defaultInstance; }
        }

        public override AckAndEnvelopeContainer DefaultInstanceForType
        {
            get { return DefaultInstance; }
        }

        protected override AckAndEnvelopeContainer ThisMessage
        {
            get { return this; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return WireFormats.internal__static_AckAndEnvelopeContainer__Descriptor; }
        }

        /// <summary>
        /// Accessor table from WireFormats that the base class uses to reach fields by descriptor.
        /// </summary>
        protected override FieldAccessorTable<AckAndEnvelopeContainer, AckAndEnvelopeContainer.Builder> InternalFieldAccessors
        {
            get { return WireFormats.internal__static_AckAndEnvelopeContainer__FieldAccessorTable; }
        }

        public bool HasAck
        {
            get { return hasAck; }
        }

        public AcknowledgementInfo Ack
        {
            // Falls back to the shared default when the field is unset or cleared, so callers can
            // read sub-fields without a null check.
            get { return ack_ ?? AcknowledgementInfo.DefaultInstance; }
        }

        public bool HasEnvelope
        {
            get { return hasEnvelope; }
        }

        public RemoteEnvelope Envelope
        {
            get { return envelope_ ?? RemoteEnvelope.DefaultInstance; }
        }

        public override bool IsInitialized
        {
            get
            {
                // Only fields that are present are checked; an absent field never makes the
                // container uninitialized.
                if (HasAck && !Ack.IsInitialized) return false;
                if (HasEnvelope && !Envelope.IsInitialized) return false;
                return true;
            }
        }

        public override void WriteTo(ICodedOutputStream output)
        {
            int size = SerializedSize;
            string[] fieldNames = _ackAndEnvelopeContainerFieldNames;
            if (hasAck)
            {
                output.WriteMessage(AckFieldNumber, fieldNames[0], Ack);
            }
            if (hasEnvelope)
            {
                output.WriteMessage(EnvelopeFieldNumber, fieldNames[1], Envelope);
            }
            // Unknown fields kept from parsing are written after the known ones, so fields this
            // type does not define survive a parse and re-serialize round trip.
            UnknownFields.WriteTo(output);
        }

        public override int SerializedSize
        {
            get
            {
                // Returns the cached size when there is one. Example: with only ack set, the size
                // is ComputeMessageSize(1, Ack), which covers the tag, the length prefix and the
                // nested bytes, plus the size of the unknown fields.
                int size = memoizedSerializedSize;
                if (size != -1) return size;

                size = 0;
                if (hasAck)
                {
                    size += CodedOutputStream.ComputeMessageSize(AckFieldNumber, Ack);
                }
                if (hasEnvelope)
                {
                    size += CodedOutputStream.ComputeMessageSize(EnvelopeFieldNumber, Envelope);
                }
                size += UnknownFields.SerializedSize;
                memoizedSerializedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Every ParseFrom overload takes the same path: a fresh builder, a merge of the input,
        /// then BuildParsed. The overloads differ only in the input source and in whether an
        /// extension registry is given.
        /// </summary>
        public static AckAndEnvelopeContainer ParseFrom(ByteString data)
        {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }

        public static AckAndEnvelopeContainer ParseFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }

        public static AckAndEnvelopeContainer ParseFrom(byte[] data)
        {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }

        public static AckAndEnvelopeContainer ParseFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }

        public static AckAndEnvelopeContainer ParseFrom(Stream input)
        {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }

        public static AckAndEnvelopeContainer ParseFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Reads a length prefix first and then only that many bytes, so several messages can be
        /// read one after another from one stream.
        /// </summary>
        public static AckAndEnvelopeContainer ParseDelimitedFrom(Stream input)
        {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }

        public static AckAndEnvelopeContainer ParseDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }

        public static AckAndEnvelopeContainer ParseFrom(ICodedInputStream input)
        {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }

        public static AckAndEnvelopeContainer ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Returns the same instance; read-only state is tracked by the builder's resultIsReadOnly
        /// flag, not by this object.
        /// </summary>
        private AckAndEnvelopeContainer MakeReadOnly()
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

        /// <summary>
        /// The builder shares the prototype until its first change, when PrepareBuilder copies it.
        /// </summary>
        public static Builder CreateBuilder(AckAndEnvelopeContainer prototype)
        {
            return new Builder(prototype);
        }

        static AckAndEnvelopeContainer()
        {
            defaultInstance = new AckAndEnvelopeContainer().MakeReadOnly();
            _ackAndEnvelopeContainerFieldNames = new string[] { "ack", "envelope" };
            _ackAndEnvelopeContainerFieldTags = new uint[] { 10, 18 };
            // Reads WireFormats.Descriptor and discards the comparison, which makes WireFormats
            // run its static initialization when this type is initialized.
            object.ReferenceEquals(WireFormats.Descriptor, null);
        }

        [DebuggerNonUserCode]
        public sealed class Builder : GeneratedBuilder<AckAndEnvelopeContainer, Builder>
        {
            /// <summary>
            /// True while result may be shared with other holders (the default instance, a
            /// prototype or an already built message) and so must not be changed in place.
            /// </summary>
            private bool resultIsReadOnly;
            private AckAndEnvelopeContainer result;

            protected override Builder ThisBuilder
            {
                get { return this; }
            }

            public Builder()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
            }

            internal Builder(AckAndEnvelopeContainer cloneFrom)
            {
                result = cloneFrom;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// Copy-on-write step called before every change: if result is shared, it is replaced
            /// with a new private instance and the old contents are merged in. The flag is cleared
            /// before MergeFrom because MergeFrom calls PrepareBuilder again and would otherwise
            /// start another copy without end.
            /// </summary>
            private AckAndEnvelopeContainer PrepareBuilder()
            {
                if (resultIsReadOnly)
                {
                    AckAndEnvelopeContainer original = result;
                    result = new AckAndEnvelopeContainer();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            public override bool IsInitialized
            {
                get { return result.IsInitialized; }
            }

            protected override AckAndEnvelopeContainer MessageBeingBuilt
            {
                get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Returns to the shared default instead of clearing fields in place, so a message
            /// already built from this builder keeps its values.
            /// </summary>
            public override Builder Clear()
            {
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            /// <summary>
            /// A read-only result can be shared by both builders; a writable one is copied through
            /// a merge, so the two builders never change the same instance.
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
                get { return AckAndEnvelopeContainer.Descriptor; }
            }

            public override AckAndEnvelopeContainer DefaultInstanceForType
            {
                get { return AckAndEnvelopeContainer.DefaultInstance; }
            }

            /// <summary>
            /// Hands out result and marks it shared, so any later change on this builder first
            /// copies it through PrepareBuilder and the returned message stays as it was. A second
            /// call with no changes in between returns the same instance.
            /// </summary>
            public override AckAndEnvelopeContainer BuildPartial()
            {
                if (resultIsReadOnly)
                {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            public override Builder MergeFrom(IMessage other)
            {
                // Containers go to the typed merge; other message types are left to the base
                // class.
                if (other is AckAndEnvelopeContainer)
                {
                    return MergeFrom((AckAndEnvelopeContainer)other);
                }
                base.MergeFrom(other);
                return this;
            }

            public override Builder MergeFrom(AckAndEnvelopeContainer other)
            {
                // Merging the default instance adds nothing, so this returns early without forcing
                // a copy. The check compares references, so an empty instance that is not the
                // default still goes through the merge.
                if (other == AckAndEnvelopeContainer.DefaultInstance) return this;
                PrepareBuilder();
                // Only present fields are merged, so fields unset in other never clear fields set
                // here.
                if (other.HasAck)
                {
                    MergeAck(other.Ack);
                }
                if (other.HasEnvelope)
                {
                    MergeEnvelope(other.Envelope);
                }
                MergeUnknownFields(other.UnknownFields);
                return this;
            }

            public override Builder MergeFrom(ICodedInputStream input)
            {
                return MergeFrom(input, ExtensionRegistry.Empty);
            }

            public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
            {
                PrepareBuilder();
                // Created lazily from the current unknown fields, so input with only known fields
                // allocates nothing.
                UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string fieldName;
                // ReadTag returns false at the end of input, which ends the loop normally.
                while (input.ReadTag(out tag, out fieldName))
                {
                    // A zero tag with a field name comes from input that names its fields; the
                    // name is mapped to its wire tag so the switch below handles both forms.
                    // Example: "envelope" is at index 1 and becomes tag 18.
                    if (tag == 0 && fieldName != null)
                    {
                        int fieldOrdinal = Array.BinarySearch(_ackAndEnvelopeContainerFieldNames, fieldName, StringComparer.Ordinal);
                        if (fieldOrdinal >= 0)
                        {
                            tag = _ackAndEnvelopeContainerFieldTags[fieldOrdinal];
                        }
                        else
                        {
                            if (unknownFields == null)
                            {
                                unknownFields = UnknownFieldSet.CreateBuilder(UnknownFields);
                            }
                            // Unrecognised names are kept as unknown fields and skip the switch.
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            continue;
                        }
                    }
                    switch (tag)
                    {
                        case 0:
                            // A zero tag with no name is not a valid protobuf tag.
                            throw InvalidProtocolBufferException.InvalidTag();
                        default:
                        {
                            // An end-group tag means this message is being read as a group inside
                            // an enclosing message, so parsing stops here after saving unknown
                            // fields, and control returns to the caller.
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
                            // Any other tag is read into the unknown-field set so that it is kept
                            // and written back on serialization.
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            break;
                        }
                        case 10:
                        {
                            // If ack is already present, the incoming bytes are merged into a copy
                            // of it instead of replacing it, so an embedded message that appears
                            // twice in the input combines both occurrences, as protobuf requires.
                            AcknowledgementInfo.Builder subBuilder = AcknowledgementInfo.CreateBuilder();
                            if (result.hasAck)
                            {
                                subBuilder.MergeFrom(Ack);
                            }
                            input.ReadMessage(subBuilder, extensionRegistry);
                            // Assigning through the Ack property goes through SetAck, which also
                            // sets hasAck.
                            Ack = subBuilder.BuildPartial();
                            break;
                        }
                        case 18:
                        {
                            RemoteEnvelope.Builder subBuilder = RemoteEnvelope.CreateBuilder();
                            if (result.hasEnvelope)
                            {
                                subBuilder.MergeFrom(Envelope);
                            }
                            input.ReadMessage(subBuilder, extensionRegistry);
                            Envelope = subBuilder.BuildPartial();
                            break;
                        }
                    }
                }

                // Unknown fields are stored at the normal end of input too, not only at an
                // end-group tag.
                if (unknownFields != null)
                {
                    UnknownFields = unknownFields.Build();
                }
                return this;
            }

            public bool HasAck
            {
                get { return result.hasAck; }
            }

            public AcknowledgementInfo Ack
            {
                get { return result.Ack; }
                set { SetAck(value); }
            }

            public Builder SetAck(AcknowledgementInfo value)
            {
                // Null is rejected; ClearAck is the way to remove the field.
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasAck = true;
                result.ack_ = value;
                return this;
            }

            public Builder SetAck(AcknowledgementInfo.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasAck = true;
                // Stores the message built from the given builder at this moment, not the builder
                // itself.
                result.ack_ = builderForValue.Build();
                return this;
            }

            public Builder MergeAck(AcknowledgementInfo value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                // Merges field by field only when a present, non-default ack exists. Example: an
                // existing ack with some fields set, merged with a value that sets others, yields
                // one ack that combines both through AcknowledgementInfo's own merge.
                if (result.hasAck && result.ack_ != AcknowledgementInfo.DefaultInstance)
                {
                    result.ack_ = AcknowledgementInfo.CreateBuilder(result.ack_).MergeFrom(value).BuildPartial();
                }
                else
                {
                    // An absent or default ack has nothing to keep, so value is stored directly
                    // without building a copy.
                    result.ack_ = value;
                }
                result.hasAck = true;
                return this;
            }

            public Builder ClearAck()
            {
                PrepareBuilder();
                result.hasAck = false;
                // ack_ is nulled along with the flag so that the getter falls back to the default
                // instance.
                result.ack_ = null;
                return this;
            }

            public bool HasEnvelope
            {
                get { return result.hasEnvelope; }
            }

            public RemoteEnvelope Envelope
            {
                get { return result.Envelope; }
                set { SetEnvelope(value); }
            }

            /// <summary>
            /// Same pattern as SetAck, applied to field 2.
            /// </summary>
            public Builder SetEnvelope(RemoteEnvelope value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasEnvelope = true;
                result.envelope_ = value;
                return this;
            }

            public Builder SetEnvelope(RemoteEnvelope.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasEnvelope = true;
                result.envelope_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// Mirrors MergeAck: merges into a present, non-default envelope, otherwise stores
            /// value directly; hasEnvelope is set either way.
            /// </summary>
            public Builder MergeEnvelope(RemoteEnvelope value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasEnvelope && result.envelope_ != RemoteEnvelope.DefaultInstance)
                {
                    result.envelope_ = RemoteEnvelope.CreateBuilder(result.envelope_).MergeFrom(value).BuildPartial();
                }
                else
                {
                    result.envelope_ = value;
                }
                result.hasEnvelope = true;
                return this;
            }

            public Builder ClearEnvelope()
            {
                // A shared result is copied before clearing, so messages already built keep their
                // envelope.
                PrepareBuilder();
                result.hasEnvelope = false;
                result.envelope_ = null;
                return this;
            }
        }
    }
}
