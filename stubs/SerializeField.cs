// Stand-in for UnityEngine.SerializeField of the Unity engine, which hosts this code and is not rebuilt here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
