using UnityEngine;

/// <summary> 物体方法拓展 </summary>
public static class ObjMethodExtend
{
    /// <summary>
    /// 获取关联组件，没有则添加
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="go"></param>
    /// <returns></returns>
    public static T Get<T>(this GameObject go) where T : Component
    {
        // Unity's null check also treats a destroyed component as missing, so a new one is added
        // in that case.
        T comp = go.GetComponent<T>();
        if (comp == null)
            comp = go.AddComponent<T>();
        return comp;
    }

    /// <summary>
    /// 获取关联组件，没有就添加
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="com"></param>
    /// <returns></returns>
    public static T Get<T>(this Component com) where T : Component
    {
        T comp = com.GetComponent<T>();
        if (comp == null)
            comp = com.gameObject.AddComponent<T>();
        return comp;
    }

    /// <summary>
    /// 隐藏此物体
    /// </summary>
    public static void Hide(this GameObject go)
    {
        // Only this object's own flag is checked, so an object hidden through its parent is still
        // switched off.
        if (go.activeSelf)
            go.SetActive(false);
    }
}
