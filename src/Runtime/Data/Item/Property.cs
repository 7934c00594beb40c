using System;

namespace Undying.Item
{
    /// <summary>
    /// One property value of an item.
    /// </summary>
    [Serializable]
    public struct Property
    {
        /// <summary>
        /// Zero in the default property that failed lookups give.
        /// </summary>
        public float value;
    }
}
