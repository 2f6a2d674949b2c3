// Stand-in for Entitas's Matcher (namespace Entitas); not the library.
using System.Linq;

namespace Entitas
{
    /// <summary>
    /// Matches entities that have all of some components and none of others.
    /// </summary>
    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : Entity
    {
        readonly int[] allOf;
        readonly int[] noneOf;

        Matcher(int[] allOf, int[] noneOf)
        {
            this.allOf = allOf.Distinct().OrderBy(i => i).ToArray();
            this.noneOf = noneOf.Distinct().OrderBy(i => i).ToArray();
            indices = this.allOf.Concat(this.noneOf).ToArray();
        }

        public int[] indices { get; }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices)
        {
            return new Matcher<TEntity>(indices, new int[0]);
        }

        /// <summary>
        /// Each matcher's indices are all merged; Entitas throws unless each has exactly one.
        /// </summary>
        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers)
        {
            return AllOf(matchers.SelectMany(m => m.indices).ToArray());
        }

        /// <summary>
        /// Builds a new matcher; Entitas sets noneOf on this same matcher and returns it.
        /// </summary>
        public IMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers)
        {
            return new Matcher<TEntity>(allOf, noneOf.Concat(matchers.SelectMany(m => m.indices)).ToArray());
        }

        public bool Matches(TEntity entity)
        {
            return allOf.All(entity.HasComponent) && !noneOf.Any(entity.HasComponent);
        }

        public override bool Equals(object obj)
        {
            return obj is Matcher<TEntity> other && other.ToString() == ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            return string.Join(",", allOf) + "|" + string.Join(",", noneOf);
        }
    }
}
