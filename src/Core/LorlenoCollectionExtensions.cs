/*
 * Extension helpers for ICollection that add items only when absent and remove items by predicate.
 * Membership is decided by the collection's own Contains.
 */
namespace GaltaTra.Core
{
    public static class LorlenoCollectionExtensions
    {
        public static bool IsNullOrEmpty<T>(this ICollection<T> source)
        {
            // A null collection counts as empty, so this is safe to call on a null reference.
            return source == null || source.Count <= 0;
        }

        public static bool AddIfNotContains<T>(this ICollection<T> source, T item)
        {
            if (source.Contains(item))
            {
                return false;
            }

            source.Add(item);
            return true;
        }

        public static IEnumerable<T> AddIfNotContains<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            var addedItems = new List<T>();
            // A repeated value within items is added once: after its first copy goes into source,
            // Contains rejects later copies, and only the added items are returned.
            foreach (var item in items)
            {
                if (!source.Contains(item))
                {
                    source.Add(item);
                    addedItems.Add(item);
                }
            }
            return addedItems;
        }

        public static bool AddIfNotContains<T>(this ICollection<T> source, Func<T, bool> predicate, Func<T> itemFactory)
        {
            // itemFactory is invoked only when no element matches, so it is not called when
            // nothing is added.
            if (source.Any(predicate))
            {
                return false;
            }

            source.Add(itemFactory.Invoke());
            return true;
        }

        public static IList<T> RemoveAll<T>(this ICollection<T> source, Func<T, bool> predicate)
        {
            // ToList materializes the matches first, so source is not modified while the Where
            // query is still enumerating it.
            var items = source.Where(predicate).ToList();
            foreach (var item in items)
            {
                source.Remove(item);
            }
            return items;
        }
    }
}
