// Small replacement for the third-party Unity package Unity.SerializableGuid: a guid that Unity can serialize.
using System;

namespace Unity.SerializableGuid
{
    public struct SerializableGuid
    {
        private Guid guid;

        public SerializableGuid(Guid guid)
        {
            this.guid = guid;
        }

        public static explicit operator string(SerializableGuid serializableGuid)
        {
            return serializableGuid.guid.ToString();
        }

        public static implicit operator Guid(SerializableGuid serializableGuid)
        {
            return serializableGuid.guid;
        }
    }
}
