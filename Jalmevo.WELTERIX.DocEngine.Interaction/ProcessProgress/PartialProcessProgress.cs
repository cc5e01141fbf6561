/*
 * A child progress that forwards its steps to a parent as a weighted share of the parent's
 * StepCount. StepCount must be set exactly once before CompletedSteps is read or written;
 * otherwise either accessor throws. Each write of CompletedSteps converts the change since the
 * last committed value into parent steps and adds them to the parent's CompletedSteps.
 */
using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    public class PartialProcessProgress : IProcessProgress
    {
        private readonly IProcessProgress _parentProcess;
        private readonly double _part;
        private bool _initialized;

        private int _stepCount;
        private int _completedSteps;
        /// <summary>
        /// Last CompletedSteps value whose change has already been pushed to the parent; changes
        /// too small to move the parent accumulate against it.
        /// </summary>
        private int _committedSteps;


        public PartialProcessProgress(IProcessProgress parentProcess, double part)
        {
            if (parentProcess == null)
            {
                throw new ArgumentNullException("parentProcess");
            }

            _parentProcess = parentProcess;
            _part = part;
        }

        #region Implementation of IProcessProgress

        public int StepCount
        {
            get
            {
                if (!_initialized)
                {
                    throw new InvalidOperationException("Не инициализировано количество шагов");
                }
                return _stepCount;
            }
            set
            {
                if (_initialized)
                {
                    throw new InvalidOperationException("Количиество шагов было проинициализировано и не может быть изменено в процессе работы");
                }

                _initialized = true;
                _stepCount = value;
            }
        }

        public int CompletedSteps
        {
            get
            {
                if (!_initialized)
                {
                    throw new InvalidOperationException("Не инициализировано количество шагов");
                }

                return _completedSteps;
            }
            set
            {
                if (!_initialized)
                {
                    throw new InvalidOperationException("Не инициализировано количество шагов");
                }

                // The delta is measured from the committed value, not the previous write, so
                // increments that truncate to zero are not lost. With parent 10000, part 0.5 and
                // StepCount 100000, a single +1 gives 0.05 and is skipped, but 20 such steps give
                // delta 20 and add 1.
                var delta = value - _committedSteps;
                _completedSteps = value;                

                // прирост в долях от общего числа шагов
                var parentDelta = (double) delta/StepCount;

                // Example: parent 10000 steps, part 0.25, StepCount 40, jump from 0 to 10 gives
                // parentDelta 0.25 and (int)(10000*0.25*0.25) = 625. The cast truncates toward
                // zero.
                var allocDelta = (int) (_parentProcess.StepCount*parentDelta*_part);

                //Делаем изменения только для значительных изменений
                if (allocDelta != 0 || _completedSteps == _stepCount)
                {
                    _parentProcess.CompletedSteps += allocDelta;
                    _committedSteps = _completedSteps;
                }
            }
        }

        #endregion
    }
}
