using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    public class PartialProcessProgress : IProcessProgress
    {
        private readonly IProcessProgress _parrentProcess;
        private readonly double _part;
        private bool _initialized;

        private int _stepCount;
        private int _completedSteps;
        private int _commitedSteps;


        public PartialProcessProgress(IProcessProgress parrentProcess, double part)
        {
            if (parrentProcess == null)
            {
                throw new ArgumentNullException("parrentProcess");
            }

            _parrentProcess = parrentProcess;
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

                var delta = value - _commitedSteps;
                _completedSteps = value;                

                // прирост в долях от общего числа шагов
                var parrDelta = (double) delta/StepCount;

                var allocDelta = (int) (_parrentProcess.StepCount*parrDelta*_part);

                //Делаем изменения только для значительных изменений
                if (allocDelta != 0 || _completedSteps == _stepCount)
                {
                    _parrentProcess.CompletedSteps += allocDelta;
                    _commitedSteps = _completedSteps;
                }
            }
        }

        #endregion
    }
}
