/// <summary>
/// Extension method that shuffles a list in place with a Fisher–Yates pass, swapping each index
/// with a random index from itself to the end. Lists with zero or one element are left unchanged.
/// </summary>
public static class c {
	public static void ng<T> (this System.Collections.Generic.IList<T> list) {
		int count = list.Count;
		for (int last = count - 1, index = 0; index < last; index++) {
			int swapIndex = UnityEngine.Random.Range(index, count);
			T tmp = list[index];
			list[index] = list[swapIndex];
			list[swapIndex] = tmp;
		}
	} 
 }
