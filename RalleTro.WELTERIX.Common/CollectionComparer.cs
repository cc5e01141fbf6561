/*
 * Compares two collections in two stages. An id comparer splits items into new (left only),
 * removed (right only) and common ids. A content comparer then sorts the common left items into
 * changed and unchanged. Except and Intersect return distinct items, so duplicate ids collapse to
 * one.
 */
namespace RalleTro.WELTERIX.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Interfaces;

    public class CollectionComparer<T> : ICollectionComparer<T>
    {
        protected IEqualityComparer<T> ContentComparer { get; set; }
        protected IEqualityComparer<T> IdComparer { get; set; }

        public CollectionComparer(IEqualityComparer<T> idComparer, IEqualityComparer<T> contentComparer)
        {
            if (idComparer == null)
            {
                throw new ArgumentNullException("idComparer");
            }

            if (contentComparer == null)
            {
                throw new ArgumentNullException("contentComparer");
            }

            ContentComparer = contentComparer;
            IdComparer = idComparer;
        }
        public ICollectionComparsionResult<T> Compare(IEnumerable<T> leftSource, IEnumerable<T> rightSource)
        {
            if (leftSource == null)
            {
                throw new ArgumentNullException("leftSource");
            }

            if (rightSource == null)
            {
                throw new ArgumentNullException("rightSource");
            }

            // Copying ensures that each source is enumerated exactly once, although the LINQ steps
            // below read them many times.
            var left = new List<T>(leftSource);
            var right = new List<T>(rightSource);


            //все элементы первого списка которых нет второго, т.е. добавленные в первом списке
            var newItems = left.Except(right, IdComparer).ToList();
            //все элементы второго списка които нет первого, т.е. удаленные в первом списке
            var removedItems = right.Except(left, IdComparer).ToList();

            // oldItems holds the right-side instances of shared ids, and modifiedItems holds the
            // left-side ones.
            var oldItems = right.Intersect(left, IdComparer).ToList();
            var modifiedItems = left.Intersect(right, IdComparer).ToList();

            //модифицированные записи по каждому полю
            var changedItems = modifiedItems.Except(oldItems, ContentComparer).ToList();
            // A left item counts as unchanged if its content equals any common right item, not
            // only the one with the same id. For example, with left {A1,B2} and right {B1,C1},
            // where the letter is the id and the number the content, the results are New A1,
            // Removed C1, Changed B2 and NotChanged empty.
            var notChangedItems = modifiedItems.Intersect(oldItems, ContentComparer).ToList();

            return new CollectionComparsionResult<T>(newItems, changedItems, removedItems, notChangedItems);
        }
    }

    internal class CollectionComparsionResult<T> : ICollectionComparsionResult<T>
    {
        /// <summary>
        /// Each sequence is copied into its own list.
        /// </summary>
        public CollectionComparsionResult(IEnumerable<T> newItems, IEnumerable<T> changedItems, IEnumerable<T> removedItems, IEnumerable<T> notChangedItems)
        {
            this.New = newItems.ToList();
            this.Changed = changedItems.ToList();
            this.Removed = removedItems.ToList();
            this.NotChanged = notChangedItems.ToList();
        }

        #region Implementation of ICollectionComparsionResult<T>

        public IList<T> New { get; private set; }

        public IList<T> Changed { get; private set; }

        public IList<T> Removed { get; private set; }

        public IList<T> NotChanged { get; private set; }

        #endregion
    }
}
