/*
 * Hands out PartialProcessProgress children with caller-chosen weights against one parent, whose
 * StepCount is set to 10000. It keeps a running total of the weight allocated so far.
 */
using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    public class ProcessProgressAggregator : IProcessProgressAgregator
    {
        private readonly IProcessProgress _aggregateProgressTo;
        private double _allocated;

        public ProcessProgressAggregator(IProcessProgress aggregateProgressTo)
        {
            _aggregateProgressTo = aggregateProgressTo;
            _aggregateProgressTo.StepCount = 10000;
        }

        #region Implementation of IProcessProgressAgregator

        public IProcessProgress CreateProgressPart(double part)
        {
            // Each part must lie in (0, 1]. The running sum may not exceed 1, so 0.6 followed by
            // 0.5 is rejected because 1.1 > 1, and the rejected share is not added.
            if (part > 1 || part <= 0)
            {
                throw new ArgumentOutOfRangeException("part", "Вносимый вклад в прогресс должен быть в пределах от 0 до 1(единицу включая)");
            }

            if (_allocated + part > 1)
            {
                throw new ArgumentOutOfRangeException("part", "Невозможно выделить требуемую долю");
            }

            _allocated += part;

            return new PartialProcessProgress(_aggregateProgressTo, part);
        }

        #endregion
    }
}
