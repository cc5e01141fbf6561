/*
 * Splits one parent progress into a fixed number of equal shares, each a PartialProcessProgress
 * weighted 1/n. The constructor overwrites the parent's StepCount with 10000, so the children's
 * shares are measured against that scale. Each CreateProgressPart call counts one allocation until
 * n are handed out. For example, with n = 4 each part has weight 0.25 and can move the parent by
 * up to about 2500 steps.
 */
using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    public class EqualProcessProgressAggregator : IEqualProcessProgressAggregator
    {        
        private readonly IProcessProgress _aggregateProgressTo;        
        private int _allocatedProcesses;
        private readonly int _numberOfProcesses;
        private readonly double _part;

        public EqualProcessProgressAggregator(IProcessProgress aggregateProgressTo, int numberOfProcesses)
        {
            if (numberOfProcesses <= 0)
            {
                throw new ArgumentOutOfRangeException("numberOfProcesses", "Количество агрегируемых процессов должно быть больше 0");
            }

            _aggregateProgressTo = aggregateProgressTo;
            _aggregateProgressTo.StepCount = 10000;
            _numberOfProcesses = numberOfProcesses;           
            _part = 1.0 / _numberOfProcesses;
        }

        #region Implementation of IEqualProcessProgressAggregator

        public int NumberOfProcesses
        {
            get
            {
                return _numberOfProcesses;
            }
        }

        public IProcessProgress CreateProgressPart()
        {
            // The counter only grows, so the (n+1)th call throws even if earlier parts are
            // finished; parts cannot be returned.
            if (_allocatedProcesses + 1 > _numberOfProcesses)
            {
                throw new InvalidOperationException(string.Format("Невозможно выделить процесс, достигнуто максимальное количество дочерних процессов ({0})", _numberOfProcesses));
            }
            _allocatedProcesses++;

            return new PartialProcessProgress(_aggregateProgressTo, _part);
        }

        #endregion
    }
}
