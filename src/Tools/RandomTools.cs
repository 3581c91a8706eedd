/*
 * Holds one shared Random and shuffles lists in place with it, walking from the last position down
 * to the second.
 */
using System;
using System.Collections.Generic;

namespace Gartetix.GartetixX.Tools
{
    public static class RandomTools
    {
        public static Random Instance { get; } = new Random();

        /// <summary>
        /// Reorders the list in place (Fisher-Yates).
        /// </summary>
        public static void Shuffle<T>(IList<T> aList)
        {
            for (int i = aList.Count - 1; i > 0; i--)
            {
                // Next(i + 1) gives 0 to i, so an item may stay where it is.
                int j = Instance.Next(i + 1);
                T lItem = aList[i];
                aList[i] = aList[j];
                aList[j] = lItem;
            }
        }
    }
}
