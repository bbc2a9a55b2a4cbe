using UnityEngine;

//This class extends Lists and Arrays to be able to use negative indexes.
//So for example, instead of writing list[list.Count-1], lets say you want the last element of your list. You can write list.GetLooped(-1). It returns the last element.
//-2 would return the 2nd last element of your list, without error.
//Basically, it offers an extended series of Elements.

public static class MoreExtensionMethods {
    /// <summary>
    /// An empty list has Count 0, so every index, even 0, throws DivideByZeroException from the
    /// modulo or the division.
    /// </summary>
    public static int GetLoopedIndex<T>(this System.Collections.Generic.List<T> aList, int i) {
        if (i >= (aList.Count)) { //If index is larger than the list count, loop by offsetting index.
            i %= (aList.Count);
            return i;

        } else if (i < 0) { //If index is smaller than 0, loop from end to start by offseting index.
            // Adds enough whole lengths to make i non-negative, using truncating integer division.
            // With Count 5: -1 gives 4, -5 gives 0, -6 gives 4.
            i = aList.Count * (Mathf.Abs(i + 1) / aList.Count + 1) + i; //AdventureCreator's logic
            return i;

        } else { //Regular circumstance.
            return i;
        }
    }

    public static T GetLooped<T>(this System.Collections.Generic.List<T> a, int i) {
        if (i >= (a.Count)) { //If index is larger than the list count, loop by offsetting index.
            return a[i % (a.Count)];

        } else if (i < 0) { //If index is smaller than 0, loop from end to start by offseting index.
            return a[a.Count * (Mathf.Abs(i + 1) / a.Count + 1) + i]; //AdventureCreator's logic

        } else { //Regular circumstance.
            return a[i];
        }
    }

    /// <summary>
    /// Same wrapping as the List version; an empty array throws DivideByZeroException for any
    /// index.
    /// </summary>
    public static int GetLoopedIndex<T>(this T[] a, int i) {
        if (i >= (a.Length)) { //If index is larger than the list count, loop by offsetting index.
            i %= (a.Length);
            return i;

        } else if (i < 0) { //If index is smaller than 0, loop from end to start by offseting index.
            i = a.Length * (Mathf.Abs(i + 1) / a.Length + 1) + i; //AdventureCreator's logic
            return i;

        } else { //Regular circumstance.
            return i;
        }
    }

    public static T GetLooped<T>(this T[] a, int i) {
        if (i >= (a.Length)) { //If index is larger than the list count, loop by offsetting index.
            // With Length 3, index 7 reads a[1].
            return a[i % (a.Length)];

        } else if (i < 0) { //If index is smaller than 0, loop from end to start by offseting index.
            return a[a.Length * (Mathf.Abs(i + 1) / a.Length + 1) + i]; //AdventureCreator's logic

        } else { //Regular circumstance.
            return a[i];
        }

    }
}
