/*
 * Selects used-history records for one control point, optionally newest first and limited to a
 * count.
 */
using System;
using System.Linq.Expressions;
using FourTwenty.Core.Data.Specifications;
using QuadeMex.Entities;

namespace QuadeMex.Specifications
{
    public abstract class HistorySpecifications : BaseSpecification<UsedHistoryRecord>
    {
    }

    public class HistoryForDeviceSpecification : HistorySpecifications
    {
        private readonly int _controlPointId;

        public HistoryForDeviceSpecification(int controlPointId, int take = 0, bool latest = false)
        {
            _controlPointId = controlPointId;

            if (latest)
            {
                ApplyOrderByDescending(x => x.Date);
            }

            // A take of 0 or less applies no paging. With latest true and take 5, the
            // specification asks for the five records with the newest Date. A take without latest
            // sets no order.
            if (take > 0)
            {
                ApplyPaging(0, take);
            }
        }

        public override Expression<Func<UsedHistoryRecord, bool>> ToExpression()
        {
            return record => record.ControlPointId == _controlPointId;
        }
    }
}
