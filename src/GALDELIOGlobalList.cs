using System.Collections.Generic;

/// <summary>
/// One list per type T of the registered objects, by instance index
/// </summary>
class GALDELIOGlobalList<T> where T : class
{
    private static readonly GALDELIOGlobalList<T> m_oInstance = new GALDELIOGlobalList<T>();

    private readonly Dictionary<int, T> m_mapObjects = new Dictionary<int, T>();

    /// <summary>The list of type T</summary>
    public static GALDELIOGlobalList<T> GetObj()
    {
        return m_oInstance;
    }

    /// <summary>Registers pObj under nIndex, replacing an earlier one</summary>
    public void Register(int nIndex, T pObj)
    {
        lock (m_mapObjects)
            m_mapObjects[nIndex] = pObj;
    }

    /// <summary>Removes pObj from nIndex when it is the one registered there</summary>
    public void UnRegister(int nIndex, T pObj)
    {
        T pRegistered;

        lock (m_mapObjects)
        {
            if (m_mapObjects.TryGetValue(nIndex, out pRegistered) && ReferenceEquals(pRegistered, pObj))
                m_mapObjects.Remove(nIndex);
        }
    }
}
