using System;

namespace Undying.Item
{
    /// <summary>
    /// A property value under its key.
    /// </summary>
    [Serializable]
    public struct PropertyData
    {
        /// <summary>
        /// Compared with ==, an ordinal match.
        /// </summary>
        public string key;
        public Property value;
    }
}
