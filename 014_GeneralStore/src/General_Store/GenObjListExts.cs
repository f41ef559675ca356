using System.Collections.Generic;

namespace General_Store
{
    public static class GenObjListExts
    {
        /// <summary>
        /// Makes a copy of this list using the copy method if available.
        /// Item must implement BaseCopy
        /// </summary>
        public static List<TObj> CopyList<TObj>(this List<TObj> objList)
        {
            var newList = new List<TObj>();
            foreach (var item in objList)
            {
                // Dispatch is dynamic, so an item without a BaseCopy method fails only at run
                // time; the cast back to TObj expects BaseCopy to return that same type.
                newList.Add((TObj)(item as dynamic).BaseCopy());
            }
            return newList;
        }

        /// <summary>
        /// Makes a deep copy of this list using the copy method if available.
        /// Item must implement BaseCopyDeep
        /// </summary>
        public static List<TObj> CopyListDeep<TObj>(this List<TObj> objList)
        {
            var newList = new List<TObj>();
            foreach (var item in objList)
            {
                // Same dynamic rule as CopyList, but each item needs BaseCopyDeep instead.
                newList.Add((TObj)(item as dynamic).BaseCopyDeep());
            }
            return newList;
        }
    }
}
