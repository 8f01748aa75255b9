/*
 * Base class for list data sources: subclasses supply the count, items and objects, and set up
 * each item. OnNotify only sets isDirty, and nothing here clears it.
 */
using UnityEngine;

public abstract class ListAdapter {
    public bool isDirty = false;

    public abstract void OnItem(int index, int viewIndex, GameObject obj);
    public void OnNotify() {
        isDirty = true;
    }
    public abstract int getCount();

    public abstract System.Object getItem(int index);
    public virtual bool isInitFinish() {
        return true;
    }

    public abstract GameObject getGameObejct(int index);
}
