using System;
using System.Collections.Generic;

/// <summary>
/// List helpers that allocate nothing (no LINQ, no enumerators).
/// </summary>
public static class UtilsList
{
    /// <summary>
    /// The largest selected value. The list must not be empty.
    /// </summary>
    public static int MaxNonAlloc<T>(this List<T> list, Func<T, int> selector)
    {
        int max = selector(list[0]);
        for (int i = 1; i < list.Count; i++)
        {
            int value = selector(list[i]);
            if (value > max)
            {
                max = value;
            }
        }
        return max;
    }

    /// <summary>
    /// Inserts the item into a list sorted in ascending order of compare, after any items that
    /// compare equal to it.
    /// </summary>
    public static void InsertOrderedNonAlloc<T>(this List<T> list, T item, Func<T, T, int> compare)
    {
        int index = 0;
        while (index < list.Count && compare(list[index], item) <= 0)
        {
            index++;
        }
        list.Insert(index, item);
    }

    /// <summary>
    /// The first item. The list must not be empty.
    /// </summary>
    public static T FirstNonAlloc<T>(this List<T> list)
    {
        return list[0];
    }

    public static bool AnyNonAlloc<T>(this List<T> list)
    {
        return list.Count > 0;
    }
}
