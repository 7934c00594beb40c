// Stand-in for UnityEngine.Vector3 of the Unity engine, which hosts this code and is not rebuilt here: the type only.
namespace UnityEngine
{
    /// <summary>
    /// Has no x, y or z fields, unlike Unity's Vector3.
    /// </summary>
    public struct Vector3
    {
    }
}
