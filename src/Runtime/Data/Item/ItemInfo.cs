/*
 * Holds one serializable item instance and finds its mutable properties by key.
 */
using System;
using System.Collections.Generic;
using Unity.SerializableGuid;

namespace Undying.Item
{
    /// <summary>
    /// An item instance: its id, count, endurance, guid and mutable properties.
    /// </summary>
    [Serializable]
    public struct ItemInfo
    {
        /// <summary>
        /// Never assigned, so it stays the default: null itemId and property list, zero count and
        /// endurance.
        /// </summary>
        public static ItemInfo Null;

        public string itemId;
        public int count;
        public float endurance;
        public SerializableGuid serializableGuid;
        public List<PropertyData> mutableProperties;

        public Guid Guid => serializableGuid;

        /// <summary>
        /// Scans in order and returns the first match, so a duplicate key resolves to the earliest
        /// entry; a null list or no match gives false and a default Property.
        /// </summary>
        public bool TryGetMutablePropertyValue(string key, out Property property)
        {
            if (mutableProperties != null)
            {
                foreach (var data in mutableProperties)
                {
                    if (data.key == key)
                    {
                        property = data.value;
                        return true;
                    }
                }
            }

            property = default;
            return false;
        }
    }
}
