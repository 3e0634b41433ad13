/*
 * Defines query specifications over ControlPoint. Two of them add an include of a related
 * navigation (KeyInfo or History) and take their filter from the inherited All member. The other
 * two filter by one stored number captured in the constructor, returned as an expression tree.
 */
using System;
using System.Linq.Expressions;
using FourTwenty.Core.Data.Specifications;
using QuadeMex.Entities;

namespace QuadeMex.Specifications
{
    public class IncludeControlPointSpecification : BaseSpecification<ControlPoint>
    {
        public IncludeControlPointSpecification()
        {
            AddInclude(c => c.KeyInfo);
        }
        public override Expression<Func<ControlPoint, bool>> ToExpression()
        {
            return All.ToExpression();
        }
    }

    public class IncludeHistoryControlPointSpecification : BaseSpecification<ControlPoint>
    {
        public IncludeHistoryControlPointSpecification()
        {
            AddInclude(x => x.History);
        }

        public override Expression<Func<ControlPoint, bool>> ToExpression()
        {
            return All.ToExpression();
        }
    }

    public class SpecificPointSpecification : BaseSpecification<ControlPoint>
    {
        private readonly int _keyMetadataId;
        public SpecificPointSpecification(int keyMetadataId)
        {
            _keyMetadataId = keyMetadataId;
        }

        /// <summary>
        /// The id is captured once in the constructor, so an instance always matches the same
        /// KeyMetadataId.
        /// </summary>
        public override Expression<Func<ControlPoint, bool>> ToExpression()
        {
            return point => point.KeyMetadataId == _keyMetadataId;
        }
    }

    public class SerialPointSpecification : BaseSpecification<ControlPoint>
    {
        private readonly int _serialNumber;

        public SerialPointSpecification(int serialNumber)
        {
            _serialNumber = serialNumber;
        }

        public override Expression<Func<ControlPoint, bool>> ToExpression()
        {
            // Matches on SerialNumber only and adds no include.
            return point => point.SerialNumber == _serialNumber;
        }
    }
}
