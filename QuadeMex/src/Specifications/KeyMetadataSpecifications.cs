/*
 * Defines specifications over KeyMetadata. One includes each record's ControlPoints and filters
 * through the inherited All member, one matches a stored RawSelteZo value, and one matches a
 * single Id. The abstract KeyMetadataSpecification adds nothing to its base, and the three
 * concrete classes derive from BaseSpecification directly.
 */
using System;
using System.Linq.Expressions;
using FourTwenty.Core.Data.Specifications;
using QuadeMex.Entities;

namespace QuadeMex.Specifications
{
    public abstract class KeyMetadataSpecification : BaseSpecification<KeyMetadata>
    {
    }
    public class KeyMetadataWithCountSpecification : BaseSpecification<KeyMetadata>
    {
        public KeyMetadataWithCountSpecification()
        {
            AddInclude(x => x.ControlPoints);
        }

        public override Expression<Func<KeyMetadata, bool>> ToExpression()
        {
            return All.ToExpression();
        }
    }

    public class KeyMetadataRawKeySpecification : BaseSpecification<KeyMetadata>
    {
        private readonly uint _rawSelteZo;

        public KeyMetadataRawKeySpecification(uint rawSelteZo)
        {
            _rawSelteZo = rawSelteZo;
        }

        public override Expression<Func<KeyMetadata, bool>> ToExpression()
        {
            return x => x.RawSelteZo == _rawSelteZo;
        }
    }

    /// <summary>
    /// Matches by Id only and adds no include.
    /// </summary>
    public class KeyMetadataCountSpecification : BaseSpecification<KeyMetadata>
    {
        private readonly int _id;

        public KeyMetadataCountSpecification(int id)
        {
            _id = id;
        }

        public override Expression<Func<KeyMetadata, bool>> ToExpression()
        {
            return x => x.Id == _id;
        }
    }
}
