using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleTro.WELTERIX.CRM.BE.Negotiation
{
    /// <summary>
    /// Контейнер с данными о заявках на согласовании.
    /// </summary>
    public class NegotiationList
    {
        /// <summary>
        /// Дата и время формирования запроса.
        /// </summary>
        public DateTime RequestDateTime { get; set; }

        /// <summary>
        /// Список заявок на согласование.
        /// </summary>
        public IEnumerable<Negotiation> Tasks { get { return _tasks; } }

        /// <summary>
        /// Дата добавления последней заявки.
        /// Нужна для того, чтобы не получать записи, которые были получены ранее.
        /// </summary>
        public long? LastEventTimeStamp
        {
            get
            {
                return NewestTask == null
                           || IsLast
                           ? default(long?)
                           : NewestTask.AddedDate.Ticks;
            }
        }

        /// <summary>
        /// Признак того, что это последняя часть записей.
        /// </summary>
        public bool IsLast { get { return _totalCount == _tasks.Count; } }

        #region Pagination info

        /// <summary>
        /// Общее количество задач.
        /// </summary>
        private readonly int _totalCount;

        /// <summary>
        /// Список задач на согласование.
        /// </summary>
        private readonly IList<Negotiation> _tasks;

        #endregion

        /// <summary>
        /// Последняя на согласование в текущей рамке заявок.
        /// </summary>
        private Negotiation NewestTask
        {
            get
            {
                return _tasks
                    .OrderByDescending(x => x.AddedDate)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="totalCount">Общее количество задач.</param>
        public NegotiationList(int totalCount)
        {
            _totalCount = totalCount;
            _tasks = new List<Negotiation>();
        }

        /// <summary>
        /// Добавление заявки в список.
        /// </summary>
        public void AddTask(Negotiation task)
        {
            _tasks.Add(task);
        }
    }
}
