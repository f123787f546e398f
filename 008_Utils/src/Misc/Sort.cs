/*
 * Sorts a list in place, ascending, with bubble sort; equal items keep their order because only a
 * strictly greater item is swapped.
 */
using System;
using System.Collections.Generic;

namespace Utils.Misc
{
    public static class Sort
    {
        public static void BubbleSort<T>(IList<T> array) where T : IComparable<T>
        {
            T itemCourant;
            // Each pass moves the largest remaining item to index i.
            for (int i = array.Count - 1; i > 0; i--)
            {
                for (int j = 0; j < i; j++)
                {
                    if (array[j].CompareTo(array[j + 1]) > 0)
                    {
                        itemCourant = array[j];
                        array[j] = array[j + 1];
                        array[j + 1] = itemCourant;
                    }
                }
            }
        }
    }
}
